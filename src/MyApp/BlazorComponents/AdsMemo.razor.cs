/*
 * Parameters of a multi-line text editor. @bind-Text fills Text, TextChanged and TextExpression,
 * and ResizeMode takes MemoResizeMode values from DevExpress.Blazor.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsMemo
{
    [Parameter] public string Text { get; set; }
    [Parameter] public EventCallback<string> TextChanged { get; set; }
    [Parameter] public Expression<Func<string>> TextExpression { get; set; }
    [Parameter] public int Rows { get; set; }
    [Parameter] public MemoResizeMode ResizeMode { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public bool Enabled { get; set; } = true;
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object> AdditionalAttributes { get; set; }
}
