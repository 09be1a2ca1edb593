/*
 * Drives the purchase note page. On first initialization it works out from the route and query
 * whether to create, clone or modify a note, checks that a stored note can be reached, and hands
 * everything to the injected form controller. GetReportAsync then reads the controller's edit
 * model and print option, fetches the note's lines through the article facade, and builds a
 * DevExpress report from the header and those lines.
 */
using DevExpress.XtraReports.UI;
using Microsoft.AspNetCore.Components;
using MyApp.AlbaransCompra.StdFormPlugin.Controllers;
using MyApp.AlbaransCompra.StdFormPlugin.Facades;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Components;

/// <summary>
/// Base of the purchase note form. /albaracompra_form/{Id} opens a stored note (Modify), with
/// ?accio=Clone it clones it, and /albaracompra_form?exercici=YYYY&amp;serie=S creates a new one.
/// </summary>
public class AlbaraCompraFormBase : ComponentBase
{
    [Inject] public IAlbaraCompraFormController Controller { get; set; }
    [Inject] private IAlbaraCompraArticleFacade _articleFacade { get; set; }

    [Parameter] public Guid Id { get; set; }
    [SupplyParameterFromQuery(Name = "accio")] public string Accio { get; set; }
    [SupplyParameterFromQuery(Name = "exercici")] public int Exercici { get; set; }
    [SupplyParameterFromQuery(Name = "serie")] public string Serie { get; set; }

    /// <summary>
    /// A stored note that does not exist closes the form and goes back to the list.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // An empty Id always means Create, and accio is ignored. Otherwise accio must equal
        // "Clone" exactly, compared case-sensitively, to clone; any other value, or none, means
        // Modify.
        var formAction = Id == Guid.Empty
            ? FormAction.Create
            : Accio == nameof(FormAction.Clone) ? FormAction.Clone : FormAction.Modify;
        // Create skips the existence check because there is no stored note yet, and the && stops
        // the controller from being called for it.
        if (formAction != FormAction.Create && !await Controller.ValidaRegistreExisteixPerSessioAsync(Id))
        {
            await Controller.TancarFormAsync();
            return;
        }
        // Exercici and Serie come only from the query, so for Modify and Clone they are 0 and null
        // unless the URL supplies them.
        await Controller.InitFormAsync(formAction, Id, Exercici, Serie);
    }

    /// <summary>
    /// The printed note: header and lines. Prices and amounts are printed only when the chosen
    /// print type is Valorat.
    /// </summary>
    protected async Task<XtraReport> GetReportAsync()
    {
        var model = Controller.EditModel;
        var valorat = Controller.OpcioImpresioSel == TipusImpresioEnum.Valorat;
        var linies = await _articleFacade.GetLiniesAsync(model.KeyDoc);

        var report = new XtraReport { DisplayName = Controller.SetejaToolbarTitle() };
        // Each parameter's Description is the translation of its own name, so renaming a key here
        // also changes which translation is looked up.
        void AddParameter(string name, object value)
            => report.Parameters.Add(new Parameter { Name = name, Description = Controller.BuscarTrad(name), Value = value });
        AddParameter("Exercici", model.CodiExercici);
        AddParameter("Sèrie", model.CodiSerie);
        // The pattern is fixed, but "/" in a .NET format string is the culture's date separator,
        // so the current culture can still change the character printed.
        AddParameter("Data", model.Data.ToString("dd/MM/yyyy"));
        AddParameter("Proveidor", $"{model.Proveidor?.CodiProveidor} {model.Proveidor?.NomFiscal}");
        AddParameter("Magatzem", $"{model.Magatzem?.CodiMagatzem} {model.Magatzem?.NomMagatzem}");
        AddParameter("Referència", model.Referencia);
        if (valorat)
        {
            AddParameter("Moneda", model.Moneda?.CodiMoneda);
            AddParameter("Import Total (Moneda empresa)", model.ImportTotal.ToString("n2"));
        }

        // Quantities always use n2, while price and amount use the root model's DecimalPreu and
        // DecimalImport format strings, so their decimals depend on the note.
        report.DataSource = linies.Select(l =>
        {
            var row = new Dictionary<string, object>
            {
                [Controller.BuscarTrad("Article")] = l.CodiArticle,
                [Controller.BuscarTrad("Descripció")] = l.Descripcio,
                [Controller.BuscarTrad("Tipus unitat")] = l.CodiUnitatArticle,
                [Controller.BuscarTrad("Quantitat")] = l.Quantitat2.ToString("n2")
            };
            if (valorat)
            {
                row[Controller.BuscarTrad("Preu")] = l.PreuDivisa.ToString(Controller.RootModel.DecimalPreu);
                row[Controller.BuscarTrad("Import línia")] = l.ImportLiniaDivisa.ToString(Controller.RootModel.DecimalImport);
            }
            return row;
        }).ToList();
        return report;
    }
}
