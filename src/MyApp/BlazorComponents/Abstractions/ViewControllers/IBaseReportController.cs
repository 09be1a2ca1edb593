/*
 * Members a form controller exposes for printing: a validation popup before the report, the report
 * popup, the print options with the chosen one, and whether printing is enabled.
 */
using MyApp.Common.Enums;

namespace MyApp.BlazorServer.Abstractions.ViewControllers
{
    public interface IBaseReportController
    {
        bool IsMostrarReportValidationPopupVisible { get; }
        bool IsReportPopupVisible { get; }
        IList<TipusImpresioEnum> OpcionsImpresio { get; }
        TipusImpresioEnum OpcioImpresioSel { get; set; }

        bool GetIsImprimirModelButtonEnabled();
        Task MostrarReportValidationPopupAsync();
        Task OnAcceptMostrarReportAsync();
        Task OnRejectMostrarReportAsync();
        Task OnTancarReportAsync();
    }
}
