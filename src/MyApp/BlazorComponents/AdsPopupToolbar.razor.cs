using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsPopupToolbar
{
    /// <summary>The DxToolbarItem children.</summary>
    [Parameter] public RenderFragment ChildContent { get; set; }
}
