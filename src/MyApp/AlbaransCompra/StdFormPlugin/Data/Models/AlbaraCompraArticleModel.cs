/*
 * Holds the editable values of one purchase note line. AlbaraCompraArticleFacade fills an instance
 * from the server for a new, existing or cloned line, and sends it back as JSON with a POST or a
 * PUT. All setters share one Set helper, so every property notifies in the same way.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.SerieLotFeatures.Projections;
using MyApp.Application.Features.TipusIvaFeatures.Projections;

namespace MyApp.AlbaransCompra.StdFormPlugin.Data.Models
{
    /// <summary>
    /// One line of a purchase note as the line popup edits it. Percentages are fractions. Every
    /// property set raises PropertyChanged, which is what marks the popup dirty.
    /// </summary>
    public class AlbaraCompraArticleModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised once for each setter call, with that property's own name; when nothing is
        /// subscribed, no notification is sent and no error occurs.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// KeyDoc and Linia together identify the line. The facade builds its line URLs from them,
        /// so KeyDoc 12 and Linia 3 give api/albaranscompra/12/linies/3.
        /// </summary>
        private int _keyDoc;
        private int _linia;
        private ArticleAlbaraCompraMinimalRes _article;
        private string _codiUnitatArticle;
        private string _descripcio;
        /// <summary>
        /// The facade loads the lots on offer by article code, so a lot picked from that list
        /// belongs to the article whose code was passed.
        /// </summary>
        private SerieLotMinimalRes _serieLot;
        private decimal _quantitat1;
        private decimal _quantitat2;
        private decimal _preuAmbDivisa;
        private decimal _descompteUnit;
        private decimal _percentDescompte1;
        private decimal _percentDescompte2;
        private TipusIvaMinimalRes _tipusIva;
        private decimal _percentIva;
        private decimal _percentRecarrec;
        private string _observacio;

        public int KeyDoc { get => _keyDoc; set => Set(ref _keyDoc, value); }
        public int Linia { get => _linia; set => Set(ref _linia, value); }
        public ArticleAlbaraCompraMinimalRes Article { get => _article; set => Set(ref _article, value); }
        public string CodiUnitatArticle { get => _codiUnitatArticle; set => Set(ref _codiUnitatArticle, value); }
        public string Descripcio { get => _descripcio; set => Set(ref _descripcio, value); }
        public SerieLotMinimalRes SerieLot { get => _serieLot; set => Set(ref _serieLot, value); }
        public decimal Quantitat1 { get => _quantitat1; set => Set(ref _quantitat1, value); }
        public decimal Quantitat2 { get => _quantitat2; set => Set(ref _quantitat2, value); }
        public decimal PreuAmbDivisa { get => _preuAmbDivisa; set => Set(ref _preuAmbDivisa, value); }
        public decimal DescompteUnit { get => _descompteUnit; set => Set(ref _descompteUnit, value); }
        public decimal PercentDescompte1 { get => _percentDescompte1; set => Set(ref _percentDescompte1, value); }
        public decimal PercentDescompte2 { get => _percentDescompte2; set => Set(ref _percentDescompte2, value); }
        public TipusIvaMinimalRes TipusIva { get => _tipusIva; set => Set(ref _tipusIva, value); }
        public decimal PercentIva { get => _percentIva; set => Set(ref _percentIva, value); }
        public decimal PercentRecarrec { get => _percentRecarrec; set => Set(ref _percentRecarrec, value); }
        public string Observacio { get => _observacio; set => Set(ref _observacio, value); }

        /// <summary>
        /// Assigns and notifies with no equality check: setting a property to the value it already
        /// holds still raises PropertyChanged, so that set also counts as a change.
        /// CallerMemberName supplies the calling property's name.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
