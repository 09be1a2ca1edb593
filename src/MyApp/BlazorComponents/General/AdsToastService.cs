/*
 * Keeps the circuit's toasts in order of arrival and raises OnChange after each add or removal.
 */
using MyApp.Common.Enums;
using MyApp.Common.Services;

namespace MyApp.BlazorComponents.General;

/// <summary>The toasts of one circuit. AdsToastContainer shows them and removes them.</summary>
public class AdsToastService : IAdsToastService
{
    private readonly List<AdsToast> _toasts = new();

    public event Action OnChange;

    public IReadOnlyList<AdsToast> Toasts => _toasts;

    public void ShowToast(string text, AdsToastLevel level)
    {
        _toasts.Add(new AdsToast(text, level));
        OnChange?.Invoke();
    }

    public void Remove(AdsToast toast)
    {
        // Removing a toast that is no longer in the list raises nothing.
        if (_toasts.Remove(toast))
            OnChange?.Invoke();
    }
}
