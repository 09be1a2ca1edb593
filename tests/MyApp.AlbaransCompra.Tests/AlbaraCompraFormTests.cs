/*
 * Drives the purchase note form end to end through bUnit renders. Each test opens the form for a
 * new, stored or cloned note, acts on fields, buttons, popups and flyouts, then checks toasts,
 * field values, button states and Navigation.Uri. All tests share the context's services and the
 * stored note IdAlbaraDesat. The two async tests also call IAlbaraCompraFormFacade directly, to
 * change or check that note behind the rendered form. Reads that follow an action use
 * WaitForAssertion or WaitForElement, which retry until the render catches up.
 */
using Microsoft.Extensions.DependencyInjection;
using MyApp.AlbaransCompra.StdFormPlugin.Facades;

namespace MyApp.AlbaransCompra.Tests;

/// <summary>
/// The jobs of the purchase note form, each through the form as the host shows it.
/// </summary>
public class AlbaraCompraFormTests : PluginTestContext
{
    /// <summary>
    /// Choosing supplier P002 fills currency, payment method, carrier, VAT mode and freight. Only
    /// the currency and the exchange rate are waited on; the other fields are read once the
    /// currency has appeared.
    /// </summary>
    [Fact]
    public void NewNote_TakesTheSupplierDefaults_AndIsSavedAsStoredNote()
    {
        var cut = ObrirFormulari();

        Tria(cut, "proveidor_combobox", "P002");
        cut.WaitForAssertion(() => Assert.Equal("USD Dòlar EUA", Valor(cut, "moneda_combobox")));
        Assert.Equal("60D Rebut a 60 dies", Valor(cut, "formapago_combobox"));
        Assert.Equal("TR02 Logística Mediterrània SA", Valor(cut, "agencia_combobox"));
        Assert.Equal("IMP Importació", Valor(cut, "modiva_combobox"));
        Assert.Equal("Ports deguts", Valor(cut, "ports_combobox"));
        cut.WaitForAssertion(() => Assert.Equal("0.92000000", Valor(cut, "canvidivisa_spinedit")));
        Tria(cut, "magatzem_combobox", "NAU2");
        Quiet(cut).Find("form").Submit();

        AssertToast(cut, "success", "Albarà creat");
        // The stored note holds code 0000001, so the new note is expected to get the next one,
        // 0000002. The URI moves to the form route with the new note's GUID: 36 characters, made
        // of 32 hex digits and 4 hyphens.
        cut.WaitForAssertion(() => Assert.Equal("0000002", Valor(cut, "codi_spinedit")));
        Assert.Matches("/albaracompra_form/[0-9a-f-]{36}$", Navigation.Uri);
        // A second tab exists only for a stored note; the clone test checks that an unsaved note
        // shows a single tab.
        Assert.NotNull(cut.Find(".dxbl-tab:nth-child(2)"));
        // After a successful save the form is clean again, so Guardar stays disabled until the
        // next edit.
        Assert.True(Boto(cut, "Guardar").HasAttribute("disabled"));
    }

    [Fact]
    public void InvalidSave_ShowsTheErrorsButton_AndItsFlyoutListsTheRequiredFields()
    {
        var cut = ObrirFormulari();
        // The Errors button is absent until a save has failed validation.
        Assert.Empty(cut.FindAll("button[name=Errors]"));

        Escriu(cut, "referencia_textbox", "R-1");
        Quiet(cut).Find("form").Submit();

        AssertToast(cut, "warning", "Registre invàlid");
        Boto(cut, "Errors").Click();
        var errors = cut.WaitForElement(".dxbl-flyout").TextContent;
        Assert.Contains("El magatzem és obligatori", errors);
        Assert.Contains("El proveïdor és obligatori", errors);
        // The URI keeps the query form of an unsaved note, so the failed save caused no move to an
        // id route.
        Assert.Matches("/albaracompra_form\\?", Navigation.Uri);
    }

