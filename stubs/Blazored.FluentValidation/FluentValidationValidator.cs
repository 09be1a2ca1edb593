// Stands in for Blazored.FluentValidation's FluentValidationValidator: hands the validation on to the served FluentValidation package.
using FluentValidation;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace Blazored.FluentValidation;

/// <summary>
/// Validates the EditContext's model with the FluentValidation validator for its runtime type and
/// puts the failures into the EditContext: the whole model on submit, one field on field change.
/// Without a validator no rules are applied.
/// </summary>
public class FluentValidationValidator : ComponentBase, IDisposable
{
    [CascadingParameter] private EditContext EditContext { get; set; }

    /// <summary>
    /// This stub takes only DisableAssemblyScanning. The library's component also accepts a
    /// Validator parameter that names the validator directly.
    /// </summary>
    [Parameter] public bool DisableAssemblyScanning { get; set; }

    [Inject] private IServiceProvider ServiceProvider { get; set; }

    private EditContext _subscribedContext;
    private ValidationMessageStore _messages;

    protected override void OnParametersSet()
    {
        if (EditContext is null)
            throw new InvalidOperationException($"{nameof(FluentValidationValidator)} requires a cascading EditContext: put it inside an EditForm.");

        if (ReferenceEquals(EditContext, _subscribedContext))
            return;

        Unsubscribe();
        _subscribedContext = EditContext;
        _messages = new ValidationMessageStore(EditContext);
        EditContext.OnValidationRequested += OnValidationRequested;
        EditContext.OnFieldChanged += OnFieldChanged;
    }

    private void OnValidationRequested(object sender, ValidationRequestedEventArgs e)
    {
        var context = (EditContext)sender;
        _messages.Clear();
        foreach (var failure in Validate(context.Model))
            _messages.Add(new FieldIdentifier(context.Model, failure.PropertyName), failure.ErrorMessage);
        context.NotifyValidationStateChanged();
    }

    private void OnFieldChanged(object sender, FieldChangedEventArgs e)
    {
        var context = (EditContext)sender;
        var field = e.FieldIdentifier;
        _messages.Clear(field);
        if (ReferenceEquals(field.Model, context.Model))
        {
            foreach (var failure in Validate(context.Model).Where(f => f.PropertyName == field.FieldName))
                _messages.Add(field, failure.ErrorMessage);
        }
        context.NotifyValidationStateChanged();
    }

    private IEnumerable<global::FluentValidation.Results.ValidationFailure> Validate(object model)
    {
        var validator = FindValidator(model.GetType());
        if (validator is null)
            return [];
        return validator.Validate(new ValidationContext<object>(model)).Errors;
    }

    private IValidator FindValidator(Type modelType)
    {
        var validatorType = typeof(IValidator<>).MakeGenericType(modelType);
        if (ServiceProvider.GetService(validatorType) is IValidator fromServices)
            return fromServices;
        if (DisableAssemblyScanning)
            return null;

        var concrete = modelType.Assembly.GetTypes()
            .FirstOrDefault(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && validatorType.IsAssignableFrom(t));
        return concrete is null ? null : (IValidator)ActivatorUtilities.CreateInstance(ServiceProvider, concrete);
    }

    private void Unsubscribe()
    {
        if (_subscribedContext is null)
            return;
        _subscribedContext.OnValidationRequested -= OnValidationRequested;
        _subscribedContext.OnFieldChanged -= OnFieldChanged;
        _messages.Clear();
        _subscribedContext.NotifyValidationStateChanged();
        _subscribedContext = null;
    }

    public void Dispose() => Unsubscribe();
}
