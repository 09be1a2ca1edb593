using MyApp.Application.Features.TipusIvaFeatures.Projections;

namespace MyApp.Application.Features.ArticleFeatures.Projections
{
    /// <summary>
    /// An article as a purchase line takes it: unit, purchase price, default VAT type and whether
    /// it is kept by series or lot.
    /// </summary>
    public record ArticleAlbaraCompraMinimalRes(
        string CodiArticle,
        string NomArticle,
        string CodiUnitatArticle,
        decimal Preu,
        TipusIvaMinimalRes TipusIva,
        bool ControlaSerieLot);
}
