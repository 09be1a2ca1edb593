// Stands in for the application's API server: builds the minimal API with the routes the facades call.
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.Application.Features.MonedaCanviFeatures.Projections;
using MyApp.Common.Wrapper;

namespace MyApp.Api;

public static class ApiServer
{
    /// <summary>
    /// Builds the app with all routes and a fresh store loaded from seed.json. After StartAsync,
    /// app.Urls holds the bound address (also with port 0).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var seed = Seed.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
        var store = new AlbaransStore(seed.Albarans, seed.Linies);

        // Lookup lists (never change)
        app.MapGet("api/magatzems", () => seed.Magatzems);
        app.MapGet("api/proveidors", () => seed.Proveidors);
        app.MapGet("api/monedes", () => seed.Monedes);
        app.MapGet("api/formespago", () => seed.FormesPago);
        app.MapGet("api/creditors", () => seed.Creditors);
        app.MapGet("api/ports", () => seed.Ports);
        app.MapGet("api/modalitatsiva", () => seed.ModalitatsIva);
        app.MapGet("api/articles", () => seed.Articles);
        app.MapGet("api/articles/{codiArticle}/serieslots",
            (string codiArticle) => seed.SeriesLots.Where(s => s.CodiArticle == codiArticle).ToList());
        app.MapGet("api/tipusiva", () => seed.TipusIva);
        app.MapGet("api/monedes/{codiMoneda}/canvi", (string codiMoneda) =>
            seed.Canvis.TryGetValue(codiMoneda, out var canvi) ? new MonedaCanviMinimalRes(codiMoneda, canvi) : null);

        // Notes
        app.MapGet("api/albaranscompra/{id:guid}/existeix", (Guid id) => store.Existeix(id));
        app.MapGet("api/albaranscompra/nou", (int exercici, string serie) => AlbaransStore.Nou(exercici, serie));
        app.MapGet("api/albaranscompra/{id:guid}", (Guid id) => store.Get(id));
        app.MapGet("api/albaranscompra/{id:guid}/clon", (Guid id) => store.Clon(id));
        app.MapPost("api/albaranscompra", (Albara albara) =>
            Result<AltaRes>.SuccessAsync(new AltaRes(store.Crear(albara)), "Albarà creat"));
        app.MapPut("api/albaranscompra", (Albara albara) => Resposta(store.Modificar(albara), "Albarà modificat"));
        app.MapDelete("api/albaranscompra/{id:guid}", (Guid id) => Resposta(store.Eliminar(id), "Albarà eliminat"));
        app.MapPost("api/albaranscompra/{id:guid}/facturar", (Guid id, DateTime dataFacturacio, DateTime dataComptable) =>
            Resposta(store.Facturar(id, dataFacturacio, dataComptable), "Albarà facturat"));
        app.MapGet("api/albaranscompra/imports/{keyDoc:int}", (int keyDoc) => store.Imports(keyDoc));

        // Lines
        app.MapGet("api/albaranscompra/{keyDoc:int}/linies", (int keyDoc) => store.Linies(keyDoc));
        app.MapGet("api/albaranscompra/{keyDoc:int}/linies/nova", (int keyDoc) => AlbaransStore.NovaLinia(keyDoc));
        app.MapGet("api/albaranscompra/{keyDoc:int}/linies/{linia:int}", (int keyDoc, int linia) => store.GetLinia(keyDoc, linia));
        app.MapGet("api/albaranscompra/{keyDoc:int}/linies/{linia:int}/clon", (int keyDoc, int linia) => store.ClonLinia(keyDoc, linia));
        app.MapPost("api/albaranscompra/{keyDoc:int}/linies", async (int keyDoc, AlbaraLinia linia) =>
        {
            var (error, numero) = store.AfegirLinia(keyDoc, linia);
            return error is null
                ? await Result<AlbaraCompraArticlePkeysReq>.SuccessAsync(new() { KeyDoc = keyDoc, Linia = numero }, "Línia creada")
                : await Result<AlbaraCompraArticlePkeysReq>.FailAsync(null, error);
        });
        app.MapPut("api/albaranscompra/{keyDoc:int}/linies/{linia:int}", (int keyDoc, int linia, AlbaraLinia body) =>
            Resposta(store.ModificarLinia(keyDoc, linia, body), "Línia modificada"));
        app.MapDelete("api/albaranscompra/{keyDoc:int}/linies/{linia:int}", (int keyDoc, int linia) =>
            Resposta(store.EliminarLinia(keyDoc, linia), "Línia eliminada"));

        return app;
    }

    /// <summary>Data 1 and the message when there is no error; otherwise Data 0 and the error.</summary>
    private static Task<Result<int>> Resposta(string error, string missatge)
        => error is null ? Result<int>.SuccessAsync(1, missatge) : Result<int>.FailAsync(0, error);
}
