namespace MyApp.AlbaransCompra.StdFormPlugin.Data.Models
{
    /// <summary>
    /// A row of the articles grid. The ...AmbMask texts are the price and the amount formatted
    /// with the decimals of the note's currency.
    /// </summary>
    public class AlbaraCompraArticleGridModel
    {
        public int KeyDoc { get; set; }
        public int Linia { get; set; }
        public string CodiArticle { get; set; }
        public string Descripcio { get; set; }
        public string CodiUnitatArticle { get; set; }
        public decimal Quantitat2 { get; set; }
        public decimal PreuDivisa { get; set; }
        public string PreuDivisaAmbMask { get; set; }
        public decimal ImportLiniaDivisa { get; set; }
        public string ImportLiniaDivisaAmbMask { get; set; }
    }
}
