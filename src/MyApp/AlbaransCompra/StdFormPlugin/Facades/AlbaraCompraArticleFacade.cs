/*
 * Sends the purchase note line calls to the server's REST API as JSON over the injected
 * HttpClient. These calls cover the line popup's combo lists, the lines of one note, a model for a
 * new, existing or cloned line, and save, update and delete. Reads throw on a non-success status
 * through GetFromJsonAsync. Writes go through ReadResultAsync, which checks the status the same
 * way before unwrapping the Result.
 */
using System.Net.Http.Json;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.SerieLotFeatures.Projections;
using MyApp.Application.Features.TipusIvaFeatures.Projections;
using MyApp.Common.Wrapper;

namespace MyApp.AlbaransCompra.StdFormPlugin.Facades
{
    /// <summary>
    /// IAlbaraCompraArticleFacade over HTTP, against the same API server as the form's facade.
    /// </summary>
    public class AlbaraCompraArticleFacade : IAlbaraCompraArticleFacade
    {
        /// <summary>
        /// Line routes sit under a note's KeyDoc, as in api/albaranscompra/{keyDoc}/linies/{linia};
        /// the lookup calls use their own api paths.
        /// </summary>
        private const string Url = "api/albaranscompra";
        private readonly HttpClient _httpClient;

        public AlbaraCompraArticleFacade(HttpClient httpClient)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException("HttpClient not injected");
        }

        public async Task<List<AlbaraCompraArticleGridModel>> GetLiniesAsync(int keyDoc)
            => await _httpClient.GetFromJsonAsync<List<AlbaraCompraArticleGridModel>>($"{Url}/{keyDoc}/linies");

        public async Task<List<ArticleAlbaraCompraMinimalRes>> ArticleCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<ArticleAlbaraCompraMinimalRes>>("api/articles");

        /// <summary>
        /// The article code is escaped into the path. A null code makes Uri.EscapeDataString throw
        /// ArgumentNullException before any request is sent.
        /// </summary>
        public async Task<List<SerieLotMinimalRes>> SerieLotCmbDataAsync(string codiArticle)
            => await _httpClient.GetFromJsonAsync<List<SerieLotMinimalRes>>($"api/articles/{Uri.EscapeDataString(codiArticle)}/serieslots");

        public async Task<List<TipusIvaMinimalRes>> TipusIvaCmbDataAsync()
            => await _httpClient.GetFromJsonAsync<List<TipusIvaMinimalRes>>("api/tipusiva");

        public async Task<AlbaraCompraArticleModel> InitAltaModelAsync(int keyDoc)
            => await _httpClient.GetFromJsonAsync<AlbaraCompraArticleModel>($"{Url}/{keyDoc}/linies/nova");

        public async Task<AlbaraCompraArticleModel> InitModificarModelAsync(AlbaraCompraArticlePkeysReq pkeys)
            => await _httpClient.GetFromJsonAsync<AlbaraCompraArticleModel>($"{Url}/{pkeys.KeyDoc}/linies/{pkeys.Linia}");

        public async Task<AlbaraCompraArticleModel> InitClonarModelAsync(AlbaraCompraArticlePkeysReq pkeys)
            => await _httpClient.GetFromJsonAsync<AlbaraCompraArticleModel>($"{Url}/{pkeys.KeyDoc}/linies/{pkeys.Linia}/clon");

        /// <summary>
        /// Posts to the lines route of the note named by model.KeyDoc; the new line's KeyDoc and
        /// Linia come back inside the Result.
        /// </summary>
        public async Task<Result<AlbaraCompraArticlePkeysReq>> AltaModelAsync(AlbaraCompraArticleModel model)
            => await ReadResultAsync<AlbaraCompraArticlePkeysReq>(await _httpClient.PostAsJsonAsync($"{Url}/{model.KeyDoc}/linies", model));

        public async Task<Result<int>> ModificarModelAsync(AlbaraCompraArticleModel model)
            => await ReadResultAsync<int>(await _httpClient.PutAsJsonAsync($"{Url}/{model.KeyDoc}/linies/{model.Linia}", model));

        public async Task<Result<int>> EliminarModelAsync(AlbaraCompraArticlePkeysReq pkeys)
            => await ReadResultAsync<int>(await _httpClient.DeleteAsync($"{Url}/{pkeys.KeyDoc}/linies/{pkeys.Linia}"));

        /// <summary>
        /// A non-success status throws HttpRequestException before the body is read. Otherwise the
        /// body is read as Result&lt;T&gt;, and a JSON null body gives null.
        /// </summary>
        private static async Task<Result<T>> ReadResultAsync<T>(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<Result<T>>();
        }
    }
}
