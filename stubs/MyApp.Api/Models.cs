// Stands in for the application's API server: the note and the line it stores and the grid row it answers.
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
/// A purchase delivery note (header). ImportTotal is in the company's currency.
/// </summary>
public class Albara
{
    public Guid Id { get; set; }
    public int KeyDoc { get; set; }
    public int CodiAlbara { get; set; }
    public int CodiExercici { get; set; }
    public string CodiSerie { get; set; }
    public EstatsDocumentEnum Estat { get; set; }
    public string Referencia { get; set; }
    public DateTime Data { get; set; }
    public MagatzemMinimalRes Magatzem { get; set; }
    // Answered for the client's convenience; a codiMagatzem sent by the client is ignored.
    public string CodiMagatzem => Magatzem?.CodiMagatzem;
    public ProveidorAlbaraCompraMinimalRes Proveidor { get; set; }
    public MonedaMinimalRes Moneda { get; set; }
    public decimal CanviDivisa { get; set; }
    public decimal DescompteEspecial { get; set; }
    public decimal DescompteProntoPago { get; set; }
    public decimal RetencioIrpf { get; set; }
    public decimal ImportTotal { get; set; }
    public FormaPagoMinimalRes FormaPago { get; set; }
    public CreditorMinimalRes Creditor { get; set; }
    public int Bultos { get; set; }
    public ModalitatIvaMinimalRes ModalitatIva { get; set; }
    public PortTypeWrapper Ports { get; set; }
    public decimal ImportPorts { get; set; }
    public string Notes { get; set; }
    [JsonIgnore] public DateTime? DataFacturacio { get; set; }
    [JsonIgnore] public DateTime? DataComptable { get; set; }

    public Albara Copy() => (Albara)MemberwiseClone();
}

/// <summary>
/// A line of a note. The percentages are fractions (0.21 is 21 %).
/// </summary>
public class AlbaraLinia
{
    public int KeyDoc { get; set; }
    public int Linia { get; set; }
    public ArticleAlbaraCompraMinimalRes Article { get; set; }
    public string CodiUnitatArticle { get; set; }
    public string Descripcio { get; set; }
    public SerieLotMinimalRes SerieLot { get; set; }
    public decimal Quantitat1 { get; set; }
    public decimal Quantitat2 { get; set; }
    public decimal PreuAmbDivisa { get; set; }
    public decimal DescompteUnit { get; set; }
    public decimal PercentDescompte1 { get; set; }
    public decimal PercentDescompte2 { get; set; }
    public TipusIvaMinimalRes TipusIva { get; set; }
    public decimal PercentIva { get; set; }
    public decimal PercentRecarrec { get; set; }
    public string Observacio { get; set; }

    /// <summary>The line amount, in the note's currency.</summary>
    public decimal Import()
        => Quantitat2 * (PreuAmbDivisa - DescompteUnit) * (1 - PercentDescompte1) * (1 - PercentDescompte2);

    public AlbaraLinia Copy() => (AlbaraLinia)MemberwiseClone();
}

/// <summary>A row of the lines grid.</summary>
public record AlbaraLiniaRow(int KeyDoc, int Linia, string CodiArticle, string Descripcio, string CodiUnitatArticle,
    decimal Quantitat2, decimal PreuDivisa, decimal ImportLiniaDivisa);

/// <summary>Answer of a created note.</summary>
public record AltaRes(Guid Id);
