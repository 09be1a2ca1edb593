using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents.DialogsWindows;

/// <summary>
/// A wide popup for a report. OnClosed is a plain delegate, so closing does not re-render the
/// caller: the popup keeps its own shown state, taken from Visible on every parameters set and
/// cleared by its close button.
/// </summary>
public partial class AdsReportPopup
{
    [Parameter] public bool Visible { get; set; }
    [Parameter] public Func<Task> OnClosed { get; set; }
    [Parameter] public RenderFragment ChildContent { get; set; }

    private bool _visible;

    protected override void OnParametersSet() => _visible = Visible;

    private async Task TancarAsync()
    {
        _visible = false;
        if (OnClosed is not null)
            await OnClosed();
        StateHasChanged();
    }
}
