namespace MyApp.Common.Enums
{
    /// <summary>
    /// Carriage terms: paid by the supplier or owed by the buyer.
    /// </summary>
    public enum PortType
    {
        Pagats,
        Deguts
    }

    /// <summary>
    /// A carriage type with the text that the combo shows.
    /// </summary>
    public record PortTypeWrapper(PortType Value, string DisplayText);
}
