/*
 * The part of the toast service seen outside the components: showing a toast.
 */
using MyApp.Common.Enums;

namespace MyApp.Common.Services
{
    public interface IAdsToastService
    {
        void ShowToast(string text, AdsToastLevel level);
    }
}
