/*
 * Declares what the line popup's controller must offer: the base form, save and delete contracts,
 * plus lookup lists for articles, serial lots and VAT types. InitFormAsync takes the action and
 * keys that the grid controller stores in PopupFormAction and PKeys, the note's root model, and a
 * callback for when the form closes.
 */
using Microsoft.AspNetCore.Components;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.SerieLotFeatures.Projections;
using MyApp.Application.Features.TipusIvaFeatures.Projections;
using MyApp.BlazorServer.Abstractions.ViewControllers;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Controllers
{
    /// <summary>
    /// What the line popup reads and calls on its controller.
    /// </summary>
    public interface IAlbaraCompraArticleFormController :
        IBaseFormController<AlbaraCompraArticleModel, AlbaraCompraRootModel>,
        IGuardarFormController,
        IEliminarFormController
    {
        List<ArticleAlbaraCompraMinimalRes> ArticlesDataSource { get; }
        List<SerieLotMinimalRes> SerieLotsDataSource { get; }
        List<TipusIvaMinimalRes> TipusIvasDataSource { get; }

        /// <summary>
        /// For FormAction.Create, the grid controller passes keys that carry only KeyDoc, with
        /// Linia left at its default.
        /// </summary>
        Task InitFormAsync(FormAction formAction, AlbaraCompraArticlePkeysReq pkeys, AlbaraCompraRootModel rootModel, EventCallback onFormIsClosing);
        bool GetPopupVisible();
        /// <summary>
        /// The popup reads this to enable or disable the serial lot field.
        /// </summary>
        bool GetSerieLotEnabled();
        Task PopupClosingAsync();
        Task OnSelectedArticleEventHandlerAsync(ArticleAlbaraCompraMinimalRes article);
        Task OnSelectedTipusIvaEventHandlerAsync(TipusIvaMinimalRes tipusIva);
        Task OnDropDownArticleVisibleChangedAsync(bool value);
        Task OnDropDownSerieLotVisibleChangedAsync(bool value);
        Task OnDropDownTipusIvaVisibleChangedAsync(bool value);
    }
}
