// Stands in for the DevExpress Blazor component library: grid columns and total summary items
// (they register with their grid through a cascading value and render nothing themselves).
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

public class DxGridCommandColumn : ComponentBase, IDisposable
{
    private string _signature;

    [CascadingParameter] private ChildRegistry<IComponent> Registry { get; set; }

    [Parameter] public string Width { get; set; }
    [Parameter] public RenderFragment HeaderTemplate { get; set; }
    [Parameter] public RenderFragment<GridCommandColumnCellDisplayTemplateContext> CellDisplayTemplate { get; set; }

    protected override void OnInitialized() => Registry?.Add(this);

    protected override void OnParametersSet() => Registry?.Update(ref _signature, Width);

    public void Dispose() => Registry?.Remove(this);
}

/// <summary>
/// DevExpress's DxGridDataColumn takes many more parameters (visibility, filtering and editing
/// options among them); this stub keeps only the ones listed here.
/// </summary>
public class DxGridDataColumn : ComponentBase, IDisposable
{
    private string _signature;

    [CascadingParameter] private ChildRegistry<IComponent> Registry { get; set; }

    [Parameter] public string FieldName { get; set; }
    [Parameter] public string Caption { get; set; }
    [Parameter] public string Width { get; set; }
    [Parameter] public int SortIndex { get; set; } = -1;
    [Parameter] public GridColumnSortOrder SortOrder { get; set; }
    /// <summary>A .NET format such as "n2".</summary>
    [Parameter] public string DisplayFormat { get; set; }
    [Parameter] public RenderFragment<GridDataColumnCellDisplayTemplateContext> CellDisplayTemplate { get; set; }

    protected override void OnInitialized() => Registry?.Add(this);

    protected override void OnParametersSet() =>
        Registry?.Update(ref _signature, $"{FieldName}|{Caption}|{Width}|{SortIndex}|{SortOrder}|{DisplayFormat}");

    public void Dispose() => Registry?.Remove(this);
}

/// <summary>
/// DevExpress's DxGridSummaryItem also takes parameters such as FooterColumnName and DisplayText;
/// this stub keeps only these four.
/// </summary>
public class DxGridSummaryItem : ComponentBase, IDisposable
{
    private string _signature;

    [CascadingParameter] private ChildRegistry<DxGridSummaryItem> Registry { get; set; }

    [Parameter] public GridSummaryItemType SummaryType { get; set; }
    [Parameter] public string Name { get; set; }
    [Parameter] public string FieldName { get; set; }
    /// <summary>A .NET format such as "N2", or a composite one such as "{0:N2}".</summary>
    [Parameter] public string ValueDisplayFormat { get; set; }

    protected override void OnInitialized() => Registry?.Add(this);

    protected override void OnParametersSet() =>
        Registry?.Update(ref _signature, $"{SummaryType}|{Name}|{FieldName}|{ValueDisplayFormat}");

    public void Dispose() => Registry?.Remove(this);
}
