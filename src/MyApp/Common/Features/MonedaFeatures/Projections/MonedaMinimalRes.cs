namespace MyApp.Application.Features.MonedaFeatures.Projections
{
    /// <summary>
    /// DecimalPreu and DecimalImport are the decimals that prices and amounts show in this currency.
    /// </summary>
    public record MonedaMinimalRes(string CodiMoneda, string NomMoneda, int DecimalPreu, int DecimalImport);
}
