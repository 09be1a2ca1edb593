/*
 * Gives the purchase note form its save rules: every lookup chosen from a combo must be set, and
 * nothing else is checked.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdSharedPlugin.App.Translations;

namespace MyApp.AlbaransCompra.StdFormPlugin.Validators
{
    /// <summary>
    /// The note's required fields: those whose caption has the required-caption class.
    /// </summary>
    public class AlbaraCompraModelValidator : AbstractValidator<AlbaraCompraModel>
    {
        public AlbaraCompraModelValidator(IStringLocalizer<AlbaransCompraTranslation> trad)
        {
            // Each message is looked up through the localizer once, when the validator is built,
            // so it stays in the culture current at that moment. NotNull accepts any chosen
            // record.
            RuleFor(x => x.Magatzem).NotNull().WithMessage(trad["El magatzem és obligatori"]);
            RuleFor(x => x.Proveidor).NotNull().WithMessage(trad["El proveïdor és obligatori"]);
            RuleFor(x => x.Moneda).NotNull().WithMessage(trad["La moneda és obligatòria"]);
            RuleFor(x => x.FormaPago).NotNull().WithMessage(trad["La forma de pagament és obligatòria"]);
            RuleFor(x => x.Creditor).NotNull().WithMessage(trad["L'agència és obligatòria"]);
            RuleFor(x => x.ModalitatIva).NotNull().WithMessage(trad["La modalitat d'IVA és obligatòria"]);
        }
    }
}
