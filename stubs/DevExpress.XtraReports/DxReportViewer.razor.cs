// Stands in for the DevExpress reporting engine (XtraReports) and its Blazor viewer: reads the report's rows for the markup.
using System.Collections;
using System.Reflection;
using DevExpress.XtraReports.UI;
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor.Reporting;

public partial class DxReportViewer
{
    [Parameter] public XtraReport Report { get; set; }

    private List<object> GetRows() => Report.DataSource switch
    {
        null => new(),
        IDictionary<string, object> single => new() { single },
        string text => new() { text },
        IEnumerable rows => rows.Cast<object>().Where(r => r is not null).ToList(),
        var single => new() { single }
    };

    // Column names in order of first appearance: dictionary keys, else public properties.
    private static List<string> GetColumns(List<object> rows) => rows
        .SelectMany(r => r is IDictionary<string, object> d ? d.Keys : GetProperties(r).Select(p => p.Name))
        .Distinct()
        .ToList();

    private static object GetValue(object row, string column)
    {
        if (row is IDictionary<string, object> d)
            return d.TryGetValue(column, out var value) ? value : null;
        return GetProperties(row).FirstOrDefault(p => p.Name == column)?.GetValue(row);
    }

    private static IEnumerable<PropertyInfo> GetProperties(object row) => row.GetType()
        .GetProperties(BindingFlags.Public | BindingFlags.Instance)
        .Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
}
