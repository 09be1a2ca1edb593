/*
 * Parameters of one form layout item. ColSpanMd defaults to 12, and CaptionCssClass styles the
 * caption.
 */
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsFormLayoutItem
{
    [Parameter] public string Caption { get; set; }
    [Parameter] public int ColSpanMd { get; set; } = 12;
    [Parameter] public string CaptionCssClass { get; set; }
    [Parameter] public RenderFragment<object> ChildContent { get; set; }
}