    [Fact]
    public async Task StoredNote_IsModifiedAndSaved()
    {
        // An empty second argument opens the stored note for editing, while the clone tests pass
        // ?accio=Clone.
        var cut = ObrirFormulari(IdAlbaraDesat, "");
        Assert.True(Boto(cut, "Guardar").HasAttribute("disabled"));
        Assert.Equal("12.0000", Valor(cut, "importports_spinedit"));

        Escriu(cut, "referencia_textbox", "FO-0999");
        // Any edit enables Guardar and disables Eliminar, so a note with unsaved changes can't be
        // deleted from the form.
        Assert.False(Boto(cut, "Guardar").HasAttribute("disabled"));
        Assert.True(Boto(cut, "Eliminar").HasAttribute("disabled"));
        Quiet(cut).Find("form").Submit();

        AssertToast(cut, "success", "Albarà modificat");
        cut.WaitForAssertion(() => Assert.True(Boto(cut, "Guardar").HasAttribute("disabled")));
        Assert.False(Boto(cut, "Eliminar").HasAttribute("disabled"));
        Assert.Equal("FO-0999", Valor(cut, "referencia_textbox"));
        Assert.Equal("0000001", Valor(cut, "codi_spinedit"));

        // Invoiced meanwhile from elsewhere: the refused save keeps the edits for a retry.
        var facade = Services.GetRequiredService<IAlbaraCompraFormFacade>();
        // The same timestamp is passed for both dates. The rendered form isn't told of this, so
        // its next submit meets the closed-note error.
        await facade.FacturarModelAsync(await facade.InitModificarModelAsync(IdAlbaraDesat), DateTime.Now, DateTime.Now);
        Escriu(cut, "referencia_textbox", "FO-1000");
        Quiet(cut).Find("form").Submit();
        AssertToast(cut, "error", "L'albarà està liquidat/tancat");
        Assert.Equal("FO-1000", Valor(cut, "referencia_textbox"));
        Assert.False(Boto(cut, "Guardar").HasAttribute("disabled"));
    }

    [Fact]
    public void Clone_CopiesTheHeader_AndIsSavedAsNewNote()
    {
        // Cloning keeps the supplier but resets the code to 0000000. The saved clone takes code
        // 0000002 and a fresh id, so the old id must be absent from the URI.
        var cut = ObrirFormulari(IdAlbaraDesat, "?accio=Clone");
        Assert.Equal("0000000", Valor(cut, "codi_spinedit"));
        Assert.Equal("P001 Ferreteria Olot SL", Valor(cut, "proveidor_combobox"));
        Assert.Single(cut.FindAll(".dxbl-tab"));

        Escriu(cut, "referencia_textbox", "FO-0458");
        Quiet(cut).Find("form").Submit();

        AssertToast(cut, "success", "Albarà creat");
        cut.WaitForAssertion(() => Assert.Equal("0000002", Valor(cut, "codi_spinedit")));
        Assert.DoesNotContain(IdAlbaraDesat.ToString(), Navigation.Uri);
        Assert.Equal("P001 Ferreteria Olot SL", Valor(cut, "proveidor_combobox"));
    }

