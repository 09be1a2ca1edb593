/*
 * Drives a Blazor edit form for one purchase document of type AlbaraCompraModel and keeps every
 * popup, flyout and button flag the page binds to. InitFormAsync loads the seven combo lists and
 * then a create, modify or clone model through the facade, and it subscribes to the model's
 * PropertyChanged so edits mark the form dirty. Save, delete, invoice, report and close actions
 * all follow the same pattern: open a confirmation flag, call the facade on accept, show a toast,
 * then reload or navigate away. Every flag change goes through SetUIFlags, and RootModel is
 * rebuilt from EditModel after each reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MyApp.Application.Features.CreditorFeatures.Projections;
using MyApp.Application.Features.FormaPagoFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Features.ModalitatIvaFeatures.Projections;
using MyApp.Application.Features.MonedaCanviFeatures.Projections;
using MyApp.Application.Features.MonedaFeatures.Projections;
using MyApp.Application.Features.ProveidorFeatures.Projections;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Responses;
using MyApp.AlbaransCompra.StdFormPlugin.Facades;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.AlbaransCompra.StdSharedPlugin.App.Translations;
using MyApp.Common.Data.Models;
using MyApp.Common.Data.Projections;
using MyApp.Common.Enums;
using MyApp.Common.Services;
using MyApp.Common.Wrapper;
using MyApp.BlazorServer.Abstractions.ViewControllers;
using DevExpress.Blazor;

namespace MyApp.AlbaransCompra.StdFormPlugin.Controllers
{
    /// <summary>
    /// Implements the form, save, delete and report controller contracts the page calls, plus
    /// IDisposable so the PropertyChanged subscription on EditModel can be detached when the page
    /// is torn down.
    /// </summary>
    public class AlbaraCompraFormController : IAlbaraCompraFormController,
        IBaseFormController<AlbaraCompraModel, AlbaraCompraRootModel>,
        IGuardarFormController,
        IEliminarFormController,
        IBaseReportController,
        IDisposable
    {
      #region Injections Parameters
      /// <summary>
      /// The constructor supplies these four services, each of them required. The facade does all
      /// data access, the localizer resolves UI text, and the navigation manager moves back to the
      /// list route or onto the saved document's route.
      /// </summary>
      private IAdsToastService _toastService { get; set; }
      private IAlbaraCompraFormFacade _facade { get; set; }
      private IStringLocalizer<AlbaransCompraTranslation> _trad { get; set; }
      private NavigationManager _navigationManager { get; set; }
      #endregion 
      #region Atributs
      /// <summary>
      /// Each combo source stays null until InitFormAsync fills it. Its
      /// OnDropDown…VisibleChangedAsync handler fetches it again every time that dropdown opens.
      /// </summary>
      public List<MagatzemMinimalRes> MagatzemsDataSource { get; private set; }
      public IEnumerable<ProveidorAlbaraCompraMinimalRes> ProveidorsDataSource { get; private set; }
      public List<MonedaMinimalRes> MonedesDataSource { get; private set; }
      public List<FormaPagoMinimalRes> FormesPagoDataSource { get; private set; }
      public IEnumerable<CreditorMinimalRes> CreditorsDataSource { get; private set; }
      public List<PortTypeWrapper> PortsEnumDataSource { get; private set; }
      public List<ModalitatIvaMinimalRes> ModIvesDataSource { get; private set; }
      public event Action OnFormStateChanged;
      /// <summary>
      /// Builds a new two-element array on every read, holding Default and Valorat.
      /// OpcioImpresioSel starts at Default.
      /// </summary>
      public IList<TipusImpresioEnum> OpcionsImpresio =>
                                          new TipusImpresioEnum[] { TipusImpresioEnum.Default, TipusImpresioEnum.Valorat };
      /// <summary>
      /// Chosen by InitFormAsync, it routes HandleValidSubmitAsync to the create path for Create or
      /// Clone and to the modify path otherwise. After a successful create, InitFormAsync sets it
      /// to Modify, so the next submit updates the record instead of inserting a second one.
      /// </summary>
      private FormAction _formAction { get; set; }
      public bool IsImportsFlyoutVisible { get; set; }
      /// <summary>
      /// Filled by MostrarImportsFlyoutAsync from the facade using EditModel.KeyDoc. It can be left
      /// null when the facade returns nothing.
      /// </summary>
      public DocumentImportsReq ImportsReq { set; get; }

      public bool IsLoadingForm { get; set; }
      public int ActiveTabIndex { get; set; }
      public bool ExpandGroups { get; set; }
      /// <summary>
      /// Starts as an empty model from the constructor and is replaced on each init or reload. The
      /// reload can set it to null when the facade finds no record.
      /// </summary>
      public AlbaraCompraModel EditModel { get; set; }
      /// <summary>
      /// Holds a snapshot of a few EditModel values for dependent views. It only changes when
      /// RefreshRootModel runs, so it must be rebuilt after every EditModel reload to stay in step.
      /// </summary>
      public AlbaraCompraRootModel RootModel { get; set; }

      public bool MostrarSortirPopupVisible { get; set; }
      public EventCallback OnFormIsClosing { get; set; }

      public bool IsValidationFlyoutButtonVisible { get; set; }
      public bool IsValidationFlyoutOpen { get; set; }
      /// <summary>
      /// Set to true by the PropertyChanged handler on any model change and cleared only after a
      /// successful save. It gates saving (GetCanSave, HandleValidSubmitAsync) and decides whether
      /// closing asks for confirmation.
      /// </summary>
      public bool IsDirty { get; set; }
      public bool IsEliminarModelButtonEnabled { get; set; }
      public bool MostrarEliminarModelPopupVisible { get; set; }
      public bool IsMostrarReportValidationPopupVisible { get; set; }
      public bool IsReportPopupVisible { get; set; }
      public TipusImpresioEnum OpcioImpresioSel { get; set; }
      public bool IsFacturarModelButtonEnabled { get; set; }
      public bool IsFacturarPopupVisible { get; set; }
      /// <summary>
      /// Read only after a successful invoice, where its value becomes the report popup's
      /// visibility. Nothing in this class assigns it.
      /// </summary>
      public bool MostrarReportFactura { get; set; }
      /// <summary>
      /// DataFacturacio and DataComptable are both reset to the current local date and time each
      /// time the invoice popup opens, then passed to the facade when the user accepts.
      /// </summary>
      public DateTime DataFacturacio { get; set; }
      public DateTime DataComptable { get; set; }

      /// <summary>
      /// Guards Dispose(bool) so the cleanup runs at most once, whether Dispose is called
      /// repeatedly or the finalizer runs.
      /// </summary>
      private bool _disposed = false;
      #endregion
      #region InterfaceBaseElement

      /// <summary>
      /// Throws ArgumentNullException when any of the four dependencies is null, so a controller
      /// never exists without its services.
      /// </summary>
      public AlbaraCompraFormController(
        IAdsToastService toastService,
        IAlbaraCompraFormFacade facade,
        IStringLocalizer<AlbaransCompraTranslation> trad,
        NavigationManager navigationManager)
      {
          _toastService = toastService ?? throw new ArgumentNullException("ToastService not injected");
          _facade = facade ?? throw new ArgumentNullException("Facade not injected");
          _trad = trad ?? throw new ArgumentNullException("Trad not ijected");
          _navigationManager = navigationManager ?? throw new ArgumentNullException("NavigationManager not ijected");
          // Gives members that read EditModel, such as GetIsImprimirModelButtonEnabled or the
          // toolbar title, a non-null object to read before InitFormAsync has loaded the real one.
          EditModel = new AlbaraCompraModel();
          OpcioImpresioSel = TipusImpresioEnum.Default;
      }

      /// <summary>
      /// Overwrites all thirteen UI flags in one call. Callers pass the current property value for
      /// each flag they mean to keep and a literal only for the ones they change. When adding a
      /// flag, every call site must pass it.
      /// </summary>
      private void SetUIFlags(
          bool mostrarSortirPopupVisible,
          bool mostrarEliminarModelPopupVisible,
          bool isEliminarModelButtonEnabled,
          bool isDirty,
          bool expandGroups,
          bool isLoadingForm,
          bool isValidationFlyoutOpen,
          bool isValidationFlyoutButtonVisible,
          bool isImportsFlyoutVisible,
          bool isMostrarReportValidationPopupVisible,
          bool isReportPopupVisible,
          bool isFacturarModelButtonEnabled,
          bool isFacturarPopupVisible)
      {
          MostrarSortirPopupVisible = mostrarSortirPopupVisible;
          MostrarEliminarModelPopupVisible = mostrarEliminarModelPopupVisible;
          IsEliminarModelButtonEnabled = isEliminarModelButtonEnabled;
          IsDirty = isDirty;
          ExpandGroups = expandGroups;
          IsLoadingForm = isLoadingForm;
          IsValidationFlyoutOpen = isValidationFlyoutOpen;
          IsValidationFlyoutButtonVisible = isValidationFlyoutButtonVisible;
          IsImportsFlyoutVisible = isImportsFlyoutVisible;
          IsMostrarReportValidationPopupVisible = isMostrarReportValidationPopupVisible;
          IsReportPopupVisible = isReportPopupVisible;
          IsFacturarModelButtonEnabled = isFacturarModelButtonEnabled;
          IsFacturarPopupVisible = isFacturarPopupVisible;
      }
      
      /// <summary>
      /// The form is read-only only when the document's Estat is LiquidatTancat. A null EditModel
      /// compares as not equal, so it yields false.
      /// </summary>
      public bool GetIsFormReadOnly()
          => EditModel?.Estat == EstatsDocumentEnum.LiquidatTancat;

      /// <summary>
      /// Saving is offered exactly while there are unsaved edits.
      /// </summary>
      public bool GetCanSave()
          => IsDirty;


      /// <summary>
      /// Dependent tabs show only for FormAction.Modify, so a document being created or cloned
      /// hides them until it has been saved.
      /// </summary>
      public bool GetDependentTabsVisible()
          => _formAction == FormAction.Modify;

      public bool GetTancarPopupVisible()
          => MostrarSortirPopupVisible;

      /// <summary>
      /// Joins the localized label, a colon and CodiAlbara. With a null EditModel the code part is
      /// empty, giving only the label followed by ": ".
      /// </summary>
      public string SetejaToolbarTitle()
          => $"{BuscarTrad("Albarà de compra")}: {EditModel?.CodiAlbara}";

      /// <summary>
      /// Passes the call straight to the facade and returns its answer unchanged.
      /// </summary>
      public async Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id)
      {
          return await _facade.ValidaRegistreExisteixPerSessioAsync(id);
      }
      #endregion
      #region InterfaceAltaController
      /// <summary>
      /// Needs codiExercici and codiSerie only for Create, and id only for Modify and Clone. Any
      /// other FormAction leaves the model null and closes the form.
      /// </summary>
      public async Task InitFormAsync(FormAction formAction, Guid id, int codiExercici, string codiSerie)
      {
          _formAction = formAction;

          // Raises the loading flag and expands the groups before the awaits below, so the page
          // can show a loading state while the lists and model are fetched.
          SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: true,
            isLoadingForm: true,
            isValidationFlyoutOpen: IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);

            // The seven lists are fetched one after another. Each awaits its own facade call, so
            // the total time is the sum of all of them.
            MagatzemsDataSource = await _facade.MagatzemCmbDataAsync();
            ProveidorsDataSource = await _facade.ProveidorCmbDataAsync();
            MonedesDataSource = await _facade.MonedaCmbDataAsync();
            FormesPagoDataSource = await _facade.FormaPagoCmbDataAsync();
            CreditorsDataSource = await _facade.CreditorCmbDataAsync();
            PortsEnumDataSource = await _facade.PortEnumCmbDataAsync();
            ModIvesDataSource = await _facade.ModalitatIvaCmbDataAsync();

            AlbaraCompraModel? model = null;
            // Only one of the three branches can match, because each tests a different FormAction
            // value. Each branch helper subscribes the change handler to the model it returns.
            if (formAction == FormAction.Create)
                model = await InitAltaModelAsync(codiExercici, codiSerie);
            if (formAction == FormAction.Modify)
                model = await InitModificarModelAsync(id);

            if (formAction == FormAction.Clone)
                model = await InitClonarModelAsync(id);

            // RefreshRootModel must run after EditModel is assigned, because it reads the new
            // model. Loading is cleared only once both are in place.
            if (model is not null)
            {
                EditModel = model;
                RefreshRootModel();
                SetUIFlags(
                mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                isDirty: IsDirty,
                expandGroups: ExpandGroups,
                isLoadingForm: false,
                isValidationFlyoutOpen: IsValidationFlyoutOpen,
                isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                isImportsFlyoutVisible: IsImportsFlyoutVisible,
                isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                isReportPopupVisible: IsReportPopupVisible,
                isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                isFacturarPopupVisible: IsFacturarPopupVisible);
            }
            else
            {
                // With no model to edit, the form leaves for the list route. CloseFormAsync also
                // clears the loading flag.
                await CloseFormAsync();
            }
            
      }

      /// <summary>
      /// Reloads the current document by its Id and rewires its change handler. RootModel is not
      /// rebuilt here.
      /// </summary>
      public async Task RefreshFormAsync()
      {
        await RefreshModelModificatAsync(EditModel.Id);
      }

      /// <summary>
      /// Asks the facade for a fresh model for the given exercise and series. A null result is
      /// returned as is, and InitFormAsync then closes the form.
      /// </summary>
      private async Task<AlbaraCompraModel?> InitAltaModelAsync(int codiExercici, string codiSerie)
      {
          var model = await _facade.InitAltaModelAsync(codiExercici, codiSerie);
          if (model is not null)
          {
              // Without this subscription, edits would never set IsDirty, and
              // HandleValidSubmitAsync would return without saving.
              model.PropertyChanged += OnViewModelPropertyChangedEventHandler;
          }
          return model;
      }
      
      /// <summary>
      /// Loads an existing document and subscribes to its changes. Unlike the create and clone
      /// helpers, it also sets whether deleting is allowed.
      /// </summary>
      private async Task<AlbaraCompraModel?> InitModificarModelAsync(Guid id)
      {
          var model = await _facade.InitModificarModelAsync(id);
          if (model is not null)
          {
            model.PropertyChanged += OnViewModelPropertyChangedEventHandler;
            // En funció de l'estat mostrem o ocultem el botó d'esborrar
            var canEliminarModel = model.Estat == EstatsDocumentEnum.Pendent;
            // For example, an Estat of Pendent enables the delete button, and any other state
            // disables it.
            SetUIFlags(
                mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                isEliminarModelButtonEnabled: canEliminarModel,
                isDirty: IsDirty,
                expandGroups: ExpandGroups,
                isLoadingForm: IsLoadingForm,
                isValidationFlyoutOpen: IsValidationFlyoutOpen,
                isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                isImportsFlyoutVisible: IsImportsFlyoutVisible,
                isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                isReportPopupVisible: IsReportPopupVisible,
                isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                isFacturarPopupVisible: IsFacturarPopupVisible);
          }
          return model;
      }

      /// <summary>
      /// Loads a copy of the document with the given id. It is saved as a new record because
      /// _formAction is Clone.
      /// </summary>
      private async Task<AlbaraCompraModel?> InitClonarModelAsync(Guid id)
      {
          var model = await _facade.InitClonarModelAsync(id);
          if (model is not null)
          {
              model.PropertyChanged += OnViewModelPropertyChangedEventHandler;
          }
          return model;
      }

      /// <summary>
      /// Any property change on the subscribed model marks the form dirty and disables delete.
      /// Delete therefore stays unavailable until a save reloads the model and resets it from the
      /// document's state.
      /// </summary>
      private async void OnViewModelPropertyChangedEventHandler(object? sender, PropertyChangedEventArgs e)
      {

          SetUIFlags(
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: false,
              isDirty: true,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
              isImportsFlyoutVisible: IsImportsFlyoutVisible,
              isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
              isReportPopupVisible: IsReportPopupVisible,
              isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
              isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }
      private void RefreshRootModel()
      {
          // For a currency whose DecimalPreu is 2, DecimalPreu becomes "N2", a .NET numeric format
          // with two decimals. With no Moneda, the interpolation yields just "N".
          RootModel = new AlbaraCompraRootModel 
          {
            RootPkeysDto = new AlbaraCompraPkeysReq { KeyDoc = EditModel.KeyDoc},
            Data = EditModel.Data,
            CodiMagatzem = EditModel.CodiMagatzem,
            DecimalPreu = $"N{EditModel.Moneda?.DecimalPreu}",
            DecimalImport = $"N{EditModel.Moneda?.DecimalImport}",
            Estat = EditModel.Estat
          };
      }
      /// <summary>
      /// Returns 0 with the facade's first message on failure, and 1 with its first message on
      /// success. FirstOrDefault yields null when there are no messages.
      /// </summary>
      private async Task<Result<int>> AltaModelHandlerAsync()
      {
          Result<AltaAlbaraCompraRes> response = await _facade.AltaModelAsync(EditModel);
          if (!response.Succeeded)
              return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());

          // Moves the browser to the new document's route without a full page reload, so this
          // controller instance keeps running.
          _navigationManager.NavigateTo($"/albaracompra_form/{response.Data.Id}", forceLoad: false);
          // Reinitializes as Modify for the id just created. This reloads the combo lists and the
          // model, switches _formAction, and sets the delete button from the saved state.
          await InitFormAsync(FormAction.Modify, response.Data.Id, EditModel.CodiExercici, EditModel.CodiSerie);

          return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault());
      }
      #endregion
      #region InterfaceModificarController
      /// <summary>
      /// Sends the whole EditModel to the facade and turns the response into a Result&lt;int&gt;,
      /// with 0 for failure and 1 for success, carrying the first message.
      /// </summary>
      private async Task<Result<int>> ModificarModelHandlerAsync()
      {
          var response = await _facade.ModificarModelAsync(EditModel);
          if (!response.Succeeded)
              return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());

          return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault());
      }

      /// <summary>
      /// Shared by RefreshFormAsync, the post-save path and the post-invoice path. It replaces
      /// EditModel with a fresh load, so any unsaved values in the old instance are dropped.
      /// </summary>
      private async Task RefreshModelModificatAsync(Guid id)
      {
          // When the facade returns null, EditModel becomes null and no flags change.
          EditModel = await _facade.InitModificarModelAsync(id);
          if (EditModel is not null)
          {
              EditModel.PropertyChanged += OnViewModelPropertyChangedEventHandler;
              // En funció de l'estat mostrem o ocultem el botó d'esborrar
              var canEliminarModel = EditModel.Estat == EstatsDocumentEnum.Pendent;
              SetUIFlags(
                  mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                  mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                  isEliminarModelButtonEnabled: canEliminarModel,
                  isDirty: IsDirty,
                  expandGroups: ExpandGroups,
                  isLoadingForm: IsLoadingForm,
                  isValidationFlyoutOpen: IsValidationFlyoutOpen,
                  isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                  isImportsFlyoutVisible: IsImportsFlyoutVisible,
                  isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                  isReportPopupVisible: IsReportPopupVisible,
                  isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                  isFacturarPopupVisible: IsFacturarPopupVisible);
          }
      }

      #endregion
      #region InterfaceBorrarController
      /// <summary>
      /// Uses the same 0 or 1 result pattern as the save handlers. Closing the form after success
      /// is left to OnAcceptEliminarModelAsync.
      /// </summary>
      private async Task<Result<int>> EliminarModelHandlerAsync()
      {
          var response = await _facade.EliminarModelAsync(EditModel);
          if (!response.Succeeded)
          {
              return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());
          }

          return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault());
      }
      #endregion
      #region InterfaceFacturarController
      /// <summary>
      /// Sends the model together with the two dates chosen in the invoice popup. Reloading the
      /// model afterwards is left to OnAcceptFacturarAsync.
      /// </summary>
      private async Task<Result<int>> FacturarModelHandlerAsync()
      {
          var response = await _facade.FacturarModelAsync(EditModel, DataFacturacio, DataComptable);
          if (!response.Succeeded)
          {
              return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());
          }
          return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault());
      }
      #endregion
      #region Implementace InterfaceBaseController

      /// <summary>
      /// ResultToastModel turns the result into the text and level passed to the toast service, so
      /// success and failure share one display path.
      /// </summary>
      private void DisplayToast(Result<int> result)
      {
          var r = new ResultToastModel(result);
          _toastService.ShowToast(r.ResultDescription, r.AdsToastLevel);
      }



      /// <summary>
      /// Clears the loading flag and goes to the list route with reloadSettings=true. It does not
      /// save or check IsDirty; callers decide whether that is acceptable.
      /// </summary>
      private async Task CloseFormAsync()
      {
          SetUIFlags(
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: false,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
              isImportsFlyoutVisible: IsImportsFlyoutVisible,
              isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
              isReportPopupVisible: IsReportPopupVisible,
              isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
              isFacturarPopupVisible: IsFacturarPopupVisible);

          // Client-side navigation, because forceLoad is false.
          _navigationManager.NavigateTo("/albaranscompra?reloadSettings=true", forceLoad: false);

          await Task.CompletedTask;
      }

      /// <summary>
      /// Printing is enabled only when KeyDoc is positive; for example, 0 disables it and 15
      /// enables it.
      /// </summary>
      public bool GetIsImprimirModelButtonEnabled()
          => EditModel.KeyDoc > 0;

      /// <summary>
      /// Closing the report hides both the report popup and the exit confirmation.
      /// </summary>
      public async Task OnTancarReportAsync()
      {
          SetUIFlags(
                 mostrarSortirPopupVisible: false,
                 mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                 isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                 isDirty: IsDirty,
                 expandGroups: ExpandGroups,
                 isLoadingForm: IsLoadingForm,
                 isValidationFlyoutOpen: IsValidationFlyoutOpen,
                 isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                 isImportsFlyoutVisible: IsImportsFlyoutVisible,
                 isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                 isReportPopupVisible: false,
                 isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                 isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }
      /// <summary>
      /// Requires a positive KeyDoc and a state other than LiquidatTancat. For example, KeyDoc 15
      /// in Pendent gives true, KeyDoc 15 in LiquidatTancat gives false, and KeyDoc 0 gives false
      /// whatever the state.
      /// </summary>
      public bool GetIsFacturarModelButtonEnabled()
      {
          return EditModel.KeyDoc > 0 && EditModel.Estat != EstatsDocumentEnum.LiquidatTancat;
      }

      /// <summary>
      /// Looks up the key in the localizer and returns the resulting LocalizedString through its
      /// implicit string conversion.
      /// </summary>
      public string BuscarTrad(string trad)
          => _trad[trad];

      /// <summary>
      /// Fetches the header totals for the current KeyDoc and opens the flyout only when data comes
      /// back.
      /// </summary>
      public async Task MostrarImportsFlyoutAsync()
      {
          ImportsReq = await _facade.GetImportsCapcaleraAsync(EditModel.KeyDoc);
          // The flyout stays closed and ImportsReq is left null.
          if (ImportsReq is null)
              return;

          SetUIFlags(
                 mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                 mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                 isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                 isDirty: IsDirty,
                 expandGroups: ExpandGroups,
                 isLoadingForm: IsLoadingForm,
                 isValidationFlyoutOpen: IsValidationFlyoutOpen,
                 isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                 isImportsFlyoutVisible: true,
                 isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                 isReportPopupVisible: IsReportPopupVisible,
                 isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                 isFacturarPopupVisible: IsFacturarPopupVisible);
      }

      /// <summary>
      /// Only hides the flyout and leaves the last ImportsReq in place.
      /// </summary>
      public async Task TancarImportsFlyoutAsync()
      {
          SetUIFlags(
                 mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                 mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                 isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                 isDirty: IsDirty,
                 expandGroups: ExpandGroups,
                 isLoadingForm: IsLoadingForm,
                 isValidationFlyoutOpen: IsValidationFlyoutOpen,
                 isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                 isImportsFlyoutVisible: false,
                 isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                 isReportPopupVisible: IsReportPopupVisible,
                 isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                 isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// Each call flips ExpandGroups, so two calls restore the original state.
      /// </summary>
      public void CanviarEstatGroups() =>
          SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: !ExpandGroups,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);

      /// <summary>
      /// Toggles the validation flyout. The button that opens it is handled separately by the
      /// submit handlers.
      /// </summary>
      public void CanviarEstatValidationFlyout()
        => SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: ExpandGroups,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: !IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);
        
      /// <summary>
      /// Unlike the toggle above, this always closes the flyout, so it is safe to call whether or
      /// not the flyout is open.
      /// </summary>
      public void TancarValidationFlyout()
        => SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: ExpandGroups,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: false,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);
        

      /// <summary>
      /// Handles a submit that passed form validation by creating, cloning or updating through the
      /// facade, then shows the outcome as a toast.
      /// </summary>
      public async Task HandleValidSubmitAsync()
      {
        // A clean form skips the save entirely and shows no toast.
        if (!IsDirty) return;
        // A valid submit hides the validation flyout and its button, which
        // HandleInvalidSubmitAsync had shown.
        SetUIFlags(
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: false,
              isValidationFlyoutButtonVisible: false,
              isImportsFlyoutVisible: IsImportsFlyoutVisible,
              isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
              isReportPopupVisible: IsReportPopupVisible,
              isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
              isFacturarPopupVisible: IsFacturarPopupVisible);

        Result<int> dbResult;
        // Alta
        if (_formAction == FormAction.Create || _formAction == FormAction.Clone)
        {
            // Create and Clone both insert a new record. On success, AltaModelHandlerAsync has
            // already reinitialized the form as Modify.
            dbResult = await AltaModelHandlerAsync();
        }
        // Modificar
        else
        {
            // 1- Actualitzem el model de disc
            dbResult = await ModificarModelHandlerAsync();
            // Only a saved note is reloaded: a refused save keeps the user's edits.
            if (dbResult.Succeeded)
            {
                // 2. Actualitzem el model d'edició
                await RefreshModelModificatAsync(EditModel.Id);
                // 3. Actualitzem les propietats del model de visualització i d'algunes propietas
                //    del model d'edició que s'hagin pogut modificar al formulari
                RefreshRootModel();
            }
        }
        
        // The toast is shown for both outcomes, before the dirty flag is cleared.
        DisplayToast(dbResult);
        // Actualitzem el color del botó d'esborrar segons l'estat del model
        if (dbResult.Succeeded)
        {
          // Only a successful save clears IsDirty. The delete button keeps what the reload set from
          // the note's state. After a failure the form stays dirty, so the user can retry or is
          // asked for confirmation on close.
          SetUIFlags(
                mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                isDirty: false,
                expandGroups: ExpandGroups,
                isLoadingForm: IsLoadingForm,
                isValidationFlyoutOpen: IsValidationFlyoutOpen,
                isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                isImportsFlyoutVisible: IsImportsFlyoutVisible,
                isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                isReportPopupVisible: IsReportPopupVisible,
                isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                isFacturarPopupVisible: IsFacturarPopupVisible);
        }
      }

      /// <summary>
      /// Runs when form validation fails. Nothing is sent to the facade.
      /// </summary>
      public async Task HandleInvalidSubmitAsync()
      {
        // Uses code -1 to tell a local validation failure apart from the facade's 0 failures, and
        // shows the localized message as a toast.
        var result = await Result<int>.FailAsync(-1, _trad["Registre invàlid, revisa els camps!"]);
        DisplayToast(result);
        // Expands every group and shows the validation flyout button. The flyout itself keeps its
        // current open state.
        SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: true,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: true,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);
      }

      /// <summary>
      /// Only opens the delete confirmation. The actual delete waits for
      /// OnAcceptEliminarModelAsync.
      /// </summary>
      public async Task EliminarModelAsync()
      {
          SetUIFlags(
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: true,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
              isImportsFlyoutVisible: IsImportsFlyoutVisible,
              isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
              isReportPopupVisible: IsReportPopupVisible,
              isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
              isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// Deletes the current EditModel through the facade and shows the result.
      /// </summary>
      public async Task OnAcceptEliminarModelAsync()
      {
        var result = await EliminarModelHandlerAsync();
        DisplayToast(result);
        if (result.Succeeded)
        {
            SetUIFlags(
                mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                mostrarEliminarModelPopupVisible: false,
                isEliminarModelButtonEnabled:IsEliminarModelButtonEnabled,
                isDirty: IsDirty,
                expandGroups: ExpandGroups,
                isLoadingForm: IsLoadingForm,
                isValidationFlyoutOpen: IsValidationFlyoutOpen,
                isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                isImportsFlyoutVisible:IsImportsFlyoutVisible,
                isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                isReportPopupVisible: IsReportPopupVisible,
                isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                isFacturarPopupVisible: IsFacturarPopupVisible);
            // After a successful delete, the form returns to the list route. On failure the popup
            // stays open so the user can retry or reject.
            await CloseFormAsync();
        }
      }

      /// <summary>
      /// Hides the delete confirmation without changing anything else.
      /// </summary>
      public async Task OnRejectEliminarModelAsync()
      {
          SetUIFlags(
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: false,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
              isImportsFlyoutVisible: IsImportsFlyoutVisible,
              isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
              isReportPopupVisible: IsReportPopupVisible,
              isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
              isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }
      
      /// <summary>
      /// With unsaved edits the exit confirmation opens; otherwise the form closes at once.
      /// </summary>
      public async Task TancarFormAsync()
      {
          if (IsDirty)
          {
              SetUIFlags(
                  mostrarSortirPopupVisible: true,
                  mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                  isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                  isDirty: IsDirty,
                  expandGroups: ExpandGroups,
                  isLoadingForm: IsLoadingForm,
                  isValidationFlyoutOpen: IsValidationFlyoutOpen,
                  isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                  isImportsFlyoutVisible: IsImportsFlyoutVisible,
                  isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                  isReportPopupVisible: IsReportPopupVisible,
                  isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                  isFacturarPopupVisible: IsFacturarPopupVisible);
          }
          else
          {
              await CloseFormAsync();
          }
      }
      
      /// <summary>
      /// Confirming the exit closes the form without saving, so pending edits are discarded.
      /// </summary>
      public async Task OnAcceptTancarAsync()
      {
          await CloseFormAsync();
      }

      /// <summary>
      /// Cancels the exit and keeps the form open with its edits and dirty state intact.
      /// </summary>
      public async Task OnRejectTancarAsync()
      {
          SetUIFlags(
              mostrarSortirPopupVisible: false,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
              isImportsFlyoutVisible: IsImportsFlyoutVisible,
              isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
              isReportPopupVisible: IsReportPopupVisible,
              isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
              isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }


      /// <summary>
      /// This confirmation comes before the report opens. Accepting it opens the report, rejecting
      /// it closes it.
      /// </summary>
      public async Task MostrarReportValidationPopupAsync()
      {
          SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: ExpandGroups,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: true,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// Swaps the confirmation for the report popup in one SetUIFlags call, so both are never
      /// visible together.
      /// </summary>
      public async Task OnAcceptMostrarReportAsync()
      {
          SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: ExpandGroups,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: false,
            isReportPopupVisible: true,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// Hides the confirmation and leaves the report popup as it was.
      /// </summary>
      public async Task OnRejectMostrarReportAsync()
      {
          SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: ExpandGroups,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: false,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: IsFacturarPopupVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// Opens the invoice popup and resets both dates, so each opening starts from the current
      /// moment rather than earlier values.
      /// </summary>
      public async Task FacturarModelAsync()
      {
          SetUIFlags(
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
              isImportsFlyoutVisible: IsImportsFlyoutVisible,
              isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
              isReportPopupVisible: IsReportPopupVisible,
              isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
              isFacturarPopupVisible: true);
          // DateTime.Now is local server time and includes the time of day.
          DataFacturacio = DateTime.Now;
          DataComptable = DateTime.Now;
          await Task.CompletedTask;
      }
      
      /// <summary>
      /// Invoices through the facade and shows the result.
      /// </summary>
      public async Task OnAcceptFacturarAsync()
      {

          var result = await FacturarModelHandlerAsync();
          DisplayToast(result);
          // Actualitzem el model fins que aquest estigui refrescat.
          if (result.Succeeded)
          {
              // Reloads the model so the new state from the facade is shown, then rebuilds
              // RootModel from it.
              await RefreshModelModificatAsync(EditModel.Id);
              RefreshRootModel();
              // Closes the invoice popup and opens the report only if MostrarReportFactura is
              // true. On failure none of this runs, so the popup stays open.
              SetUIFlags(
                  mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                  mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                  isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                  isDirty: IsDirty,
                  expandGroups: ExpandGroups,
                  isLoadingForm: IsLoadingForm,
                  isValidationFlyoutOpen: IsValidationFlyoutOpen,
                  isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
                  isImportsFlyoutVisible: IsImportsFlyoutVisible,
                  isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
                  isReportPopupVisible: MostrarReportFactura,
                  isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
                  isFacturarPopupVisible: false);
          }
      }

      /// <summary>
      /// Closes the invoice popup. The chosen dates stay in DataFacturacio and DataComptable until
      /// the popup is opened again.
      /// </summary>
      public async Task OnRejectFacturarAsync()
      {
          SetUIFlags(
            mostrarSortirPopupVisible: MostrarSortirPopupVisible,
            mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
            isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
            isDirty: IsDirty,
            expandGroups: ExpandGroups,
            isLoadingForm: IsLoadingForm,
            isValidationFlyoutOpen: IsValidationFlyoutOpen,
            isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible,
            isImportsFlyoutVisible: IsImportsFlyoutVisible,
            isMostrarReportValidationPopupVisible: IsMostrarReportValidationPopupVisible,
            isReportPopupVisible: IsReportPopupVisible,
            isFacturarModelButtonEnabled: IsFacturarModelButtonEnabled,
            isFacturarPopupVisible: false);
          await Task.CompletedTask;
      }
      #endregion
      #region DataSource 

      /// <summary>
      /// Copies the supplier's currency, payment method, creditor, ports and VAT modality into the
      /// model, then looks up that currency's exchange rate. A null supplier leaves the model
      /// untouched.
      /// </summary>
      public async Task OnSelectedProveidorEventHandlerAsync(ProveidorAlbaraCompraMinimalRes proveidor)
      {
          if (proveidor is not null)
          {
              EditModel.Proveidor = proveidor;
              EditModel.Moneda = proveidor.Moneda;
              EditModel.FormaPago = proveidor.FormaPago;
              EditModel.Creditor = proveidor.Creditor;
              EditModel.Ports = proveidor.Ports;
              EditModel.ModalitatIva = proveidor.ModalitatIva;
              // Uses the currency's code for the lookup, which happens after Moneda is assigned,
              // so CanviDivisa always matches the currency just set.
              MonedaCanviMinimalRes canviDivisa = await _facade.GetCanviDivisaSegonsEmpresaAsync(proveidor.Moneda.CodiMoneda);
              EditModel.CanviDivisa = canviDivisa.Canvi;
          }
      }
      /// <summary>
      /// Refetches the list each time the dropdown opens (true). Closing it (false) does nothing.
      /// The other dropdown handlers below follow the same rule for their own lists.
      /// </summary>
      public async Task OnDropDownMagatzemVisibleChangedAsync(bool value)
      {
          if (value)
          {
              MagatzemsDataSource = await _facade.MagatzemCmbDataAsync();
          }
      }
      
      public async Task OnDropDownProveidorVisibleChangedAsync(bool value)
      {
          if (value)
          {
              ProveidorsDataSource = await _facade.ProveidorCmbDataAsync();
          }
      }
      
      public async Task OnDropDownMonedaVisibleChangedAsync(bool value)
      {
          if (value)
          {
              MonedesDataSource = await _facade.MonedaCmbDataAsync();
          }
      }
      
      public async Task OnDropDownFormaPagoVisibleChangedAsync(bool value)
      {
          if (value)
          {
              FormesPagoDataSource = await _facade.FormaPagoCmbDataAsync();
          }
      }
      
      public async Task OnDropDownCreditorVisibleChangedAsync(bool value)
      {
          if (value)
          {
              CreditorsDataSource = await _facade.CreditorCmbDataAsync();
          }
      }
      
      public async Task OnDropDownPortVisibleChangedAsync(bool value)
      {
          if (value)
          {
              PortsEnumDataSource = await _facade.PortEnumCmbDataAsync();
          }
      }
      
      public async Task OnDropDownModalitatIvaVisibleChangedAsync(bool value)
      {
          if (value)
          {
              ModIvesDataSource = await _facade.ModalitatIvaCmbDataAsync();
          }
      }

      #endregion
        /// <summary>
        /// Runs only if Dispose was never called. With false it touches no managed objects and only
        /// marks the instance disposed.
        /// </summary>
        ~AlbaraCompraFormController()
        {
            Dispose(false);
        }

        /// <summary>
        /// The event handler is detached only when disposing is true, because the finalizer must
        /// not touch other managed objects.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (EditModel != null)
                    {
                        // Detaches the handler from the current EditModel so the model no longer
                        // holds a reference to this controller.
                        EditModel.PropertyChanged -= OnViewModelPropertyChangedEventHandler;
                    }
                }
                _disposed = true;
            }
        }
        
        /// <summary>
        /// Runs the full cleanup once; later calls do nothing because of _disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the finalizer has nothing left to do, so it is removed
            // from the finalization queue.
            GC.SuppressFinalize(this);
        }
    }
}
