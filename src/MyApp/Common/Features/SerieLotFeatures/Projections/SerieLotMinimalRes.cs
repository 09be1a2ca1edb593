/*
 * Lot choice for a line: the lot code plus the code of its article.
 */
namespace MyApp.Application.Features.SerieLotFeatures.Projections
{
    public record SerieLotMinimalRes(string CodiSerieLot, string CodiArticle);
}
