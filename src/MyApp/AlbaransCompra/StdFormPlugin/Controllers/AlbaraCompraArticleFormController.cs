/*
 * Holds the state and actions of the popup that edits one line of a purchase note. The popup calls
 * InitFormAsync first: it stores the keys, action and closing callback, loads the article and VAT
 * lists through the facade, fetches the line for that action, and subscribes to the line's
 * PropertyChanged so that any edit marks it dirty. Saving, deleting and closing all go through the
 * facade and end by writing the UI flags in SetUIFlags, which the popup reads to show its panels
 * and confirmations. Closing invokes the parent's callback, and Dispose detaches the change
 * handler.
 */
using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdFormPlugin.Facades;
using MyApp.AlbaransCompra.StdSharedPlugin.App.Translations;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.SerieLotFeatures.Projections;
using MyApp.Application.Features.TipusIvaFeatures.Projections;
using MyApp.Common.Data.Models;
using MyApp.Common.Enums;
using MyApp.Common.Services;
using MyApp.Common.Wrapper;

namespace MyApp.AlbaransCompra.StdFormPlugin.Controllers
{
    /// <summary>
    /// All visible state lives in public properties that the popup reads. No method here calls
    /// StateHasChanged, so the popup shows a change only when it renders again.
    /// </summary>
    public class AlbaraCompraArticleFormController : IAlbaraCompraArticleFormController, IDisposable
    {
      #region Injections Parameters
      private IAdsToastService _toastService { get; set; }
      private IAlbaraCompraArticleFacade _facade { get; set; }
      private IStringLocalizer<AlbaransCompraTranslation> _trad { get; set; }
      #endregion
      #region Atributs
      /// <summary>
      /// These lists start null and are filled by InitFormAsync and the dropdown handlers.
      /// SerieLotsDataSource is first set inside SetEditModelAsync, so it stays null if the line
      /// could not be loaded.
      /// </summary>
      public List<ArticleAlbaraCompraMinimalRes> ArticlesDataSource { get; private set; }
      public List<SerieLotMinimalRes> SerieLotsDataSource { get; private set; }
      public List<TipusIvaMinimalRes> TipusIvasDataSource { get; private set; }
      /// <summary>
      /// _formAction and _pkeys start as the values the popup passed and switch to Modify and the
      /// stored keys once a new or cloned line is saved, so later saves update that line instead of
      /// inserting again.
      /// </summary>
      private FormAction _formAction { get; set; }
      private AlbaraCompraArticlePkeysReq _pkeys { get; set; }
      /// <summary>
      /// Stays a default EventCallback until InitFormAsync sets it.
      /// </summary>
      private EventCallback _onFormIsClosing { get; set; }

      /// <summary>
      /// Within this class these flags are written only through SetUIFlags.
      /// </summary>
      public bool IsLoadingForm { get; set; }
      public int ActiveTabIndex { get; set; }
      public bool ExpandGroups { get; set; }
      /// <summary>
      /// EditModel is replaced, not changed in place, whenever a line is loaded or saved, so a
      /// reference to an older model held elsewhere goes stale.
      /// </summary>
      public AlbaraCompraArticleModel EditModel { get; set; }
      public AlbaraCompraRootModel RootModel { get; set; }

      public bool IsPopupVisible { get; set; }
      public bool MostrarSortirPopupVisible { get; set; }
      public bool IsValidationFlyoutButtonVisible { get; set; }
      public bool IsValidationFlyoutOpen { get; set; }
      public bool IsDirty { get; set; }
      public bool IsEliminarModelButtonEnabled { get; set; }
      public bool MostrarEliminarModelPopupVisible { get; set; }

      /// <summary>
      /// Lets Dispose do its work only once.
      /// </summary>
      private bool _disposed = false;
      #endregion
      #region InterfaceBaseElement

