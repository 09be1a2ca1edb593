/*
 * Save members of a form controller: whether saving is allowed, and the submit handlers.
 */
namespace MyApp.BlazorServer.Abstractions.ViewControllers
{
    public interface IGuardarFormController
    {
        bool GetCanSave();
        Task HandleValidSubmitAsync();
        Task HandleInvalidSubmitAsync();
    }
}
