using MyApp.AlbaransCompra.StdFormPlugin.Controllers;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using Microsoft.AspNetCore.Components;
using MyApp.Common.Enums;
using MyApp.BlazorComponents.General;

namespace MyApp.AlbaransCompra.StdFormPlugin.Components;

public partial class AlbaraCompraArticleGrid : AlbaraCompraArticleGridBase
{
}
