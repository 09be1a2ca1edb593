// Stands in for the DevExpress Blazor component library: a combo box list column (registers with its combo box, renders nothing).
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

public class DxListEditorColumn : ComponentBase, IDisposable
{
    private string _signature;

    [CascadingParameter] private ChildRegistry<DxListEditorColumn> Registry { get; set; }

    [Parameter] public string FieldName { get; set; }
    [Parameter] public string Caption { get; set; }
    [Parameter] public string Width { get; set; }

    protected override void OnInitialized() => Registry?.Add(this);

    protected override void OnParametersSet() => Registry?.Update(ref _signature, $"{FieldName}|{Caption}|{Width}");

    public void Dispose() => Registry?.Remove(this);
}
