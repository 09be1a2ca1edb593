using System.Globalization;
using AngleSharp.Dom;
using Bunit.Rendering;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using MyApp.AlbaransCompra.StdFormPlugin;
using MyApp.AlbaransCompra.StdFormPlugin.Components;
using MyApp.Api;
using MyApp.BlazorComponents.General;

namespace MyApp.AlbaransCompra.Tests;

/// <summary>
/// Renders the plug-in as the host joins it: its own registration, the toasts, and the API
/// server stand-in started in-process on a loopback port with its seed data.
/// </summary>
public abstract class PluginTestContext : BunitContext, IAsyncLifetime
{
    protected static readonly Guid IdAlbaraDesat = Guid.Parse("3f2a1c9e-0000-4000-8000-000000000001");
    private WebApplication _api;

    // Amounts are asserted as the invariant culture writes them, whatever the machine's culture.
    static PluginTestContext()
    {
        DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
    }

    public async Task InitializeAsync()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        _api = ApiServer.Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        await _api.StartAsync();
        Services.AddAdsBlazorComponents();
        Services.AddAlbaransCompraStdFormPlugin(_api.Urls.First() + "/");
    }

    async Task IAsyncLifetime.DisposeAsync()
    {
        await DisposeAsync();
        await _api.DisposeAsync();
    }

    protected NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();

    /// <summary>
    /// Opens the form at an address as the router does (the id from the path, the rest from the
    /// query string), with the toasts beside it, and waits until the note (of 2026) is loaded.
    /// </summary>
    protected IRenderedComponent<ContainerFragment> ObrirFormulari(Guid? id = null, string query = "?exercici=2026&serie=A")
    {
        Navigation.NavigateTo($"albaracompra_form{(id is null ? "" : "/" + id)}{query}");
        var cut = Render(b =>
        {
            b.OpenComponent<AlbaraCompraForm>(0);
            if (id is not null)
                b.AddAttribute(1, nameof(AlbaraCompraForm.Id), id.Value);
            b.CloseComponent();
            b.OpenComponent<AdsToastContainer>(2);
            b.CloseComponent();
        });
        cut.WaitForAssertion(() => Assert.Equal("2026", Valor(cut, "exercici_spinedit")));
        return cut;
    }

    /// <summary>
    /// Waits until nothing renders any more (lists and grids render again once their columns have
    /// registered), so an event goes to the handler that is on screen.
    /// </summary>
    protected static IRenderedComponent<T> Quiet<T>(IRenderedComponent<T> cut) where T : IComponent
    {
        string markup;
        do
        {
            markup = cut.Markup;
            Thread.Sleep(50);
        } while (markup != cut.Markup);
        return cut;
    }

    /// <summary>Retries the assertion until it passes or ten seconds have gone by.</summary>
    protected static void Espera(Action assertion)
    {
        var limit = DateTime.UtcNow.AddSeconds(10);
        while (true)
        {
            try
            {
                assertion();
                return;
            }
            catch (Exception) when (DateTime.UtcNow < limit)
            {
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// Opens a combo box and picks the item whose row holds the text. The item is found and
    /// clicked on the renderer's dispatcher, so the list cannot render again between the two.
    /// </summary>
    protected static void Tria<T>(IRenderedComponent<T> cut, string combo, string text) where T : IComponent
    {
        Quiet(cut).Find($"input[name={combo}]").Click();
        Espera(() => Quiet(cut).InvokeAsync(() => cut.FindAll(".dxbl-combobox-item").Single(r => r.TextContent.Contains(text)).Click()).Wait());
    }

    protected static IElement Boto<T>(IRenderedComponent<T> cut, string name) where T : IComponent
        => Quiet(cut).Find($"button[name='{name}']");

    protected static void Escriu<T>(IRenderedComponent<T> cut, string name, string text) where T : IComponent
        => Quiet(cut).Find($"[name={name}]").Change(text);

    protected static string Valor<T>(IRenderedComponent<T> cut, string name) where T : IComponent
        => Quiet(cut).Find($"[name={name}]").GetAttribute("value");

    protected static void AssertToast(IRenderedComponent<ContainerFragment> cut, string level, string text)
        => cut.WaitForAssertion(() => Assert.Contains(cut.FindAll($".ads-toast-{level}"), t => t.TextContent.Contains(text)));
}
