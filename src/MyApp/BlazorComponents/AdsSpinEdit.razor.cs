/*
 * Parameters of a numeric spin editor, where @bind-Value fills Value, ValueChanged and
 * ValueExpression. Enabled, ShowSpinButtons and EnableSpinButtons all default to true, so the
 * buttons show and work unless they are turned off.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsSpinEdit<TValue>
{
    [Parameter] public TValue Value { get; set; }
    [Parameter] public EventCallback<TValue> ValueChanged { get; set; }
    [Parameter] public Expression<Func<TValue>> ValueExpression { get; set; }
    [Parameter] public string DisplayFormat { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public bool Enabled { get; set; } = true;
    [Parameter] public bool ShowSpinButtons { get; set; } = true;
    [Parameter] public bool EnableSpinButtons { get; set; } = true;
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object> AdditionalAttributes { get; set; }
}