    [Fact]
    public async Task Delete_AsksFirst_AndOnlyTheAcceptedOneDeletes()
    {
        var cut = ObrirFormulari(IdAlbaraDesat, "");

        // Deletion takes two steps. The secondary popup button cancels and closes the popup, and
        // only the primary button, after a second click, deletes.
        Boto(cut, "Eliminar").Click();
        cut.WaitForAssertion(() => Assert.Contains("Vol eliminar aquest registre?", cut.Find(".dxbl-popup").TextContent));
        Boto(cut, "popup-secondary").Click();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".dxbl-popup")));
        Boto(cut, "Eliminar").Click();
        Boto(cut, "popup-primary").Click();

        AssertToast(cut, "success", "Albarà eliminat");
        // After deletion the form returns to the list with reloadSettings=true, and the facade
        // must report that the record no longer exists for the session.
        Espera(() => Assert.EndsWith("/albaranscompra?reloadSettings=true", Navigation.Uri));
        var facade = Services.GetRequiredService<IAlbaraCompraFormFacade>();
        Assert.False(await facade.ValidaRegistreExisteixPerSessioAsync(IdAlbaraDesat));
    }

    [Fact]
    public void Close_GoesToTheListAtOnceWhenClean_AndAsksFirstWhenChanged()
    {
        // A clean form closes straight to the list, while a changed one asks first. Cancelling
        // that question keeps the form open with its id in the URI.
        var cut = ObrirFormulari(IdAlbaraDesat, "");
        Boto(cut, "Tancar").Click();
        Espera(() => Assert.EndsWith("/albaranscompra?reloadSettings=true", Navigation.Uri));

        cut = ObrirFormulari(IdAlbaraDesat, "");
        Escriu(cut, "referencia_textbox", "canviada");
        Boto(cut, "Tancar").Click();
        cut.WaitForAssertion(() => Assert.Contains("Hi han canvis sense guardar", cut.Find(".dxbl-popup").TextContent));
        Boto(cut, "popup-secondary").Click();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".dxbl-popup")));
        Assert.Contains(IdAlbaraDesat.ToString(), Navigation.Uri);

        Boto(cut, "Tancar").Click();
        Boto(cut, "popup-primary").Click();
        Espera(() => Assert.EndsWith("/albaranscompra?reloadSettings=true", Navigation.Uri));
    }

    [Fact]
    public void UnknownNote_ClosesToTheList()
    {
        // The URI and the component get two different random ids, neither stored, so the form is
        // expected to leave for the list on its own.
        Navigation.NavigateTo($"albaracompra_form/{Guid.NewGuid()}");
        var cut = Render<StdFormPlugin.Components.AlbaraCompraForm>(p => p.Add(f => f.Id, Guid.NewGuid()));

        cut.WaitForAssertion(() => Assert.EndsWith("/albaranscompra?reloadSettings=true", Navigation.Uri));
    }

    [Fact]
    public void TotalsFlyout_ShowsTheNoteTotals()
    {
        var cut = ObrirFormulari(IdAlbaraDesat, "");

        Boto(cut, "Mostrar totals").Click();

        var totals = cut.WaitForElement(".dxbl-flyout").TextContent;
        // The three figures are matched as substrings of the flyout text, so their labels and
        // order aren't checked.
        Assert.Contains("448.30", totals);
        Assert.Contains("429.37", totals);
        Assert.Contains("520.22", totals);
        cut.Find(".dxbl-flyout button").Click();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".dxbl-flyout")));
    }

    [Fact]
    public void Print_ShowsTheLines_WithPricesOnlyWhenValorat()
    {
        var cut = ObrirFormulari(IdAlbaraDesat, "");

        // The print dialog's default choice prints without prices: the line description appears
        // but the price 42.8000 doesn't.
        Boto(cut, "Imprimir").Click();
        Boto(cut, "popup-primary").Click();
        var report = cut.WaitForElement(".dxbl-popup table tbody tr + tr").Closest(".dxbl-popup").TextContent;
        Assert.Contains("Pintura plàstica blanca 15 l", report);
        Assert.DoesNotContain("42.8000", report);
        cut.Find(".dxbl-popup button").Click();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".dxbl-popup")));

        Boto(cut, "Imprimir").Click();
        // The second radio option prints with prices. The change is retried because the popup's
        // inputs appear only after the dialog has rendered.
        cut.WaitForAssertion(() => cut.FindAll(".dxbl-popup input[type=radio]")[1].Change(true));
        Boto(cut, "popup-primary").Click();
        cut.WaitForAssertion(() => Assert.Contains("42.8000", cut.Find(".dxbl-popup").TextContent));
        Assert.Contains("378.00", cut.Find(".dxbl-popup").TextContent);
    }

    [Fact]
    public void Invoicing_ClosesTheNote_AndWithTheBoxTickedOpensTheReport()
    {
        var cut = ObrirFormulari(IdAlbaraDesat, "");

        Boto(cut, "Facturar").Click();
        // Ticking the checkbox makes a successful invoice also open the report, which is then
        // checked for the line description.
        cut.WaitForAssertion(() => cut.Find(".dxbl-popup input[type=checkbox]").Change(true));
        Boto(cut, "popup-primary").Click();

        AssertToast(cut, "success", "Albarà facturat");
        // Invoicing sets the state to "3 - LiquidatTancat", after which the reference field is
        // read-only and Facturar is disabled.
        cut.WaitForAssertion(() => Assert.Equal("3 - LiquidatTancat", Valor(cut, "estat_textbox")));
        Assert.True(cut.Find("input[name=referencia_textbox]").HasAttribute("readonly"));
        Assert.True(Boto(cut, "Facturar").HasAttribute("disabled"));
        cut.WaitForAssertion(() => Assert.Contains("Pintura plàstica blanca 15 l", cut.Find(".dxbl-popup").TextContent));
    }

    [Fact]
    public void Invoicing_ANoteWithoutLines_IsRefusedAndThePopupStaysOpen()
    {
        // A clone copies only the header, so once saved it has no lines. Invoicing it is refused,
        // the popup with the invoicing date selection stays open and the state stays "2 -
        // Pendent".
        var cut = ObrirFormulari(IdAlbaraDesat, "?accio=Clone");
        Escriu(cut, "referencia_textbox", "sense línies");
        Quiet(cut).Find("form").Submit();
        AssertToast(cut, "success", "Albarà creat");

        // The click is retried until the re-render after the save lets it succeed.
        cut.WaitForAssertion(() => Boto(cut, "Facturar").Click());
        Boto(cut, "popup-primary").Click();

        AssertToast(cut, "error", "L'albarà no té línies");
        Assert.Contains("Sel. data de facturació", cut.Find(".dxbl-popup").TextContent);
        Assert.Equal("2 - Pendent", Valor(cut, "estat_textbox"));
    }
}
