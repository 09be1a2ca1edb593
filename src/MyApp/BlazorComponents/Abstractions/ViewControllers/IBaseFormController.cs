namespace MyApp.BlazorServer.Abstractions.ViewControllers
{
    /// <summary>
    /// What a form's markup reads and calls on the controller that edits its model.
    /// </summary>
    public interface IBaseFormController<TModel, TRoot>
    {
        TModel EditModel { get; }
        TRoot RootModel { get; }
        bool IsLoadingForm { get; }
        int ActiveTabIndex { get; set; }
        bool ExpandGroups { get; }
        bool IsValidationFlyoutOpen { get; }
        bool IsValidationFlyoutButtonVisible { get; }

        string BuscarTrad(string trad);
        bool GetIsFormReadOnly();
        bool GetTancarPopupVisible();
        void CanviarEstatGroups();
        void CanviarEstatValidationFlyout();
        void TancarValidationFlyout();
        Task TancarFormAsync();
        Task OnAcceptTancarAsync();
        Task OnRejectTancarAsync();
    }
}
