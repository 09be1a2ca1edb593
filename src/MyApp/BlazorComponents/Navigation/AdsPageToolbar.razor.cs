/*
 * Parameters of a page toolbar: a title and its items.
 */
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents.Navigation;

public partial class AdsPageToolbar
{
    [Parameter] public string Title { get; set; }
    /// <summary>The DxToolbarItem children.</summary>
    [Parameter] public RenderFragment ChildContent { get; set; }
}
