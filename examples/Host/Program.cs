using Host.Components;
using MyApp.AlbaransCompra.StdFormPlugin;
using MyApp.AlbaransCompra.StdFormPlugin.Components;
using MyApp.BlazorComponents.General;

// The host application's part: it loads the plug-in, gives it the API server's address and shows
// the toasts.
var builder = WebApplication.CreateBuilder(args);

builder.Services.AddRazorComponents()
    .AddInteractiveServerComponents();
builder.Services.AddAdsBlazorComponents();
builder.Services.AddAlbaransCompraStdFormPlugin(builder.Configuration["ApiBaseAddress"]);

var app = builder.Build();

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>()
    .AddInteractiveServerRenderMode()
    .AddAdditionalAssemblies(typeof(AlbaraCompraForm).Assembly);

app.Run();
