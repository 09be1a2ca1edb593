using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents.DialogsWindows;

/// <summary>
/// A question with two answers: the primary button raises OnClickPrimary(true), the secondary
/// button and the close button raise OnClickSecondary(false). The caller hides it through Visible.
/// </summary>
public partial class AdsMessagePopup
{
    [Parameter] public bool Visible { get; set; }
    [Parameter] public string HeaderText { get; set; }
    [Parameter] public string BodyText { get; set; }
    [Parameter] public string PrimaryText { get; set; }
    [Parameter] public string SecondaryText { get; set; }
    [Parameter] public EventCallback<bool> OnClickPrimary { get; set; }
    [Parameter] public EventCallback<bool> OnClickSecondary { get; set; }
    [Parameter] public string Width { get; set; }
    [Parameter] public RenderFragment ChildContent { get; set; }

    protected virtual ButtonRenderStyle PrimaryRenderStyle => ButtonRenderStyle.Primary;

    private Task OnPrimaryAsync() => OnClickPrimary.InvokeAsync(true);

    private Task OnSecondaryAsync() => OnClickSecondary.InvokeAsync(false);
}
