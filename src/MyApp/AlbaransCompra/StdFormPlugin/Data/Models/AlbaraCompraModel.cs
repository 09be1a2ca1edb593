/*
 * Holds the header of a purchase note while the Blazor form edits it. AlbaraCompraFormFacade
 * builds it from the server for a new, existing or cloned note. The form binds its editors to the
 * properties, and AlbaraCompraModelValidator checks the lookup fields. The same instance then goes
 * back through the facade to be posted, put, deleted or invoiced. Lookup properties hold the whole
 * projection record chosen in a combo, not just its code.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MyApp.Application.Features.CreditorFeatures.Projections;
using MyApp.Application.Features.FormaPagoFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Features.ModalitatIvaFeatures.Projections;
using MyApp.Application.Features.MonedaFeatures.Projections;
using MyApp.Application.Features.ProveidorFeatures.Projections;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Data.Models
{
    /// <summary>
    /// Header of a purchase note as the form edits it. Every property set raises PropertyChanged,
    /// which is what marks the form dirty.
    /// </summary>
    public class AlbaraCompraModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Id identifies the note in the facade's URLs for reading, cloning, deleting and
        /// invoicing. The totals call, GetImportsCapcaleraAsync, takes KeyDoc instead.
        /// </summary>
        private Guid _id;
        private int _keyDoc;
        private int _codiAlbara;
        private int _codiExercici;
        private string _codiSerie;
        private EstatsDocumentEnum _estat;
        private string _referencia;
        private DateTime _data;
        private MagatzemMinimalRes _magatzem;
        private ProveidorAlbaraCompraMinimalRes _proveidor;
        private MonedaMinimalRes _moneda;
        private decimal _canviDivisa;
        private decimal _descompteEspecial;
        private decimal _descompteProntoPago;
        private decimal _retencioIrpf;
        private decimal _importTotal;
        private FormaPagoMinimalRes _formaPago;
        private CreditorMinimalRes _creditor;
        private int _bultos;
        private ModalitatIvaMinimalRes _modalitatIva;
        private PortTypeWrapper _ports;
        private decimal _importPorts;
        private string _notes;

        public Guid Id { get => _id; set => Set(ref _id, value); }
        public int KeyDoc { get => _keyDoc; set => Set(ref _keyDoc, value); }
        public int CodiAlbara { get => _codiAlbara; set => Set(ref _codiAlbara, value); }
        public int CodiExercici { get => _codiExercici; set => Set(ref _codiExercici, value); }
        public string CodiSerie { get => _codiSerie; set => Set(ref _codiSerie, value); }
        public EstatsDocumentEnum Estat { get => _estat; set => Set(ref _estat, value); }
        public string Referencia { get => _referencia; set => Set(ref _referencia, value); }
        public DateTime Data { get => _data; set => Set(ref _data, value); }
        public MagatzemMinimalRes Magatzem { get => _magatzem; set => Set(ref _magatzem, value); }
        /// <summary>
        /// Read-only and derived: it is null while no warehouse is chosen. It raises no
        /// PropertyChanged of its own, so listeners see a change to it only as a change to
        /// Magatzem.
        /// </summary>
        public string CodiMagatzem => Magatzem?.CodiMagatzem;
        public ProveidorAlbaraCompraMinimalRes Proveidor { get => _proveidor; set => Set(ref _proveidor, value); }
        public MonedaMinimalRes Moneda { get => _moneda; set => Set(ref _moneda, value); }
        public decimal CanviDivisa { get => _canviDivisa; set => Set(ref _canviDivisa, value); }
        public decimal DescompteEspecial { get => _descompteEspecial; set => Set(ref _descompteEspecial, value); }
        public decimal DescompteProntoPago { get => _descompteProntoPago; set => Set(ref _descompteProntoPago, value); }
        public decimal RetencioIrpf { get => _retencioIrpf; set => Set(ref _retencioIrpf, value); }
        /// <summary>
        /// A stored value like the others: nothing in this class works it out from the discounts,
        /// the retention or the ports.
        /// </summary>
        public decimal ImportTotal { get => _importTotal; set => Set(ref _importTotal, value); }
        public FormaPagoMinimalRes FormaPago { get => _formaPago; set => Set(ref _formaPago, value); }
        public CreditorMinimalRes Creditor { get => _creditor; set => Set(ref _creditor, value); }
        public int Bultos { get => _bultos; set => Set(ref _bultos, value); }
        public ModalitatIvaMinimalRes ModalitatIva { get => _modalitatIva; set => Set(ref _modalitatIva, value); }
        public PortTypeWrapper Ports { get => _ports; set => Set(ref _ports, value); }
        public decimal ImportPorts { get => _importPorts; set => Set(ref _importPorts, value); }
        public string Notes { get => _notes; set => Set(ref _notes, value); }

        /// <summary>
        /// Assigns and notifies with no equality check, so setting a property to its current value
        /// still raises PropertyChanged. CallerMemberName supplies the property name, and when
        /// nothing is subscribed the event is skipped.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
