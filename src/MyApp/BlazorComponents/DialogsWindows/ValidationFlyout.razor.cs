using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents.DialogsWindows;

public partial class ValidationFlyout
{
    [Parameter] public bool IsOpen { get; set; }
    /// <summary>Raised by the flyout's close button; the caller clears IsOpen.</summary>
    [Parameter] public EventCallback FlyoutIsClosed { get; set; }
    /// <summary>Usually a ValidationSummary: the flyout must sit inside the EditForm.</summary>
    [Parameter] public RenderFragment ChildContent { get; set; }
}
