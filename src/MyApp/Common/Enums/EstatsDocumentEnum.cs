namespace MyApp.Common.Enums
{
    /// <summary>
    /// States of a document. A note starts Pendent and becomes LiquidatTancat once invoiced.
    /// </summary>
    public enum EstatsDocumentEnum
    {
        Pendent = 2,
        LiquidatTancat = 3
    }
}
