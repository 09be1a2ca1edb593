namespace MyApp.Common.Enums
{
    /// <summary>
    /// Default prints the lines without prices; Valorat adds prices and amounts.
    /// </summary>
    public enum TipusImpresioEnum
    {
        Default,
        Valorat
    }
}
