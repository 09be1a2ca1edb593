using FluentValidation;
using Microsoft.Extensions.Localization;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdSharedPlugin.App.Translations;

namespace MyApp.AlbaransCompra.StdFormPlugin.Validators
{
    /// <summary>
    /// The line's required fields: those whose caption has the required-caption class. A line
    /// needs some units.
    /// </summary>
    public class AlbaraCompraArticleModelValidator : AbstractValidator<AlbaraCompraArticleModel>
    {
        public AlbaraCompraArticleModelValidator(IStringLocalizer<AlbaransCompraTranslation> trad)
        {
            RuleFor(x => x.Article).NotNull().WithMessage(trad["L'article és obligatori"]);
            RuleFor(x => x.Quantitat2).NotEmpty().WithMessage(trad["Les unitats són obligatòries"]);
            RuleFor(x => x.TipusIva).NotNull().WithMessage(trad["L'IVA és obligatori"]);
        }
    }
}
