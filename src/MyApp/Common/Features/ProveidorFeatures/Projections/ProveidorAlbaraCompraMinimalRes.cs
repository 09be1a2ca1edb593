using MyApp.Application.Features.CreditorFeatures.Projections;
using MyApp.Application.Features.FormaPagoFeatures.Projections;
using MyApp.Application.Features.ModalitatIvaFeatures.Projections;
using MyApp.Application.Features.MonedaFeatures.Projections;
using MyApp.Common.Enums;

namespace MyApp.Application.Features.ProveidorFeatures.Projections
{
    /// <summary>
    /// A supplier with the defaults that a purchase note copies when the supplier is chosen.
    /// </summary>
    public record ProveidorAlbaraCompraMinimalRes(
        string CodiProveidor,
        string NomFiscal,
        MonedaMinimalRes Moneda,
        FormaPagoMinimalRes FormaPago,
        CreditorMinimalRes Creditor,
        PortTypeWrapper Ports,
        ModalitatIvaMinimalRes ModalitatIva);
}
