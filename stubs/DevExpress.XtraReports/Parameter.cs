// Stands in for the DevExpress reporting engine (XtraReports) and its Blazor viewer: a named report parameter.
namespace DevExpress.XtraReports.UI;

public class Parameter
{
    public string Name { get; set; }

    public string Description { get; set; }

    public object Value { get; set; }
}
