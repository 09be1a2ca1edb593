/*
 * Declares what the purchase note header form needs from its controller: the base form, save,
 * delete and report contracts, plus the lists behind its dropdowns. It also exposes the imports
 * flyout state and request, the invoicing popup flag, and the invoice and accounting dates.
 * InitFormAsync takes the action, the note's Guid, the exercise code and the series code. The
 * header works on the same AlbaraCompraRootModel type that the line grid and line popup receive.
 * Every dropdown has its own visibility handler, and choosing a supplier has a dedicated handler.
 */
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.Application.Features.CreditorFeatures.Projections;
using MyApp.Application.Features.FormaPagoFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Features.ModalitatIvaFeatures.Projections;
using MyApp.Application.Features.MonedaFeatures.Projections;
using MyApp.Application.Features.ProveidorFeatures.Projections;
using MyApp.BlazorServer.Abstractions.ViewControllers;
using MyApp.Common.Data.Projections;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Controllers
{
    /// <summary>
    /// What the purchase note form reads and calls on its controller.
    /// </summary>
    public interface IAlbaraCompraFormController :
        IBaseFormController<AlbaraCompraModel, AlbaraCompraRootModel>,
        IGuardarFormController,
        IEliminarFormController,
        IBaseReportController
    {
        List<MagatzemMinimalRes> MagatzemsDataSource { get; }
        /// <summary>
        /// Suppliers and creditors are exposed as IEnumerable, while the other lookups are Lists.
        /// </summary>
        IEnumerable<ProveidorAlbaraCompraMinimalRes> ProveidorsDataSource { get; }
        List<MonedaMinimalRes> MonedesDataSource { get; }
        List<FormaPagoMinimalRes> FormesPagoDataSource { get; }
        IEnumerable<CreditorMinimalRes> CreditorsDataSource { get; }
        List<PortTypeWrapper> PortsEnumDataSource { get; }
        List<ModalitatIvaMinimalRes> ModIvesDataSource { get; }
        bool IsImportsFlyoutVisible { get; }
        DocumentImportsReq ImportsReq { get; }
        bool IsFacturarPopupVisible { get; }
        /// <summary>
        /// MostrarReportFactura, DataFacturacio and DataComptable are the only settable members, so
        /// the view can write them directly.
        /// </summary>
        bool MostrarReportFactura { get; set; }
        DateTime DataFacturacio { get; set; }
        DateTime DataComptable { get; set; }

        Task InitFormAsync(FormAction formAction, Guid id, int codiExercici, string codiSerie);
        /// <summary>
        /// It answers, as a bool, whether a record with the given id exists for the session.
        /// </summary>
        Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id);
        Task RefreshFormAsync();
        string SetejaToolbarTitle();
        bool GetDependentTabsVisible();
        bool GetIsFacturarModelButtonEnabled();
        Task MostrarImportsFlyoutAsync();
        Task TancarImportsFlyoutAsync();
        /// <summary>
        /// FacturarModelAsync, OnAcceptFacturarAsync and OnRejectFacturarAsync are all
        /// asynchronous; the view reads IsFacturarPopupVisible to show the popup.
        /// </summary>
        Task FacturarModelAsync();
        Task OnAcceptFacturarAsync();
        Task OnRejectFacturarAsync();
        Task OnSelectedProveidorEventHandlerAsync(ProveidorAlbaraCompraMinimalRes proveidor);
        Task OnDropDownMagatzemVisibleChangedAsync(bool value);
        Task OnDropDownProveidorVisibleChangedAsync(bool value);
        Task OnDropDownMonedaVisibleChangedAsync(bool value);
        Task OnDropDownFormaPagoVisibleChangedAsync(bool value);
        Task OnDropDownCreditorVisibleChangedAsync(bool value);
        Task OnDropDownPortVisibleChangedAsync(bool value);
        Task OnDropDownModalitatIvaVisibleChangedAsync(bool value);
    }
}
