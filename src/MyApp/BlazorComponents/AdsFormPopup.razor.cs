using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsFormPopup
{
    [Parameter] public bool Visible { get; set; }
    [Parameter] public string HeaderText { get; set; }
    /// <summary>Raised by the header's close button; the caller decides whether Visible goes false.</summary>
    [Parameter] public EventCallback OnClosing { get; set; }
    /// <summary>The header's save button shows only when a handler is given; it raises it when no FormId is given.</summary>
    [Parameter] public EventCallback OnSaving { get; set; }
    /// <summary>The id of the form that the header's save button submits, so that form validates before it saves.</summary>
    [Parameter] public string FormId { get; set; }
    [Parameter] public RenderFragment ChildContent { get; set; }
}
