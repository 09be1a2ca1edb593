/*
 * Carries a document's amounts as AlbaraCompraFormFacade.GetImportsCapcaleraAsync reads them from
 * the server for one KeyDoc. The class only holds these values and computes none of them.
 */
namespace MyApp.Common.Data.Projections
{
    /// <summary>
    /// Totals of a document, in its currency.
    /// </summary>
    public class DocumentImportsReq
    {
        public int KeyDoc { get; set; }
        public string CodiMoneda { get; set; }
        public decimal ImportBrut { get; set; }
        public decimal ImportDescompteEspecial { get; set; }
        public decimal ImportDescompteProntoPago { get; set; }
        public decimal ImportPorts { get; set; }
        public decimal BaseImposable { get; set; }
        public decimal ImportIva { get; set; }
        public decimal ImportRecarrec { get; set; }
        public decimal ImportRetencioIrpf { get; set; }
        public decimal ImportTotal { get; set; }
    }
}
