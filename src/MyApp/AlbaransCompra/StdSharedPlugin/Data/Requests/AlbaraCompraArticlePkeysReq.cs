namespace MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests
{
    /// <summary>
    /// Key of one line of a purchase note: the note's KeyDoc and the line number.
    /// </summary>
    public class AlbaraCompraArticlePkeysReq
    {
        public int KeyDoc { get; set; }
        public int Linia { get; set; }
    }
}
