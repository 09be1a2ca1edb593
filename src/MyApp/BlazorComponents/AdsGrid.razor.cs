/*
 * Parameters of a grid component: the rows, the key field names, a CSS class, and fragments for
 * the columns and the totals.
 */
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsGrid
{
    /// <summary>The rows: any IEnumerable.</summary>
    [Parameter] public object Data { get; set; }
    [Parameter] public IReadOnlyList<string> KeyFieldNames { get; set; }
    [Parameter] public string CssClass { get; set; }
    [Parameter] public RenderFragment Columns { get; set; }
    [Parameter] public RenderFragment TotalSummary { get; set; }
}
