/*
 * Drives the purchase note's line grid: it holds the rows, the UI flags the view binds to, and the
 * keys and action of the line popup to open. InitGridAsync must run first, because it stores the
 * root model and the parent callback that every later reload and refresh uses. Opening a line only
 * sets PKeys, PopupFormAction and the popup flag. Closing the popup, or confirming a deletion,
 * reloads the lines through the facade and then invokes the parent callback. Deletion takes two
 * steps: EliminarModelAsync remembers the row and shows the confirmation, then accept or reject
 * acts on that remembered row.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.AlbaransCompra.StdFormPlugin.Facades;
using MyApp.AlbaransCompra.StdSharedPlugin.App.Translations;
using MyApp.AlbaransCompra.StdSharedPlugin.Data.Requests;
using MyApp.BlazorComponents;
using MyApp.Common.Data.Models;
using MyApp.Common.Enums;
using MyApp.Common.Services;
using MyApp.Common.Wrapper;

namespace MyApp.AlbaransCompra.StdFormPlugin.Controllers
{
    public class AlbaraCompraArticleGridController : IAlbaraCompraArticleGridController
    {
      #region Injections Parameters
      /// <summary>
      /// The injected services are set once in the constructor and never reassigned.
      /// </summary>
      private IAdsToastService _toastService { get; set; }
      private IAlbaraCompraArticleFacade _facade { get; set; }
      private IStringLocalizer<AlbaransCompraTranslation> _trad { get; set; }
      #endregion
      #region Atributs
      /// <summary>
      /// RootModel stays null until InitGridAsync runs; until then CanAltaRecord returns true,
      /// because null differs from LiquidatTancat.
      /// </summary>
      public AlbaraCompraRootModel RootModel { get; private set; }
      public AdsGrid GridRef { get; set; }
      public IEnumerable<AlbaraCompraArticleGridModel> DataSource { get; private set; }
      /// <summary>
      /// The composite row key is the same KeyDoc and Linia pair that GetPkeys copies into the
      /// popup and delete requests.
      /// </summary>
      public IReadOnlyList<string> KeyFieldNames { get; } =
          new[] { nameof(AlbaraCompraArticleGridModel.KeyDoc), nameof(AlbaraCompraArticleGridModel.Linia) };
      public bool IsLoadingGrid { get; private set; }
      public bool ShowPopupForm { get; private set; }
      /// <summary>
      /// PKeys and PopupFormAction are always written together in ObrirPopupFormAsync, and the
      /// popup reads them once ShowPopupForm turns true.
      /// </summary>
      public AlbaraCompraArticlePkeysReq PKeys { get; private set; }
      public FormAction PopupFormAction { get; private set; }
      public bool MostrarEliminarModelPopupVisible { get; private set; }

      private EventCallback _refreshParentForm;
      /// <summary>
      /// Set by EliminarModelAsync and read by OnAcceptEliminarModelAsync; it is never cleared, so
      /// it keeps the last row after accept or reject.
      /// </summary>
      private AlbaraCompraArticleGridModel _rowEliminar;
      #endregion
      #region InterfaceBaseElement

      public AlbaraCompraArticleGridController(
        IAdsToastService toastService,
        IAlbaraCompraArticleFacade facade,
        IStringLocalizer<AlbaransCompraTranslation> trad)
      {
          // Each dependency is required, so a missing one makes construction fail at once instead
          // of at first use.
          _toastService = toastService ?? throw new ArgumentNullException("ToastService not injected");
          _facade = facade ?? throw new ArgumentNullException("Facade not injected");
          _trad = trad ?? throw new ArgumentNullException("Trad not ijected");
      }

      /// <summary>
      /// This is the single place where the UI flags are written. Passing a flag's current
      /// property value leaves that flag as it is.
      /// </summary>
      private void SetUIFlags(
          bool isLoadingGrid,
          bool showPopupForm,
          bool mostrarEliminarModelPopupVisible)
      {
          IsLoadingGrid = isLoadingGrid;
          ShowPopupForm = showPopupForm;
          MostrarEliminarModelPopupVisible = mostrarEliminarModelPopupVisible;
      }

      /// <summary>
      /// Lines can be added, cloned and deleted only while the note is not LiquidatTancat, as the
      /// header. A line can always be opened; its popup is then read-only.
      /// </summary>
      public bool CanAltaRecord()
          => RootModel?.Estat != EstatsDocumentEnum.LiquidatTancat;

      public bool CanModificarRecord()
          => true;

      public bool CanClonarRecord()
          => CanAltaRecord();

      public bool CanEliminarRecord()
          => CanAltaRecord();

      /// <summary>
      /// The localizer indexer returns a LocalizedString, which converts implicitly to its text
      /// here.
      /// </summary>
      public string BuscarTrad(string trad)
          => _trad[trad];
      #endregion
      #region DataSource

      /// <summary>
      /// RootModel is set before the lines are fetched, so the grid renders with its loading panel.
      /// </summary>
      public async Task InitGridAsync(AlbaraCompraRootModel rootModel, EventCallback refreshParentForm)
      {
          RootModel = rootModel;
          // The callback is kept for later use, after the popup closes and after a confirmed
          // deletion.
          _refreshParentForm = refreshParentForm;
          await RefreshGridAsync();
      }

      private async Task RefreshGridAsync()
      {
          // Passing the current popup and delete flags keeps them as they are while only the
          // loading flag turns on.
          SetUIFlags(
              isLoadingGrid: true,
              showPopupForm: ShowPopupForm,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible);

          // The lines are fetched by the note's KeyDoc, so RootModel must already be set.
          var linies = await _facade.GetLiniesAsync(RootModel.RootPkeysDto.KeyDoc);
          foreach (var linia in linies)
          {
              // The masked strings are formatted with the note's own format strings; if
              // DecimalPreu were "N2", a price of 3.456 would show as "3.46".
              linia.PreuDivisaAmbMask = linia.PreuDivisa.ToString(RootModel.DecimalPreu);
              linia.ImportLiniaDivisaAmbMask = linia.ImportLiniaDivisa.ToString(RootModel.DecimalImport);
          }
          // DataSource is replaced only after every line has its masked text, so the grid never
          // shows a line without it.
          DataSource = linies;

          // If GetLiniesAsync throws, the exception propagates and this step is not reached, so
          // IsLoadingGrid stays true.
          SetUIFlags(
              isLoadingGrid: false,
              showPopupForm: ShowPopupForm,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible);
      }
      #endregion
      #region InterfacePopupForm
      public async Task AltaModelAsync()
      {
          // A new line carries only the note's KeyDoc; Linia keeps its default because the line
          // has no number yet.
          await ObrirPopupFormAsync(FormAction.Create, new AlbaraCompraArticlePkeysReq { KeyDoc = RootModel.RootPkeysDto.KeyDoc });
      }

      public async Task ModificarModelAsync(object row)
      {
          // The row must be an AlbaraCompraArticleGridModel; any other type throws
          // InvalidCastException.
          await ObrirPopupFormAsync(FormAction.Modify, GetPkeys((AlbaraCompraArticleGridModel)row));
      }

      public async Task ClonarModelAsync(object row)
      {
          // A clone opens with the source line's keys, and FormAction.Clone tells the popup to
          // treat them as a template.
          await ObrirPopupFormAsync(FormAction.Clone, GetPkeys((AlbaraCompraArticleGridModel)row));
      }

      private async Task ObrirPopupFormAsync(FormAction formAction, AlbaraCompraArticlePkeysReq pkeys)
      {
          // The action and keys are set before the flag, so the popup already has them when it
          // becomes visible.
          PopupFormAction = formAction;
          PKeys = pkeys;
          SetUIFlags(
              isLoadingGrid: IsLoadingGrid,
              showPopupForm: true,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible);
          await Task.CompletedTask;
      }

      /// <summary>
      /// The popup has closed: the grid reloads its lines and the parent form reloads the note, so
      /// the header's total follows the lines.
      /// </summary>
      public async Task PopupFormIsClosedAsync()
      {
          // The popup is hidden first, so it is gone while the lines reload.
          SetUIFlags(
              isLoadingGrid: IsLoadingGrid,
              showPopupForm: false,
              mostrarEliminarModelPopupVisible: MostrarEliminarModelPopupVisible);
          await RefreshGridAsync();
          // The parent runs only after the grid has reloaded, and it reloads the note with its
          // header total.
          await _refreshParentForm.InvokeAsync();
      }

      private static AlbaraCompraArticlePkeysReq GetPkeys(AlbaraCompraArticleGridModel row)
          => new AlbaraCompraArticlePkeysReq { KeyDoc = row.KeyDoc, Linia = row.Linia };
      #endregion
      #region InterfaceBorrarController

      /// <summary>
      /// This only opens the confirmation popup. The deletion happens in
      /// OnAcceptEliminarModelAsync.
      /// </summary>
      public async Task EliminarModelAsync(object row)
      {
          // The row is only remembered here; nothing is sent to the facade until the user accepts.
          _rowEliminar = (AlbaraCompraArticleGridModel)row;
          SetUIFlags(
              isLoadingGrid: IsLoadingGrid,
              showPopupForm: ShowPopupForm,
              mostrarEliminarModelPopupVisible: true);
          await Task.CompletedTask;
      }

      /// <summary>
      /// On success the grid and the parent form reload. On failure the confirmation popup stays
      /// open and the toast shows the reason.
      /// </summary>
      public async Task OnAcceptEliminarModelAsync()
      {
          var response = await _facade.EliminarModelAsync(GetPkeys(_rowEliminar));
          // The facade response becomes a Result<int> of 1 on success or 0 on failure, carrying
          // the first message, or null when there is none.
          var result = response.Succeeded
              ? await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault())
              : await Result<int>.FailAsync(0, response.Messages.FirstOrDefault());
          // The toast is shown for both outcomes.
          DisplayToast(result);
          if (result.Succeeded)
          {
              SetUIFlags(
                  isLoadingGrid: IsLoadingGrid,
                  showPopupForm: ShowPopupForm,
                  mostrarEliminarModelPopupVisible: false);
              // The grid reloads before the parent callback, the same order as after the popup
              // closes.
              await RefreshGridAsync();
              await _refreshParentForm.InvokeAsync();
          }
      }

      public async Task OnRejectEliminarModelAsync()
      {
          // Rejecting only hides the confirmation; the facade is never called.
          SetUIFlags(
              isLoadingGrid: IsLoadingGrid,
              showPopupForm: ShowPopupForm,
              mostrarEliminarModelPopupVisible: false);
          await Task.CompletedTask;
      }

      private void DisplayToast(Result<int> result)
      {
          // ResultToastModel derives the text and the toast level from the result.
          var r = new ResultToastModel(result);
          _toastService.ShowToast(r.ResultDescription, r.AdsToastLevel);
      }
      #endregion
    }
}
