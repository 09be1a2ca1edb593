/*
 * Members a form controller exposes for deleting: the button's state, a confirmation popup, and
 * its accept and reject handlers.
 */
namespace MyApp.BlazorServer.Abstractions.ViewControllers
{
    public interface IEliminarFormController
    {
        bool IsEliminarModelButtonEnabled { get; }
        bool MostrarEliminarModelPopupVisible { get; }

        Task EliminarModelAsync();
        Task OnAcceptEliminarModelAsync();
        Task OnRejectEliminarModelAsync();
    }
}
