// Stands in for the DevExpress Blazor component library: internal helpers (field access, formatting,
// child registration, EditContext notification) shared by the components.
using System.Collections;
using System.Globalization;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components.Forms;

namespace DevExpress.Blazor;

/// <summary>Reads a named field of a data item and formats values with .NET format strings.</summary>
internal static class Fmt
{
    public static object GetValue(object item, string fieldName)
    {
        if (item is null || string.IsNullOrEmpty(fieldName))
            return null;
        if (item is IDictionary<string, object> dictionary)
            return dictionary.TryGetValue(fieldName, out var value) ? value : null;
        if (item is IDictionary legacy)
            return legacy.Contains(fieldName) ? legacy[fieldName] : null;
        return item.GetType().GetProperty(fieldName)?.GetValue(item);
    }

    /// <summary>Formats with a format like "n2" or a composite one like "{0:N2}"; a format that does not
    /// fit the value falls back to the plain value.</summary>
    public static string Format(object value, string format)
    {
        if (value is null)
            return "";
        var culture = CultureInfo.CurrentCulture;
        try
        {
            if (!string.IsNullOrEmpty(format) && format.Contains('{'))
                return string.Format(culture, format, value);
            if (!string.IsNullOrEmpty(format) && value is IFormattable formattable)
                return formattable.ToString(format, culture);
        }
        catch (FormatException)
        {
        }
        return Convert.ToString(value, culture);
    }

    /// <summary>Parses text into T (or its underlying type when nullable): current culture, then invariant.</summary>
    public static bool TryParse<T>(string text, out T result)
    {
        result = default;
        var nullable = Nullable.GetUnderlyingType(typeof(T));
        if (string.IsNullOrWhiteSpace(text))
            return nullable is not null;
        foreach (var culture in new[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture })
        {
            try
            {
                result = (T)Convert.ChangeType(text.Trim(), nullable ?? typeof(T), culture);
                return true;
            }
            catch (Exception e) when (e is FormatException or OverflowException or InvalidCastException)
            {
            }
        }
        return false;
    }
}

/// <summary>Children (columns, tab pages, summary items) register here through a cascading value; the
/// owner re-renders once after a render in which the registrations changed.</summary>
internal sealed class ChildRegistry<T> where T : class
{
    private readonly List<T> _items = new();
    private bool _changed;

    public IReadOnlyList<T> Items => _items;

    public int IndexOf(T item) => _items.IndexOf(item);

    public void Add(T item)
    {
        _items.Add(item);
        _changed = true;
    }

    public void Remove(T item) => _changed |= _items.Remove(item);

    /// <summary>Marks a change when what the owner shows of a child (its signature) differs from last time.</summary>
    public void Update(ref string signature, string current)
    {
        if (signature == current)
            return;
        signature = current;
        _changed = true;
    }

    public bool TakeChanged()
    {
        var changed = _changed;
        _changed = false;
        return changed;
    }
}

/// <summary>What every editor does with the cascading EditContext.</summary>
internal static class Editors
{
    public static string InvalidClass<T>(EditContext editContext, Expression<Func<T>> expression) =>
        editContext is not null && expression is not null
            && editContext.GetValidationMessages(FieldIdentifier.Create(expression)).Any()
            ? " dxbl-invalid" : "";

    public static void NotifyChanged<T>(EditContext editContext, Expression<Func<T>> expression)
    {
        if (editContext is not null && expression is not null)
            editContext.NotifyFieldChanged(FieldIdentifier.Create(expression));
    }

    public static object Attribute(IReadOnlyDictionary<string, object> attributes, string name) =>
        attributes?.FirstOrDefault(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
}
