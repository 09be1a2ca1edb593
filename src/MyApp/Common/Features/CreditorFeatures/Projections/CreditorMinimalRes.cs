/*
 * Lookup item, code and fiscal name, that fills the note form's Creditor combo.
 */
namespace MyApp.Application.Features.CreditorFeatures.Projections
{
    public record CreditorMinimalRes(string CodiCreditor, string NomFiscal);
}
