using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.SerieLotFeatures.Projections;
using MyApp.Application.Features.TipusIvaFeatures.Projections;
using MyApp.Common.Wrapper;

namespace MyApp.AlbaransCompra.StdFormPlugin.Facades
{
    /// <summary>
    /// The server calls of a note's lines: the articles grid, the line popup and the printed note.
    /// A line that is not found comes back as null.
    /// </summary>
    public interface IAlbaraCompraArticleFacade
    {
        Task<List<AlbaraCompraArticleGridModel>> GetLiniesAsync(int keyDoc);
        Task<List<ArticleAlbaraCompraMinimalRes>> ArticleCmbDataAsync();
        Task<List<SerieLotMinimalRes>> SerieLotCmbDataAsync(string codiArticle);
        Task<List<TipusIvaMinimalRes>> TipusIvaCmbDataAsync();
        Task<AlbaraCompraArticleModel> InitAltaModelAsync(int keyDoc);
        Task<AlbaraCompraArticleModel> InitModificarModelAsync(AlbaraCompraArticlePkeysReq pkeys);
        Task<AlbaraCompraArticleModel> InitClonarModelAsync(AlbaraCompraArticlePkeysReq pkeys);
        Task<Result<AlbaraCompraArticlePkeysReq>> AltaModelAsync(AlbaraCompraArticleModel model);
        Task<Result<int>> ModificarModelAsync(AlbaraCompraArticleModel model);
        Task<Result<int>> EliminarModelAsync(AlbaraCompraArticlePkeysReq pkeys);
    }
}
