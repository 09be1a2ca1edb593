using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Data.Models
{
    /// <summary>
    /// What the dependent views (the articles tab and its line popup) need of the note: its key,
    /// date, warehouse, state and the formats of its currency's prices and amounts ("N4", "N2").
    /// </summary>
    public class AlbaraCompraRootModel
    {
        public AlbaraCompraPkeysReq RootPkeysDto { get; set; }
        public DateTime Data { get; set; }
        public string CodiMagatzem { get; set; }
        public string DecimalPreu { get; set; }
        public string DecimalImport { get; set; }
        public EstatsDocumentEnum Estat { get; set; }
    }
}