      public AlbaraCompraArticleFormController(
        IAdsToastService toastService,
        IAlbaraCompraArticleFacade facade,
        IStringLocalizer<AlbaransCompraTranslation> trad)
      {
          // Each dependency is checked here, so a missing registration fails when the controller
          // is created rather than on first use.
          _toastService = toastService ?? throw new ArgumentNullException("ToastService not injected");
          _facade = facade ?? throw new ArgumentNullException("Facade not injected");
          _trad = trad ?? throw new ArgumentNullException("Trad not ijected");
          // EditModel starts as an empty line, so the popup and its loading panel can render
          // before InitFormAsync finishes.
          EditModel = new AlbaraCompraArticleModel();
      }

      /// <summary>
      /// This is the single place where the UI flags are written. Every caller passes all nine
      /// values, and passing a flag's current property value leaves that flag as it is.
      /// </summary>
      private void SetUIFlags(
          bool isPopupVisible,
          bool mostrarSortirPopupVisible,
          bool mostrarEliminarModelPopupVisible,
          bool isEliminarModelButtonEnabled,
          bool isDirty,
          bool expandGroups,
          bool isLoadingForm,
          bool isValidationFlyoutOpen,
          bool isValidationFlyoutButtonVisible)
      {
          // These are plain assignments that raise no change notification, so the popup shows the
          // new flags on its next render.
          IsPopupVisible = isPopupVisible;
          MostrarSortirPopupVisible = mostrarSortirPopupVisible;
          MostrarEliminarModelPopupVisible = mostrarEliminarModelPopupVisible;
          IsEliminarModelButtonEnabled = isEliminarModelButtonEnabled;
          IsDirty = isDirty;
          ExpandGroups = expandGroups;
          IsLoadingForm = isLoadingForm;
          IsValidationFlyoutOpen = isValidationFlyoutOpen;
          IsValidationFlyoutButtonVisible = isValidationFlyoutButtonVisible;
      }

      /// <summary>
      /// The lines of a LiquidatTancat note are read-only, as its header.
      /// </summary>
      public bool GetIsFormReadOnly()
          => RootModel?.Estat == EstatsDocumentEnum.LiquidatTancat;

      /// <summary>
      /// Saving is offered only while there are unsaved changes.
      /// </summary>
      public bool GetCanSave()
          => IsDirty;

      public bool GetPopupVisible()
          => IsPopupVisible;

      public bool GetTancarPopupVisible()
          => MostrarSortirPopupVisible;

      /// <summary>
      /// A series or lot is chosen only for an article kept by series or lot.
      /// </summary>
      public bool GetSerieLotEnabled()
          => EditModel?.Article?.ControlaSerieLot == true;

      /// <summary>
      /// The LocalizedString is converted to its Value. With the standard resource-based localizer,
      /// a key that has no translation comes back as the key text itself.
      /// </summary>
      public string BuscarTrad(string trad)
          => _trad[trad];
      #endregion
      #region InterfaceAltaController
      /// <summary>
      /// This must run before any other call, because it is the only place that sets RootModel and
      /// the closing callback. The flags change in two steps: popup shown, groups expanded and
      /// loading on first, then loading off, with the delete button enabled only for Modify on a
      /// note that is not LiquidatTancat.
      /// </summary>
      public async Task InitFormAsync(FormAction formAction, AlbaraCompraArticlePkeysReq pkeys, AlbaraCompraRootModel rootModel, EventCallback onFormIsClosing)
      {
          _formAction = formAction;
          _pkeys = pkeys;
          _onFormIsClosing = onFormIsClosing;
          RootModel = rootModel;

          // The popup is shown and the loading state set before any await, so the loading panel is
          // visible while the lists and the line are fetched.
          SetUIFlags(
              isPopupVisible: true,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: true,
              isLoadingForm: true,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);

          // The two lists are awaited one after the other, before the line. The series/lot list
          // needs the line's article, so it is loaded later, in SetEditModelAsync.
          ArticlesDataSource = await _facade.ArticleCmbDataAsync();
          TipusIvasDataSource = await _facade.TipusIvaCmbDataAsync();

          AlbaraCompraArticleModel? model = null;
          // Only one of the three ifs can match. Any other FormAction leaves model null, and the
          // popup closes below.
          if (formAction == FormAction.Create)
              model = await _facade.InitAltaModelAsync(pkeys.KeyDoc);
          if (formAction == FormAction.Modify)
              model = await _facade.InitModificarModelAsync(pkeys);
          if (formAction == FormAction.Clone)
              model = await _facade.InitClonarModelAsync(pkeys);

          // A line that can no longer be loaded closes the popup.
          if (model is null)
          {
              // CloseFormAsync invokes the parent's callback, so the parent learns that the line
              // is gone, and no toast is shown.
              await CloseFormAsync();
              return;
          }

          // The change handler is attached only here, so the values the facade put on the model
          // while loading it do not mark the line dirty.
          await SetEditModelAsync(model);
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: _formAction == FormAction.Modify && !GetIsFormReadOnly(),
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: false,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
      }

