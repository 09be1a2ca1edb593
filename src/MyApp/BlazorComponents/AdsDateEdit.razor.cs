/*
 * Parameters of a date editor. @bind-Date fills Date, DateChanged and DateExpression, and
 * DisplayFormat is the format string used to show the date.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsDateEdit<TValue>
{
    [Parameter] public TValue Date { get; set; }
    [Parameter] public EventCallback<TValue> DateChanged { get; set; }
    [Parameter] public Expression<Func<TValue>> DateExpression { get; set; }
    [Parameter] public string DisplayFormat { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public bool Enabled { get; set; } = true;
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object> AdditionalAttributes { get; set; }
}
