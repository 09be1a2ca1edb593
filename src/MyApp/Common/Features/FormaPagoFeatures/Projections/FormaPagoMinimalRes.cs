/*
 * Lookup item, code and name, that fills the note form's FormaPago combo.
 */
namespace MyApp.Application.Features.FormaPagoFeatures.Projections
{
    public record FormaPagoMinimalRes(string CodiFormaPago, string NomFormaPago);
}
