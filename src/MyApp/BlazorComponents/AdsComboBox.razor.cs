/*
 * Parameters of a combo box component over items of type TData, with a bound value of type TValue.
 * @bind-Value fills Value, ValueChanged and ValueExpression, and unmatched attributes land in
 * AdditionalAttributes.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents;

public partial class AdsComboBox<TData, TValue>
{
    [Parameter] public IEnumerable<TData> Data { get; set; }
    [Parameter] public TValue Value { get; set; }
    [Parameter] public EventCallback<TValue> ValueChanged { get; set; }
    [Parameter] public Expression<Func<TValue>> ValueExpression { get; set; }
    /// <summary>
    /// Reports the whole chosen item, whereas ValueChanged reports only the value.
    /// </summary>
    [Parameter] public EventCallback<TData> SelectedItemChanged { get; set; }
    [Parameter] public EventCallback<bool> DropDownVisibleChanged { get; set; }
    /// <summary>Composite format over the columns' values, in column order, e.g. "{0} {1}".</summary>
    [Parameter] public string TextFieldFormat { get; set; }
    [Parameter] public string TextFieldName { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    /// <summary>
    /// Starts as true, so a combo is enabled unless it is told otherwise.
    /// </summary>
    [Parameter] public bool Enabled { get; set; } = true;
    /// <summary>The DxListEditorColumn children.</summary>
    [Parameter] public RenderFragment ChildContent { get; set; }
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object> AdditionalAttributes { get; set; }
}
