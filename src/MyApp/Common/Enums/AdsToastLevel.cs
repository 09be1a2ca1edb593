/*
 * Severity of a toast passed to IAdsToastService.ShowToast.
 */
namespace MyApp.Common.Enums
{
    public enum AdsToastLevel
    {
        Success,
        Error,
        Warning
    }
}
