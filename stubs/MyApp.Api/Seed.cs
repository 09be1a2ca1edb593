// Stands in for the application's API server: the data it starts with, read from seed.json.
using System.Text.Json;
using System.Text.Json.Serialization;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.CreditorFeatures.Projections;
using MyApp.Application.Features.FormaPagoFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Features.ModalitatIvaFeatures.Projections;
using MyApp.Application.Features.MonedaFeatures.Projections;
using MyApp.Application.Features.ProveidorFeatures.Projections;
using MyApp.Application.Features.SerieLotFeatures.Projections;
using MyApp.Application.Features.TipusIvaFeatures.Projections;
using MyApp.Common.Enums;

namespace MyApp.Api;

/// <summary>
/// The seed file. Nested objects are written there by their code only and are replaced on load by
/// the items of the lists, so a note's supplier equals the item that api/proveidors answers.
/// </summary>
public class Seed
{
    public List<MagatzemMinimalRes> Magatzems { get; set; } = [];
    public List<MonedaMinimalRes> Monedes { get; set; } = [];
    /// <summary>The company's exchange rate of each currency.</summary>
    public Dictionary<string, decimal> Canvis { get; set; } = [];
    public List<FormaPagoMinimalRes> FormesPago { get; set; } = [];
    public List<CreditorMinimalRes> Creditors { get; set; } = [];
    public List<ModalitatIvaMinimalRes> ModalitatsIva { get; set; } = [];
    public List<PortTypeWrapper> Ports { get; set; } = [];
    public List<TipusIvaMinimalRes> TipusIva { get; set; } = [];
    public List<ProveidorAlbaraCompraMinimalRes> Proveidors { get; set; } = [];
    public List<ArticleAlbaraCompraMinimalRes> Articles { get; set; } = [];
    public List<SerieLotMinimalRes> SeriesLots { get; set; } = [];
    public List<Albara> Albarans { get; set; } = [];
    public List<AlbaraLinia> Linies { get; set; } = [];

    public static Seed Load(string path)
    {
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };
        var s = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), options);

        s.Proveidors = s.Proveidors.Select(p => p with
        {
            Moneda = Find(s.Monedes, p.Moneda, x => x.CodiMoneda),
            FormaPago = Find(s.FormesPago, p.FormaPago, x => x.CodiFormaPago),
            Creditor = Find(s.Creditors, p.Creditor, x => x.CodiCreditor),
            Ports = Find(s.Ports, p.Ports, x => x.Value),
            ModalitatIva = Find(s.ModalitatsIva, p.ModalitatIva, x => x.CodiModalitatIva)
        }).ToList();
        s.Articles = s.Articles.Select(a => a with { TipusIva = Find(s.TipusIva, a.TipusIva, x => x.CodiTipusIva) }).ToList();

        foreach (var a in s.Albarans)
        {
            a.Magatzem = Find(s.Magatzems, a.Magatzem, x => x.CodiMagatzem);
            a.Proveidor = Find(s.Proveidors, a.Proveidor, x => x.CodiProveidor);
            a.Moneda = Find(s.Monedes, a.Moneda, x => x.CodiMoneda);
            a.FormaPago = Find(s.FormesPago, a.FormaPago, x => x.CodiFormaPago);
            a.Creditor = Find(s.Creditors, a.Creditor, x => x.CodiCreditor);
            a.ModalitatIva = Find(s.ModalitatsIva, a.ModalitatIva, x => x.CodiModalitatIva);
            a.Ports = Find(s.Ports, a.Ports, x => x.Value);
        }
        foreach (var l in s.Linies)
        {
            l.Article = Find(s.Articles, l.Article, x => x.CodiArticle);
            l.SerieLot = Find(s.SeriesLots, l.SerieLot, x => x.CodiSerieLot);
            l.TipusIva = Find(s.TipusIva, l.TipusIva, x => x.CodiTipusIva);
        }
        return s;
    }

    private static T Find<T>(List<T> llista, T item, Func<T, object> codi) where T : class
        => item is null ? null : llista.First(x => Equals(codi(x), codi(item)));
}
