// Stands in for the DevExpress Blazor component library: event arguments and template contexts.
namespace DevExpress.Blazor;

/// <summary>
/// ToolbarItemClickEventArgs here holds only ItemName; DevExpress's class has more members.
/// </summary>
public class ToolbarItemClickEventArgs : EventArgs
{
    public string ItemName { get; set; }
}

public class FlyoutClosedEventArgs : EventArgs
{
}

public interface IFormLayoutGroupInfo
{
    string Caption { get; }
    bool Expanded { get; }
}

public class GridCommandColumnCellDisplayTemplateContext
{
    public object DataItem { get; init; }
}

public class GridDataColumnCellDisplayTemplateContext
{
    public object DataItem { get; init; }
    public object Value { get; init; }
    public string DisplayText { get; init; }

    public object GetRowValue(string fieldName) => Fmt.GetValue(DataItem, fieldName);
}
