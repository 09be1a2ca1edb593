// Stands in for the application's API server: the stored notes and lines, behind one lock, and the totals rules.
using MyApp.Common.Data.Projections;
using MyApp.Common.Enums;

namespace MyApp.Api;

/// <summary>
/// The notes and their lines. Every method takes the lock and answers copies, never the stored
/// objects. The methods that change data answer null when done, or the reason why not.
/// </summary>
public class AlbaransStore
{
    public const string NoExisteix = "L'albarà no existeix";
    public const string Tancat = "L'albarà està liquidat/tancat";
    public const string SenseLinies = "L'albarà no té línies";
    public const string LiniaNoExisteix = "La línia no existeix";
    public const string SenseArticle = "La línia no té article";

    private readonly Lock _lock = new();
    private readonly List<Albara> _albarans;
    private readonly List<AlbaraLinia> _linies;

    public AlbaransStore(List<Albara> albarans, List<AlbaraLinia> linies)
    {
        _albarans = albarans;
        _linies = linies;
        foreach (var a in _albarans)
            Recalcula(a);
    }

    #region Albarans
    public bool Existeix(Guid id)
    {
        lock (_lock) return Buscar(id) is not null;
    }

    public static Albara Nou(int exercici, string serie) => new()
    {
        CodiExercici = exercici,
        CodiSerie = serie,
        Data = DateTime.Today,
        Estat = EstatsDocumentEnum.Pendent,
        CanviDivisa = 1
    };

    public Albara Get(Guid id)
    {
        lock (_lock) return Buscar(id)?.Copy();
    }

    /// <summary>A new note with the stored note's header, without its lines.</summary>
    public Albara Clon(Guid id)
    {
        var clon = Get(id);
        if (clon is null)
            return null;
        clon.Id = Guid.Empty;
        clon.KeyDoc = 0;
        clon.CodiAlbara = 0;
        clon.Estat = EstatsDocumentEnum.Pendent;
        clon.Data = DateTime.Today;
        clon.ImportTotal = 0;
        clon.DataFacturacio = null;
        clon.DataComptable = null;
        return clon;
    }

    public Guid Crear(Albara albara)
    {
        lock (_lock)
        {
            albara.Id = Guid.NewGuid();
            albara.KeyDoc = _albarans.Select(a => a.KeyDoc).DefaultIfEmpty(0).Max() + 1;
            albara.CodiAlbara = _albarans
                .Where(a => a.CodiExercici == albara.CodiExercici && a.CodiSerie == albara.CodiSerie)
                .Select(a => a.CodiAlbara).DefaultIfEmpty(0).Max() + 1;
            albara.Estat = EstatsDocumentEnum.Pendent;
            albara.DataFacturacio = null;
            albara.DataComptable = null;
            Recalcula(albara);
            _albarans.Add(albara);
            return albara.Id;
        }
    }

    /// <summary>Replaces the editable header fields; keys, numbering and state stay.</summary>
    public string Modificar(Albara albara)
    {
        lock (_lock)
        {
            var antic = Buscar(albara.Id);
            var error = Editable(antic);
            if (error is not null)
                return error;
            albara.KeyDoc = antic.KeyDoc;
            albara.CodiAlbara = antic.CodiAlbara;
            albara.CodiExercici = antic.CodiExercici;
            albara.CodiSerie = antic.CodiSerie;
            albara.Estat = antic.Estat;
            albara.DataFacturacio = antic.DataFacturacio;
            albara.DataComptable = antic.DataComptable;
            Recalcula(albara);
            _albarans[_albarans.IndexOf(antic)] = albara;
            return null;
        }
    }

    public string Eliminar(Guid id)
    {
        lock (_lock)
        {
            var albara = Buscar(id);
            var error = Editable(albara);
            if (error is not null)
                return error;
            _linies.RemoveAll(l => l.KeyDoc == albara.KeyDoc);
            _albarans.Remove(albara);
            return null;
        }
    }

    public string Facturar(Guid id, DateTime dataFacturacio, DateTime dataComptable)
    {
        lock (_lock)
        {
            var albara = Buscar(id);
            var error = Editable(albara);
            if (error is not null)
                return error;
            if (!_linies.Any(l => l.KeyDoc == albara.KeyDoc))
                return SenseLinies;
            albara.Estat = EstatsDocumentEnum.LiquidatTancat;
            albara.DataFacturacio = dataFacturacio;
            albara.DataComptable = dataComptable;
            return null;
        }
    }

    public DocumentImportsReq Imports(int keyDoc)
    {
        lock (_lock)
        {
            var albara = Buscar(keyDoc);
            return albara is null ? null : Calcula(albara);
        }
    }
    #endregion

