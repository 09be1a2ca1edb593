using Microsoft.AspNetCore.Components;
using MyApp.AlbaransCompra.StdFormPlugin.Controllers;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;

namespace MyApp.AlbaransCompra.StdFormPlugin.Components;

/// <summary>
/// Base of the articles tab: the lines of RootModel's note. RefreshParentForm is called after a
/// line changes, so the form reloads the note and its total.
/// </summary>
public class AlbaraCompraArticleGridBase : ComponentBase
{
    [Inject] public IAlbaraCompraArticleGridController Controller { get; set; }

    [Parameter] public AlbaraCompraRootModel RootModel { get; set; }
    [Parameter] public EventCallback RefreshParentForm { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await Controller.InitGridAsync(RootModel, RefreshParentForm);
    }
}
