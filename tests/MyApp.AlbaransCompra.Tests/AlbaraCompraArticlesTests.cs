/*
 * Checks through bUnit the Articles tab of the note IdAlbaraDesat, as its hosting form shows it:
 * the line grid with its sum, and the popup that adds, edits, clones and deletes lines. Each test
 * opens the form with ObrirArticles and drives the grid and popup by clicking buttons found by
 * their name, choosing or typing values and submitting the popup's form. It then checks toasts,
 * grid rows, the summary and, once, the header total. The expected amounts rest on the note
 * starting with two lines, A002 and A003, whose amounts sum to 448.30.
 */
using Bunit.Rendering;
using MyApp.AlbaransCompra.StdFormPlugin.Components;
using Microsoft.Extensions.DependencyInjection;
using MyApp.AlbaransCompra.StdFormPlugin.Facades;

namespace MyApp.AlbaransCompra.Tests;

/// <summary>
/// The jobs of a note's Articles tab: its grid and the line popup, through the form as the host
/// shows it.
/// </summary>
public class AlbaraCompraArticlesTests : PluginTestContext
{
    /// <summary>
    /// Opens the note's form, moves to the Articles tab and returns only once the grid shows rows,
    /// so every test starts from the loaded lines.
    /// </summary>
    private IRenderedComponent<ContainerFragment> ObrirArticles()
    {
        var cut = ObrirFormulari(IdAlbaraDesat, "");
        Espera(() => Pestanya(cut, "Articles"));
        // Waiting for rows, not just for the tab, keeps the first reads of Files and Suma from
        // seeing a grid that is still empty.
        Espera(() => Assert.NotEmpty(Files(cut)));
        return cut;
    }

    /// <summary>
    /// The caption must equal a tab's whole text; Single throws if no tab, or more than one, has
    /// it.
    /// </summary>
    private static void Pestanya(IRenderedComponent<ContainerFragment> cut, string caption)
        => Quiet(cut).FindAll(".dxbl-tab").Single(t => t.TextContent == caption).Click();

    // The grid and the popup render on their own, so they are read through their own components.
    private static IRenderedComponent<AlbaraCompraArticleGrid> Grid(IRenderedComponent<ContainerFragment> cut)
        => cut.FindComponent<AlbaraCompraArticleGrid>();

    /// <summary>
    /// Waits for the line form component and then for the form inside its popup, so callers can
    /// read and fill the fields straight away.
    /// </summary>
    private static IRenderedComponent<AlbaraCompraArticleForm> Popup(IRenderedComponent<ContainerFragment> cut)
    {
        var popup = cut.WaitForComponent<AlbaraCompraArticleForm>();
        popup.WaitForElement(".dxbl-popup form");
        return popup;
    }

    /// <summary>
    /// Gives one string per body row, the row's cell texts run together, so the tests match codes
    /// and amounts with Contains.
    /// </summary>
    private static string[] Files(IRenderedComponent<ContainerFragment> cut)
        => Quiet(Grid(cut)).FindAll(".dxbl-grid tbody tr").Select(r => r.TextContent).ToArray();

    /// <summary>
    /// Find takes the first summary element, and the tests compare its whole text, such as
    /// "448.30".
    /// </summary>
    private static string Suma(IRenderedComponent<ContainerFragment> cut)
        => Quiet(Grid(cut)).Find(".dxbl-grid-summary").TextContent;

    /// <summary>
    /// Exactly one row may contain the article code; once a clone has made two A003 rows, this
    /// throws for A003. The button is picked by its name attribute.
    /// </summary>
    private static void Fila(IRenderedComponent<ContainerFragment> cut, string article, string boto)
        => Quiet(Grid(cut)).FindAll(".dxbl-grid tbody tr").Single(r => r.TextContent.Contains(article))
            .QuerySelector($"button[name={boto}]").Click();

    private static void Desa(IRenderedComponent<AlbaraCompraArticleForm> popup)
        => Quiet(popup).Find("form").Submit();

    [Fact]
    public void Grid_ListsTheNoteLinesSortedByArticle_WithTheirSum()
    {
        var cut = ObrirArticles();

        var files = Files(cut);
        Assert.Equal(2, files.Length);
        // A002 sorts before A003, so it is the first row; 448.30 minus A003's 378.00 leaves 70.30
        // as A002's amount.
        Assert.Contains("A002", files[0]);
        Assert.Contains("18.5000", files[0]);
        Assert.Contains("A003", files[1]);
        Assert.Contains("378.00", files[1]);
        Assert.Equal("448.30", Suma(cut));
    }

