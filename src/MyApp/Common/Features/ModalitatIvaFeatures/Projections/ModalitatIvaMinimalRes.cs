/*
 * Lookup item, code and description, that fills the note form's ModalitatIva combo.
 */
namespace MyApp.Application.Features.ModalitatIvaFeatures.Projections
{
    public record ModalitatIvaMinimalRes(string CodiModalitatIva, string Descripcio);
}