      /// <summary>
      /// The handler moves to the new model, and the series/lots of its article are loaded.
      /// </summary>
      private async Task SetEditModelAsync(AlbaraCompraArticleModel model)
      {
          // Detaching from the previous line first keeps the old model, which holds a reference to
          // this handler, from still setting IsDirty when it changes.
          if (EditModel is not null)
              EditModel.PropertyChanged -= OnViewModelPropertyChangedEventHandler;
          EditModel = model;
          EditModel.PropertyChanged += OnViewModelPropertyChangedEventHandler;
          // Passing true runs the same load as opening the series/lot dropdown.
          await OnDropDownSerieLotVisibleChangedAsync(true);
      }

      /// <summary>
      /// Any property change marks the line dirty and turns off the delete button, as in the
      /// note's header.
      /// </summary>
      private void OnViewModelPropertyChangedEventHandler(object? sender, PropertyChangedEventArgs e)
      {
          // The event's arguments are never read, so every PropertyChanged the model raises
          // counts, including those caused by the article and VAT handlers below.
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: false,
              isDirty: true,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
      }

      /// <summary>
      /// A new or cloned line is stored, and the popup goes on editing the stored line.
      /// </summary>
      private async Task<Result<int>> AltaModelHandlerAsync()
      {
          // On failure the edit model, action and keys stay as they were, so the user can correct
          // the line and save again. The first message, or null if there is none, goes into the
          // toast.
          var response = await _facade.AltaModelAsync(EditModel);
          if (!response.Succeeded)
              return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());

