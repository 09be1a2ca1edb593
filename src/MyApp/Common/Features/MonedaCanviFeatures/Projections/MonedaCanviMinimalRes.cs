namespace MyApp.Application.Features.MonedaCanviFeatures.Projections
{
    /// <summary>
    /// The company's exchange rate for a currency: one unit of it in the company's currency.
    /// </summary>
    public record MonedaCanviMinimalRes(string CodiMoneda, decimal Canvi);
}
