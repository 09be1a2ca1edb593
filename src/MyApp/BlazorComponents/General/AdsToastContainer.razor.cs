/*
 * OnChange drives ProgramarEliminacions, which keeps _programats in step with the service's list
 * and starts one EliminarDespresAsync for each new toast. That call removes the toast through the
 * service, which raises OnChange again.
 */
using Microsoft.AspNetCore.Components;

namespace MyApp.BlazorComponents.General;

/// <summary>Shows the AdsToastService's toasts and removes each one after five seconds.</summary>
public partial class AdsToastContainer : IDisposable
{
    private static readonly TimeSpan Durada = TimeSpan.FromSeconds(5);

    [Inject] private AdsToastService ToastService { get; set; }

    private readonly HashSet<AdsToast> _programats = new();
    private readonly CancellationTokenSource _cts = new();

    protected override void OnInitialized()
    {
        ToastService.OnChange += OnToastsChanged;
        ProgramarEliminacions();
    }

    /// <summary>
    /// InvokeAsync runs the work on the component's dispatcher, whichever thread raised OnChange.
    /// </summary>
    private void OnToastsChanged() => _ = InvokeAsync(() =>
    {
        ProgramarEliminacions();
        StateHasChanged();
    });

    private void ProgramarEliminacions()
    {
        // Drops toasts that are no longer in the service, so the set does not keep growing as
        // toasts leave.
        _programats.IntersectWith(ToastService.Toasts);
        foreach (var toast in ToastService.Toasts)
        {
            if (_programats.Add(toast))
                _ = EliminarDespresAsync(toast);
        }
    }

    private async Task EliminarDespresAsync(AdsToast toast)
    {
        try
        {
            // Dispose cancels this token, so pending timers end here without touching the service.
            await Task.Delay(Durada, _cts.Token);
        }
        catch (OperationCanceledException)
        {
            return;
        }
        ToastService.Remove(toast);
    }

    public void Dispose()
    {
        ToastService.OnChange -= OnToastsChanged;
        _cts.Cancel();
        _cts.Dispose();
    }
}