          // Switching to Modify and to the returned keys before reloading makes the next save
          // update this line and makes delete target it.
          _formAction = FormAction.Modify;
          _pkeys = response.Data;
          // The stored line is read back and replaces EditModel, so the popup shows the line as
          // stored.
          await SetEditModelAsync(await _facade.InitModificarModelAsync(_pkeys));
          return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault());
      }
      #endregion
      #region InterfaceModificarController
      private async Task<Result<int>> ModificarModelHandlerAsync()
      {
          var response = await _facade.ModificarModelAsync(EditModel);
          if (!response.Succeeded)
              return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());

          // After an update the line is reloaded the same way as after an insert, with the keys
          // unchanged.
          await SetEditModelAsync(await _facade.InitModificarModelAsync(_pkeys));
          return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault());
      }

      public async Task HandleValidSubmitAsync()
      {
          // Nothing is sent when there are no changes.
          if (!IsDirty) return;
          // The validation flyout and its button are hidden before the call, because the form has
          // passed validation.
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: false,
              isValidationFlyoutButtonVisible: false);

          // Anything other than Modify, that is Create or Clone, inserts a new line.
          var dbResult = _formAction == FormAction.Modify
              ? await ModificarModelHandlerAsync()
              : await AltaModelHandlerAsync();

          // The toast is shown whatever the outcome. On failure IsDirty stays true, so the user
          // can retry.
          DisplayToast(dbResult);
          // Only a successful save clears IsDirty and enables the delete button.
          if (dbResult.Succeeded)
          {
              SetUIFlags(
                  isPopupVisible: IsPopupVisible,
                  mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                  mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                  isEliminarModelButtonEnabled: true,
                  isDirty: false,
                  expandGroups: ExpandGroups,
                  isLoadingForm: IsLoadingForm,
                  isValidationFlyoutOpen: IsValidationFlyoutOpen,
                  isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
          }
      }

      public async Task HandleInvalidSubmitAsync()
      {
          // -1 is the code of a client-side validation failure.
          var result = await Result<int>.FailAsync(-1, _trad["Registre invàlid, revisa els camps!"]);
          DisplayToast(result);
          // Groups are expanded and the flyout button shown so the invalid fields and the list of
          // messages can be reached; whether the flyout itself is open does not change.
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: true,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: true);
      }
      #endregion
      #region InterfaceBorrarController

      /// <summary>
      /// This only opens the confirmation popup. The deletion happens in
      /// OnAcceptEliminarModelAsync.
      /// </summary>
      public async Task EliminarModelAsync()
      {
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: true,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// On success the popup closes. On failure the confirmation stays open and the toast shows
      /// the reason.
      /// </summary>
      public async Task OnAcceptEliminarModelAsync()
      {
          // Deletion uses _pkeys, which after a new line's first save are the stored keys, not the
          // keys the popup opened with.
          var response = await _facade.EliminarModelAsync(_pkeys);
          var result = response.Succeeded
              ? await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault())
              : await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());
          DisplayToast(result);
          if (result.Succeeded)
          {
              // The confirmation is hidden here because CloseFormAsync resets the popup and exit
              // flags but leaves this one as it is.
              SetUIFlags(
                  isPopupVisible: IsPopupVisible,
                  mostrarSortirPopupVisible: MostrarSortirPopupVisible,
                  mostrarEliminarModelPopupVisible: false,
                  isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                  isDirty: IsDirty,
                  expandGroups: ExpandGroups,
                  isLoadingForm: IsLoadingForm,
                  isValidationFlyoutOpen: IsValidationFlyoutOpen,
                  isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
              await CloseFormAsync();
          }
      }

      public async Task OnRejectEliminarModelAsync()
      {
          // Only the confirmation closes. The line, its dirty state and the delete button are
          // untouched.
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: false,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
          await Task.CompletedTask;
      }
      #endregion
      #region Implementace InterfaceBaseController

      /// <summary>
      /// Confirmation is asked only when there are unsaved changes. A clean line closes straight
      /// away.
      /// </summary>
      public async Task TancarFormAsync()
      {
          if (IsDirty)
          {
              SetUIFlags(
                  isPopupVisible: IsPopupVisible,
                  mostrarSortirPopupVisible: true,
                  mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
                  isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
                  isDirty: IsDirty,
                  expandGroups: ExpandGroups,
                  isLoadingForm: IsLoadingForm,
                  isValidationFlyoutOpen: IsValidationFlyoutOpen,
                  isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
          }
          else
          {
              await CloseFormAsync();
          }
      }

      /// <summary>
      /// The popup's own close button follows the same rule as the toolbar's.
      /// </summary>
      public async Task PopupClosingAsync()
      {
          await TancarFormAsync();
      }

      /// <summary>
      /// Accepting closes without saving, and any pending changes are discarded.
      /// </summary>
      public async Task OnAcceptTancarAsync()
      {
          await CloseFormAsync();
      }

      public async Task OnRejectTancarAsync()
      {
          // Rejecting hides the confirmation and goes on editing with IsDirty still set, so the
          // next close asks again.
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: false,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// Hides the popup and tells the grid, which reloads its lines.
      /// </summary>
      private async Task CloseFormAsync()
      {
          // Loading is switched off because this also runs from InitFormAsync when no line is
          // found, while the form is still in its loading state.
          SetUIFlags(
              isPopupVisible: false,
              mostrarSortirPopupVisible: false,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: false,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
          // The callback runs after the flags are set, so the parent finds the popup already
          // hidden when it reacts.
          await _onFormIsClosing.InvokeAsync();
      }

      private void DisplayToast(Result<int> result)
      {
          var r = new ResultToastModel(result);
          _toastService.ShowToast(r.ResultDescription, r.AdsToastLevel);
      }

      /// <summary>
      /// Toggles between expanded and collapsed groups. InitFormAsync and an invalid submit always
      /// expand them.
      /// </summary>
      public void CanviarEstatGroups() =>
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: !ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);

      /// <summary>
      /// Toggles the validation flyout. HandleValidSubmitAsync closes it and hides its button.
      /// </summary>
      public void CanviarEstatValidationFlyout() =>
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: !IsValidationFlyoutOpen,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);

      /// <summary>
      /// Closes the flyout but leaves its button visible, so it can be opened again.
      /// </summary>
      public void TancarValidationFlyout() =>
          SetUIFlags(
              isPopupVisible: IsPopupVisible,
              mostrarSortirPopupVisible: MostrarSortirPopupVisible,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible,
              isEliminarModelButtonEnabled: IsEliminarModelButtonEnabled,
              isDirty: IsDirty,
              expandGroups: ExpandGroups,
              isLoadingForm: IsLoadingForm,
              isValidationFlyoutOpen: false,
              isValidationFlyoutButtonVisible: IsValidationFlyoutButtonVisible);
      #endregion
      #region DataSource

      /// <summary>
      /// Choosing an article copies its description, unit, price and VAT type into the line, as
      /// choosing a supplier does in the header, and drops a series/lot of another article.
      /// Null is ignored.
      /// </summary>
      public async Task OnSelectedArticleEventHandlerAsync(ArticleAlbaraCompraMinimalRes article)
      {
          if (article is not null)
          {
              // The order matters: the article is set before the series/lot reload, so
              // GetSerieLotEnabled and SerieLotCmbDataAsync see the new article, and the article's
              // VAT type replaces any VAT type chosen earlier.
              EditModel.Article = article;
              EditModel.Descripcio = article.NomArticle;
              EditModel.CodiUnitatArticle = article.CodiUnitatArticle;
              EditModel.PreuAmbDivisa = article.Preu;
              EditModel.SerieLot = null;
              await OnSelectedTipusIvaEventHandlerAsync(article.TipusIva);
              await OnDropDownSerieLotVisibleChangedAsync(true);
          }
      }

      /// <summary>
      /// Choosing a VAT type copies its VAT and surcharge percentages. Null is ignored.
      /// </summary>
      public async Task OnSelectedTipusIvaEventHandlerAsync(TipusIvaMinimalRes tipusIva)
      {
          if (tipusIva is not null)
          {
              // A VAT type chosen here replaces the one the article brought, until another article
              // is chosen.
              EditModel.TipusIva = tipusIva;
              EditModel.PercentIva = tipusIva.PercentIva;
              EditModel.PercentRecarrec = tipusIva.PercentRecarrec;
          }
          await Task.CompletedTask;
      }

      /// <summary>
      /// The lists are fetched again every time their dropdown opens. The series/lots are those of
      /// the line's article, and none for an article not kept by series or lot.
      /// </summary>
      public async Task OnDropDownArticleVisibleChangedAsync(bool value)
      {
          if (value)
          {
              ArticlesDataSource = await _facade.ArticleCmbDataAsync();
          }
      }

      public async Task OnDropDownSerieLotVisibleChangedAsync(bool value)
      {
          if (value)
          {
              // GetSerieLotEnabled is true only when EditModel.Article is set and ControlaSerieLot
              // is true, so Article is never null when CodiArticle is read.
              SerieLotsDataSource = GetSerieLotEnabled()
                  ? await _facade.SerieLotCmbDataAsync(EditModel.Article.CodiArticle)
                  : new List<SerieLotMinimalRes>();
          }
      }

      public async Task OnDropDownTipusIvaVisibleChangedAsync(bool value)
      {
          if (value)
          {
              TipusIvasDataSource = await _facade.TipusIvaCmbDataAsync();
          }
      }
      #endregion

        /// <summary>
        /// Only the change handler on the current line is detached. Nothing else is released here.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                if (EditModel != null)
                {
                    EditModel.PropertyChanged -= OnViewModelPropertyChangedEventHandler;
                }
                _disposed = true;
            }
        }
    }
}
