namespace MyApp.AlbaransCompra.StdFormPlugin.Data.Responses
{
    /// <summary>
    /// Answer to storing a new note: the Id it was given.
    /// </summary>
    public class AltaAlbaraCompraRes
    {
        public Guid Id { get; set; }
    }
}
