/*
 * Registers everything the purchase note plug-in needs in the host's container. It adds
 * localization, two typed HTTP clients whose facades call the API at the given address, the three
 * controllers for the note form, the line grid and the line popup, and the FluentValidation
 * validators for the header and line models. It returns the same collection, so the host can chain
 * further registrations.
 */
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using MyApp.AlbaransCompra.StdFormPlugin.Controllers;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdFormPlugin.Facades;
using MyApp.AlbaransCompra.StdFormPlugin.Validators;

namespace MyApp.AlbaransCompra.StdFormPlugin
{
    /// <summary>
    /// The plug-in's registration, called by the host. apiBaseAddress is the API server's address,
    /// from the host's settings.
    /// </summary>
    public static class AlbaransCompraStdFormPluginServiceCollectionExtensions
    {
        public static IServiceCollection AddAlbaransCompraStdFormPlugin(this IServiceCollection services, string apiBaseAddress)
        {
            services.AddLocalization();
            // new Uri throws when apiBaseAddress is null or not an absolute URI, but the delegate
            // only runs when a facade's HttpClient is created, so a bad address fails on first use
            // rather than here.
            services.AddHttpClient<IAlbaraCompraFormFacade, AlbaraCompraFormFacade>(c => c.BaseAddress = new Uri(apiBaseAddress));
            services.AddHttpClient<IAlbaraCompraArticleFacade, AlbaraCompraArticleFacade>(c => c.BaseAddress = new Uri(apiBaseAddress));
            // Transient means every component that injects a controller gets its own instance, so
            // two open forms or popups never share UI flags or edit models.
            services.AddTransient<IAlbaraCompraFormController, AlbaraCompraFormController>();
            services.AddTransient<IAlbaraCompraArticleGridController, AlbaraCompraArticleGridController>();
            services.AddTransient<IAlbaraCompraArticleFormController, AlbaraCompraArticleFormController>();
            services.AddTransient<IValidator<AlbaraCompraModel>, AlbaraCompraModelValidator>();
            services.AddTransient<IValidator<AlbaraCompraArticleModel>, AlbaraCompraArticleModelValidator>();
            return services;
        }
    }
}
