/*
 * Lists what the grid view binds to: state the controller sets, exposed read-only, plus GridRef,
 * the only property the view sets, with its grid component. The Can methods gate the toolbar
 * actions, and deletion is split into a request and an accept or reject step.
 */
using Microsoft.AspNetCore.Components;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.BlazorComponents;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Controllers
{
    /// <summary>
    /// What the articles grid reads and calls on its controller.
    /// </summary>
    public interface IAlbaraCompraArticleGridController
    {
        AlbaraCompraRootModel RootModel { get; }
        AdsGrid GridRef { get; set; }
        IEnumerable<AlbaraCompraArticleGridModel> DataSource { get; }
        IReadOnlyList<string> KeyFieldNames { get; }
        bool IsLoadingGrid { get; }
        bool ShowPopupForm { get; }
        AlbaraCompraArticlePkeysReq PKeys { get; }
        FormAction PopupFormAction { get; }
        bool MostrarEliminarModelPopupVisible { get; }

        /// <summary>
        /// It must be called before the other methods, since they read RootModel and the stored
        /// callback.
        /// </summary>
        Task InitGridAsync(AlbaraCompraRootModel rootModel, EventCallback refreshParentForm);
        string BuscarTrad(string trad);
        bool CanAltaRecord();
        bool CanModificarRecord();
        bool CanClonarRecord();
        bool CanEliminarRecord();
        Task AltaModelAsync();
        Task ModificarModelAsync(object row);
        Task ClonarModelAsync(object row);
        /// <summary>
        /// It only asks for confirmation; OnAcceptEliminarModelAsync or OnRejectEliminarModelAsync
        /// ends the request.
        /// </summary>
        Task EliminarModelAsync(object row);
        Task OnAcceptEliminarModelAsync();
        Task OnRejectEliminarModelAsync();
        Task PopupFormIsClosedAsync();
    }
}
