/*
 * Warehouse lookup item; its CodiMagatzem backs AlbaraCompraModel.CodiMagatzem.
 */
namespace MyApp.Application.Features.MagatzemFeatures.Projections
{
    public record MagatzemMinimalRes(string CodiMagatzem, string NomMagatzem);
}
