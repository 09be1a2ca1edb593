namespace MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests
{
    /// <summary>
    /// Key of a stored purchase note. A note that is not stored yet has KeyDoc 0.
    /// </summary>
    public class AlbaraCompraPkeysReq
    {
        public int KeyDoc { get; set; }
    }
}
