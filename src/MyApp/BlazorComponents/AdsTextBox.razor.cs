/*
 * Parameters of a single-line text box. @bind-Text fills Text, TextChanged and TextExpression,
 * Enabled defaults to true, and unmatched attributes go to AdditionalAttributes.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsTextBox
{
    [Parameter] public string Text { get; set; }
    [Parameter] public EventCallback<string> TextChanged { get; set; }
    [Parameter] public Expression<Func<string>> TextExpression { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public bool Enabled { get; set; } = true;
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object> AdditionalAttributes { get; set; }
}
