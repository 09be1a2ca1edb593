namespace MyApp.Application.Features.TipusIvaFeatures.Projections
{
    /// <summary>
    /// A VAT type. PercentIva and PercentRecarrec are fractions (0.21 is 21 %).
    /// </summary>
    public record TipusIvaMinimalRes(string CodiTipusIva, string NomIva, decimal PercentIva, decimal PercentRecarrec);
}
