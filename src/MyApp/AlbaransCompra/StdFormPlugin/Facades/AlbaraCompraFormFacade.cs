/*
 * Sends the purchase note header calls to the server's REST API as JSON. These calls cover the
 * form's combo data, a model for a new, existing or cloned note, save, update, delete and
 * invoicing. They also fetch the company exchange rate for a currency and the note's totals. GET
 * calls throw HttpRequestException on a non-success status through GetFromJsonAsync. Write calls
 * go through ReadResultAsync, which checks the status the same way before unwrapping the Result
 * body. Routes identify notes by Id, except the totals call, which takes KeyDoc.
 */
using System.Net.Http.Json;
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
    /// IAlbaraCompraFormFacade over HTTP. The HttpClient's base address is the API server's,
    /// taken from the host's settings at registration.
    /// </summary>
    public class AlbaraCompraFormFacade : IAlbaraCompraFormFacade
    {
        private const string Url = "api/albaranscompra";
        private readonly HttpClient _httpClient;

        public AlbaraCompraFormFacade(HttpClient httpClient)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException("HttpClient not injected");
        }

        /// <summary>
        /// The server's bool for this Id is returned as it comes; a non-success status throws
        /// rather than giving false.
        /// </summary>
        public async Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id)
            => await _httpClient.GetFromJsonAsync<bool>($"{Url}/{id}/existeix");

        public async Task<List<MagatzemMinimalRes>> MagatzemCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<MagatzemMinimalRes>>("api/magatzems");

        /// <summary>
        /// The response is deserialized into a List, which the IEnumerable return type hides;
        /// CreditorCmbDataAsync does the same.
        /// </summary>
        public async Task<IEnumerable<ProveidorAlbaraCompraMinimalRes>> ProveidorCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<ProveidorAlbaraCompraMinimalRes>>("api/proveidors");

        public async Task<List<MonedaMinimalRes>> MonedaCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<MonedaMinimalRes>>("api/monedes");

        public async Task<List<FormaPagoMinimalRes>> FormaPagoCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<FormaPagoMinimalRes>>("api/formespago");

        public async Task<IEnumerable<CreditorMinimalRes>> CreditorCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<CreditorMinimalRes>>("api/creditors");

        public async Task<List<PortTypeWrapper>> PortEnumCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<PortTypeWrapper>>("api/ports");

        public async Task<List<ModalitatIvaMinimalRes>> ModalitatIvaCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<ModalitatIvaMinimalRes>>("api/modalitatsiva");

        /// <summary>
        /// A null series is sent as an empty value, and the series is escaped. So codiExercici 5
        /// and codiSerie "A B" request api/albaranscompra/nou?exercici=5&amp;serie=A%20B.
        /// </summary>
        public async Task<AlbaraCompraModel> InitAltaModelAsync(int codiExercici, string codiSerie)
            => await _httpClient.GetFromJsonAsync<AlbaraCompraModel>($"{Url}/nou?exercici={codiExercici}&serie={Uri.EscapeDataString(codiSerie ?? "")}");

        public async Task<AlbaraCompraModel> InitModificarModelAsync(Guid id)
            => await _httpClient.GetFromJsonAsync<AlbaraCompraModel>($"{Url}/{id}");

        public async Task<AlbaraCompraModel> InitClonarModelAsync(Guid id)
            => await _httpClient.GetFromJsonAsync<AlbaraCompraModel>($"{Url}/{id}/clon");

        public async Task<Result<AltaAlbaraCompraRes>> AltaModelAsync(AlbaraCompraModel model)
            => await ReadResultAsync<AltaAlbaraCompraRes>(await _httpClient.PostAsJsonAsync(Url, model));

        /// <summary>
        /// Puts to the collection route with no Id in the URL, so the server knows which note it is
        /// only from the body.
        /// </summary>
        public async Task<Result<int>> ModificarModelAsync(AlbaraCompraModel model)
            => await ReadResultAsync<int>(await _httpClient.PutAsJsonAsync(Url, model));

        public async Task<Result<int>> EliminarModelAsync(AlbaraCompraModel model)
            => await ReadResultAsync<int>(await _httpClient.DeleteAsync($"{Url}/{model.Id}"));

        /// <summary>
        /// Posts with no body. Both dates are sent as escaped round-trip ("o") strings, so their
        /// colons and any time zone offset survive in the query.
        /// </summary>
        public async Task<Result<int>> FacturarModelAsync(AlbaraCompraModel model, DateTime dataFacturacio, DateTime dataComptable)
            => await ReadResultAsync<int>(await _httpClient.PostAsync(
                $"{Url}/{model.Id}/facturar?dataFacturacio={Uri.EscapeDataString(dataFacturacio.ToString("o"))}&dataComptable={Uri.EscapeDataString(dataComptable.ToString("o"))}", null));

        public async Task<MonedaCanviMinimalRes> GetCanviDivisaSegonsEmpresaAsync(string codiMoneda)
            => await _httpClient.GetFromJsonAsync<MonedaCanviMinimalRes>($"api/monedes/{Uri.EscapeDataString(codiMoneda)}/canvi");

        /// <summary>
        /// Keyed by KeyDoc rather than Id, unlike the other note routes.
        /// </summary>
        public async Task<DocumentImportsReq> GetImportsCapcaleraAsync(int keyDoc)
            => await _httpClient.GetFromJsonAsync<DocumentImportsReq>($"{Url}/imports/{keyDoc}");

        /// <summary>
        /// Throws HttpRequestException on a non-success status before reading. Otherwise it returns
        /// the body as Result&lt;T&gt;, or null for a JSON null body.
        /// </summary>
        private static async Task<Result<T>> ReadResultAsync<T>(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<Result<T>>();
        }
    }
}
