/*
 * Code-behind of the popup that edits one line of a purchase note. It receives the note's root
 * model, the line's keys and the action from its parent, and on first initialization hands them,
 * with the closing callback, to the injected controller, which loads the line and holds all of the
 * popup's state.
 */
using Microsoft.AspNetCore.Components;
using MyApp.AlbaransCompra.StdFormPlugin.Controllers;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Components;

/// <summary>
/// The popup that edits one line of the note. OnFormIsClosing is called when it closes.
/// </summary>
public partial class AlbaraCompraArticleForm
{
    [Inject] public IAlbaraCompraArticleFormController Controller { get; set; }

    [Parameter] public AlbaraCompraRootModel RootModel { get; set; }
    [Parameter] public AlbaraCompraArticlePkeysReq Pkeys { get; set; }
    [Parameter] public FormAction PopupFormAction { get; set; }
    [Parameter] public EventCallback OnFormIsClosing { get; set; }

    protected override async Task OnInitializedAsync()
    {
        // OnInitializedAsync runs once per component instance, so new parameter values passed
        // later do not reinitialize the controller.
        await Controller.InitFormAsync(PopupFormAction, Pkeys, RootModel, OnFormIsClosing);
    }
}