    [Fact]
    public void AddedLine_TakesTheArticleData_AppearsInTheGrid_AndChangesTheHeaderTotal()
    {
        var cut = ObrirArticles();

        // Adding A004 at 3.60 with quantity 10 adds 36.00, so the sum goes from 448.30 to 484.30.
        Boto(Grid(cut), "tt-new-model").Click();
        var popup = Popup(cut);
        Tria(popup, "codiarticle_combobox", "A004");
        // Choosing the article fills the description, units, price and IVA fields from it; the
        // wait covers the fill arriving after the choice.
        popup.WaitForAssertion(() => Assert.Equal("Aigua mineral 1,5 l", Valor(popup, "descripcio_textedit")));
        Assert.Equal("CAIXA", Valor(popup, "coditipusunitat_textbox"));
        Assert.Equal("3.60", Valor(popup, "preu_spinedit"));
        Assert.Equal("RED Reduït", Valor(popup, "iva_combobox"));
        Assert.Equal("10.00 %", Valor(popup, "percentIva_spinedit"));
        Assert.Equal("1.40 %", Valor(popup, "percentRec_spinedit"));
        Escriu(popup, "quantitat2_spinedit", "10");
        Desa(popup);
        AssertToast(cut, "success", "Línia creada");
        // Eliminar becoming enabled shows that the popup now holds a stored line, so Tancar is
        // clicked only after the save has finished.
        popup.WaitForAssertion(() => Assert.False(popup.Find("button[name=Eliminar]").HasAttribute("disabled")));
        Boto(popup, "Tancar").Click();

        Espera(() => Assert.Equal("484.30", Suma(cut)));
        Assert.Equal(3, Files(cut).Length);
        // The header total is read on the header tab, which has to be opened first; 557.22 is the
        // note's total after the new line, not the grid sum.
        Pestanya(cut, "Albarà compra");
        cut.WaitForAssertion(() => Assert.Equal("557.22", Valor(cut, "importtotal_spinedit")));
    }

    [Fact]
    public void EditedLine_IsSavedAndShownWithItsNewAmount()
    {
        var cut = ObrirArticles();

        Fila(cut, "A002", "tt-edit-model");
        var popup = Popup(cut);
        Assert.Equal("Llibre de manteniment", Valor(popup, "descripcio_textedit"));
        // Quantity 8 gives A002 an amount of 140.60, so the sum becomes 140.60 + 378.00 = 518.60.
        Escriu(popup, "quantitat2_spinedit", "8");
        Desa(popup);
        AssertToast(cut, "success", "Línia modificada");
        Boto(popup, "Tancar").Click();

        Espera(() => Assert.Equal("518.60", Suma(cut)));
        Assert.Contains("140.60", Files(cut)[0]);
    }

    [Fact]
    public void ClonedLine_IsANewCopyOfTheLine()
    {
        var cut = ObrirArticles();

        Fila(cut, "A003", "tt-clone-model");
        var popup = Popup(cut);
        // The clone carries the source line's serie-lot, but Eliminar stays disabled, as it does
        // for a new line.
        Assert.Equal("L-2601", Valor(popup, "serielot_combobox"));
        Assert.True(Boto(popup, "Eliminar").HasAttribute("disabled"));
        Escriu(popup, "observacio_memo", "segona entrega");
        Desa(popup);
        AssertToast(cut, "success", "Línia creada");
        Boto(popup, "Tancar").Click();

        // The copy has A003's amount, so the sum grows by 378.00, from 448.30 to 826.30, and two
        // rows now contain A003.
        Espera(() => Assert.Equal("826.30", Suma(cut)));
        Assert.Equal(2, Files(cut).Count(f => f.Contains("A003")));
    }

    [Fact]
    public void DeletedLine_GoesAwayOnlyAfterConfirming()
    {
        var cut = ObrirArticles();

        Fila(cut, "A002", "tt-delete-model");
        // The first delete is cancelled with the secondary button and leaves both rows. Only the
        // second one, confirmed with the primary button, removes A002 and leaves A003's 378.00 as
        // the sum.
        Boto(Grid(cut), "popup-secondary").Click();
        Espera(() => Assert.Equal(2, Files(cut).Length));
        Fila(cut, "A002", "tt-delete-model");
        Boto(Grid(cut), "popup-primary").Click();

        AssertToast(cut, "success", "Línia eliminada");
        Espera(() => Assert.Equal("378.00", Suma(cut)));
        Assert.Single(Files(cut));
    }

    [Fact]
    public void InvalidLine_ShowsTheErrorsButton_AndItsFlyoutListsTheRequiredFields()
    {
        var cut = ObrirArticles();

        Boto(Grid(cut), "tt-new-model").Click();
        var popup = Popup(cut);
        // Only the observation is filled, so saving fails the article, units and IVA checks: a
        // warning toast appears instead of the success one, and the Errors flyout lists all three
        // messages.
        Escriu(popup, "observacio_memo", "sense article");
        Desa(popup);

        AssertToast(cut, "warning", "Registre invàlid");
        Boto(popup, "Errors").Click();
        var errors = popup.WaitForElement(".dxbl-flyout").TextContent;
        Assert.Contains("L'article és obligatori", errors);
        Assert.Contains("Les unitats són obligatòries", errors);
        Assert.Contains("L'IVA és obligatori", errors);
    }

