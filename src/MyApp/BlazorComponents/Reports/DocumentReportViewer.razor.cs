using DevExpress.XtraReports.UI;
using Microsoft.AspNetCore.Components;
using MyApp.Common.Enums;

namespace MyApp.BlazorComponents.Reports;

/// <summary>
/// Shows the report that OnGetReportAsync builds. It asks for it on the first parameters set and
/// again whenever OpcioImpresio changes.
/// </summary>
public partial class DocumentReportViewer
{
    [Parameter] public Func<Task<XtraReport>> OnGetReportAsync { get; set; }
    [Parameter] public TipusImpresioEnum OpcioImpresio { get; set; }

    private XtraReport _report;
    private TipusImpresioEnum? _opcioDemanada;

    protected override async Task OnParametersSetAsync()
    {
        if (OnGetReportAsync is null || _opcioDemanada == OpcioImpresio)
            return;

        var opcio = OpcioImpresio;
        _opcioDemanada = opcio;
        _report = null;
        var report = await OnGetReportAsync();
        // A later change of OpcioImpresio has asked again: its answer wins.
        if (_opcioDemanada == opcio)
            _report = report;
    }
}
