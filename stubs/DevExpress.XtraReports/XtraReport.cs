// Stands in for the DevExpress reporting engine (XtraReports) and its Blazor viewer: a report that only holds what the project puts into it.
namespace DevExpress.XtraReports.UI;

public class XtraReport
{
    public string DisplayName { get; set; }

    public List<Parameter> Parameters { get; } = new();

    /// <summary>The report's rows: an enumerable of dictionaries or plain objects (a single object is one row).</summary>
    public object DataSource { get; set; }
}