    [Fact]
    public void HeaderSave_ValidatesLikeTheToolbar_AndSendsNoInvalidLine()
    {
        var cut = ObrirArticles();

        Boto(Grid(cut), "tt-new-model").Click();
        var popup = Popup(cut);
        // With only an article chosen, the units check still fails, so a submit through the header
        // must be refused just as the toolbar's save is.
        Tria(popup, "codiarticle_combobox", "A001");
        // The header's save is a submit button of the line's form; bunit reaches a form by its
        // id only among siblings, so the submit that a browser makes is made here.
        var desa = Quiet(popup).Find(".ads-popup-header button[title=Guardar]");
        Assert.Equal("submit", desa.GetAttribute("type"));
        popup.Find($"form#{desa.GetAttribute("form")}").Submit();

        AssertToast(cut, "warning", "Registre invàlid");
        Boto(popup, "Errors").Click();
        popup.WaitForAssertion(() => Assert.Contains("Les unitats són obligatòries", popup.Find(".dxbl-flyout").TextContent));
        // No success toast and still two rows show that the invalid line never reached the store.
        Assert.DoesNotContain(cut.FindAll(".ads-toast-success"), t => t.TextContent.Contains("Línia creada"));
        Assert.Equal(2, Files(cut).Length);
    }

    [Fact]
    public void ClosingAChangedLine_AsksFirst_AndDiscardsTheChange()
    {
        var cut = ObrirArticles();

        Fila(cut, "A002", "tt-edit-model");
        var popup = Popup(cut);
        Escriu(popup, "quantitat2_spinedit", "99");
        // On a changed line, Tancar opens a confirmation as the last popup. Its secondary button
        // returns to the form with 99 kept, and its primary button closes the form without saving.
        Boto(popup, "Tancar").Click();
        popup.WaitForAssertion(() => Assert.Contains("Hi han canvis sense guardar", popup.FindAll(".dxbl-popup").Last().TextContent));
        Boto(popup, "popup-secondary").Click();
        popup.WaitForAssertion(() => Assert.Equal("99", Valor(popup, "quantitat2_spinedit")));
        Boto(popup, "Tancar").Click();
        Boto(popup, "popup-primary").Click();

        // The form component is gone and the sum is still 448.30, so quantity 99 was discarded.
        Espera(() => Assert.Empty(cut.FindComponents<AlbaraCompraArticleForm>()));
        Espera(() => Assert.Equal("448.30", Suma(cut)));
    }

    [Fact]
    public void SerieLot_IsChosenOnlyForAnArticleKeptBySerieOrLot_AmongItsOwn()
    {
        var cut = ObrirArticles();
        Boto(Grid(cut), "tt-new-model").Click();
        var popup = Popup(cut);

        // A004 leaves the serie-lot box disabled, while A003 enables it; the test takes the three
        // entries of its list to be A003's own.
        Tria(popup, "codiarticle_combobox", "A004");
        Assert.True(Quiet(popup).Find("input[name=serielot_combobox]").HasAttribute("disabled"));
        Tria(popup, "codiarticle_combobox", "A003");
        Tria(popup, "serielot_combobox", "L-2602");

        popup.WaitForAssertion(() => Assert.Equal("L-2602", Valor(popup, "serielot_combobox")));
        Quiet(popup).Find("input[name=serielot_combobox]").Click();
        Assert.Equal(3, popup.WaitForElements(".dxbl-combobox-item").Count);
    }

    [Fact]
    public async Task LinesOfAnInvoicedNote_CanBeOpenedReadOnly_ButNotAddedClonedOrDeleted()
    {
        // The note is invoiced through the facade before the form opens, so the form loads it
        // already closed.
        var facade = Services.GetRequiredService<IAlbaraCompraFormFacade>();
        var albara = await facade.InitModificarModelAsync(IdAlbaraDesat);
        Assert.True((await facade.FacturarModelAsync(albara, DateTime.Today, DateTime.Today)).Succeeded);
        var cut = ObrirArticles();

        // No new, clone or delete buttons are rendered, yet edit still opens the popup, with the
        // quantity read-only and Eliminar disabled.
        Assert.Empty(Grid(cut).FindAll("button[name=tt-new-model], button[name=tt-clone-model], button[name=tt-delete-model]"));
        Fila(cut, "A002", "tt-edit-model");
        var popup = Popup(cut);

        Assert.True(Quiet(popup).Find("input[name=quantitat2_spinedit]").HasAttribute("readonly"));
        Assert.True(Boto(popup, "Eliminar").HasAttribute("disabled"));
    }
}
