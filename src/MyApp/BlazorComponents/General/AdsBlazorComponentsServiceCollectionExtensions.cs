/*
 * Registers the toast service used by the Blazor components.
 */
using Microsoft.Extensions.DependencyInjection;
using MyApp.Common.Services;

namespace MyApp.BlazorComponents.General;

public static class AdsBlazorComponentsServiceCollectionExtensions
{
    /// <summary>One AdsToastService per circuit, also served as IAdsToastService.</summary>
    public static IServiceCollection AddAdsBlazorComponents(this IServiceCollection services)
    {
        services.AddScoped<AdsToastService>();
        // Resolves the instance already in the scope rather than creating a second one, so toasts
        // shown through the interface reach the container.
        services.AddScoped<IAdsToastService>(sp => sp.GetRequiredService<AdsToastService>());
        return services;
    }
}
