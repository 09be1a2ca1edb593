namespace MyApp.AlbaransCompra.StdSharedPlugin.App.Translations
{
    /// <summary>
    /// Marker type of the purchase notes' texts for IStringLocalizer. The texts themselves are the
    /// keys, so a text without a translation is shown as it is.
    /// </summary>
    public class AlbaransCompraTranslation
    {
    }
}