    #region Linies
    public List<AlbaraLiniaRow> Linies(int keyDoc)
    {
        lock (_lock)
            return _linies.Where(l => l.KeyDoc == keyDoc).OrderBy(l => l.Linia)
                .Select(l => new AlbaraLiniaRow(l.KeyDoc, l.Linia, l.Article?.CodiArticle, l.Descripcio,
                    l.CodiUnitatArticle, l.Quantitat2, l.PreuAmbDivisa, l.Import()))
                .ToList();
    }

    public static AlbaraLinia NovaLinia(int keyDoc) => new() { KeyDoc = keyDoc };

    public AlbaraLinia GetLinia(int keyDoc, int linia)
    {
        lock (_lock) return BuscarLinia(keyDoc, linia)?.Copy();
    }

    public AlbaraLinia ClonLinia(int keyDoc, int linia)
    {
        var clon = GetLinia(keyDoc, linia);
        if (clon is not null)
            clon.Linia = 0;
        return clon;
    }

    /// <summary>Stores the line with the next number of its note and answers that number.</summary>
    public (string Error, int Linia) AfegirLinia(int keyDoc, AlbaraLinia linia)
    {
        lock (_lock)
        {
            var albara = Buscar(keyDoc);
            var error = Editable(albara) ?? (linia.Article is null ? SenseArticle : null);
            if (error is not null)
                return (error, 0);
            linia.KeyDoc = keyDoc;
            linia.Linia = _linies.Where(l => l.KeyDoc == keyDoc).Select(l => l.Linia).DefaultIfEmpty(0).Max() + 1;
            _linies.Add(linia);
            Recalcula(albara);
            return (null, linia.Linia);
        }
    }

    public string ModificarLinia(int keyDoc, int numero, AlbaraLinia linia)
    {
        lock (_lock)
        {
            var antiga = BuscarLinia(keyDoc, numero);
            var albara = Buscar(keyDoc);
            var error = antiga is null ? LiniaNoExisteix : Editable(albara);
            if (error is not null)
                return error;
            linia.KeyDoc = keyDoc;
            linia.Linia = numero;
            _linies[_linies.IndexOf(antiga)] = linia;
            Recalcula(albara);
            return null;
        }
    }

    public string EliminarLinia(int keyDoc, int numero)
    {
        lock (_lock)
        {
            var linia = BuscarLinia(keyDoc, numero);
            var albara = Buscar(keyDoc);
            var error = linia is null ? LiniaNoExisteix : Editable(albara);
            if (error is not null)
                return error;
            _linies.Remove(linia);
            Recalcula(albara);
            return null;
        }
    }
    #endregion

    #region Helpers (called with the lock held)
    private Albara Buscar(Guid id) => _albarans.FirstOrDefault(a => a.Id == id);

    private Albara Buscar(int keyDoc) => _albarans.FirstOrDefault(a => a.KeyDoc == keyDoc);

    private AlbaraLinia BuscarLinia(int keyDoc, int linia)
        => _linies.FirstOrDefault(l => l.KeyDoc == keyDoc && l.Linia == linia);

    /// <summary>Only a stored, Pendent note can change.</summary>
    private static string Editable(Albara albara)
        => albara is null ? NoExisteix : albara.Estat != EstatsDocumentEnum.Pendent ? Tancat : null;

    /// <summary>The header's total is the note's total in the company's currency.</summary>
    private void Recalcula(Albara albara)
        => albara.ImportTotal = Calcula(albara).ImportTotal * albara.CanviDivisa;

    /// <summary>The note's totals in its own currency, without rounding.</summary>
    private DocumentImportsReq Calcula(Albara albara)
    {
        var linies = _linies.Where(l => l.KeyDoc == albara.KeyDoc).ToList();
        var brut = linies.Sum(l => l.Import());
        var dteEspecial = brut * albara.DescompteEspecial;
        var dteProntoPago = (brut - dteEspecial) * albara.DescompteProntoPago;
        var baseImposable = brut - dteEspecial - dteProntoPago + albara.ImportPorts;
        var iva = linies.Sum(l => l.Import() * (1 - albara.DescompteEspecial) * (1 - albara.DescompteProntoPago) * l.PercentIva);
        var recarrec = linies.Sum(l => l.Import() * (1 - albara.DescompteEspecial) * (1 - albara.DescompteProntoPago) * l.PercentRecarrec);
        var irpf = baseImposable * albara.RetencioIrpf;
        return new DocumentImportsReq
        {
            KeyDoc = albara.KeyDoc,
            CodiMoneda = albara.Moneda?.CodiMoneda,
            ImportBrut = brut,
            ImportDescompteEspecial = dteEspecial,
            ImportDescompteProntoPago = dteProntoPago,
            ImportPorts = albara.ImportPorts,
            BaseImposable = baseImposable,
            ImportIva = iva,
            ImportRecarrec = recarrec,
            ImportRetencioIrpf = irpf,
            ImportTotal = baseImposable + iva + recarrec - irpf
        };
    }
    #endregion
}
