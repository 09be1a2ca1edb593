/*
 * Declares every server call the purchase note form makes. The form depends only on this
 * interface, and AlbaraCompraFormFacade provides it over HTTP.
 */
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Responses;
using MyApp.Application.Features.CreditorFeatures.Projections;
using MyApp.Application.Features.FormaPagoFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Features.ModalitatIvaFeatures.Projections;
using MyApp.Application.Features.MonedaCanviFeatures.Projections;
using MyApp.Application.Features.MonedaFeatures.Projections;
using MyApp.Application.Features.ProveidorFeatures.Projections;
using MyApp.Common.Data.Projections;
using MyApp.Common.Enums;
using MyApp.Common.Wrapper;

namespace MyApp.AlbaransCompra.StdFormPlugin.Facades
{
    /// <summary>
    /// The server calls of the purchase note form. A note that is not found comes back as null.
    /// </summary>
    public interface IAlbaraCompraFormFacade
    {
        Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id);
        Task<List<MagatzemMinimalRes>> MagatzemCmbDataAsync();
        Task<IEnumerable<ProveidorAlbaraCompraMinimalRes>> ProveidorCmbDataAsync();
        Task<List<MonedaMinimalRes>> MonedaCmbDataAsync();
        Task<List<FormaPagoMinimalRes>> FormaPagoCmbDataAsync();
        Task<IEnumerable<CreditorMinimalRes>> CreditorCmbDataAsync();
        Task<List<PortTypeWrapper>> PortEnumCmbDataAsync();
        Task<List<ModalitatIvaMinimalRes>> ModalitatIvaCmbDataAsync();
        /// <summary>
        /// Each Init call returns a model ready for the form. For a new note, the exercise and
        /// series are the only inputs; modify and clone both start from an existing note's Id.
        /// </summary>
        Task<AlbaraCompraModel> InitAltaModelAsync(int codiExercici, string codiSerie);
        Task<AlbaraCompraModel> InitModificarModelAsync(Guid id);
        Task<AlbaraCompraModel> InitClonarModelAsync(Guid id);
        /// <summary>
        /// Only creation returns a richer result. Update, delete and invoicing return
        /// Result&lt;int&gt;, and all four take the whole header model.
        /// </summary>
        Task<Result<AltaAlbaraCompraRes>> AltaModelAsync(AlbaraCompraModel model);
        Task<Result<int>> ModificarModelAsync(AlbaraCompraModel model);
        Task<Result<int>> EliminarModelAsync(AlbaraCompraModel model);
        /// <summary>
        /// The invoice date and the accounting date are separate inputs and are sent separately.
        /// </summary>
        Task<Result<int>> FacturarModelAsync(AlbaraCompraModel model, DateTime dataFacturacio, DateTime dataComptable);
        Task<MonedaCanviMinimalRes> GetCanviDivisaSegonsEmpresaAsync(string codiMoneda);
        /// <summary>
        /// Takes KeyDoc rather than the Guid Id that the other note calls use.
        /// </summary>
        Task<DocumentImportsReq> GetImportsCapcaleraAsync(int keyDoc);
    }
}
