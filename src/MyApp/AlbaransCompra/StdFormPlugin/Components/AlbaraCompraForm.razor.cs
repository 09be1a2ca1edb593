/*
 * Renders the AlbaraCompra edit page as one Blazor render tree. It has a loading panel holding an
 * EditForm over Controller.EditModel, followed by six sibling dialogs: close confirmation, delete
 * confirmation, the imports flyout, the print-option prompt, the report viewer and the Facturar
 * dialog. The component declares no fields: what it shows comes from Controller, inherited from
 * AlbaraCompraFormBase, and is read again on each render, while inputs write back through two-way
 * bindings. Buttons and dialog answers reach Controller handlers through EventCallbacks whose
 * receiver is this component, so the page re-renders once each handler finishes. Nothing is drawn
 * until Controller and its EditModel both exist. The Guardar item saves by submitting the form, so
 * EditForm validation, including the FluentValidation validator placed inside it, runs before
 * HandleValidSubmitAsync or HandleInvalidSubmitAsync is called.
 */
using DevExpress.Blazor;
using MyApp.AlbaransCompra.StdFormPlugin.Data.Models;
using MyApp.Application.Features.CreditorFeatures.Projections;
using MyApp.Application.Features.FormaPagoFeatures.Projections;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Application.Features.ModalitatIvaFeatures.Projections;
using MyApp.Application.Features.MonedaFeatures.Projections;
using MyApp.Application.Features.ProveidorFeatures.Projections;
using MyApp.Common.Data.Projections;
using MyApp.Common.Enums;

namespace MyApp.AlbaransCompra.StdFormPlugin.Components;
/// <summary>
/// Two routes reach the page: the bare path, and the path plus one segment that must parse as a
/// GUID. A path such as /albaracompra_form/123 matches neither route, because the :guid constraint
/// rejects the segment before this component is chosen.
/// </summary>
[Microsoft.AspNetCore.Components.Route("/albaracompra_form")]
[Microsoft.AspNetCore.Components.Route("/albaracompra_form/{Id:guid}")]
public class AlbaraCompraForm : AlbaraCompraFormBase
{
    /// <summary>
    /// Rebuilds the whole page on every render. Each Open/Add call takes a sequence number that
    /// Blazor's diff uses to match nodes between renders. Here the numbers rise in source order, no
    /// number is used twice, and conditional blocks have their own ranges, so a branch that appears
    /// or disappears shows up as added or removed nodes, not as mismatched ones. Give new calls
    /// fresh, increasing numbers.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // Nothing at all is rendered, dialogs included, until Controller and Controller.EditModel
        // are both non-null. Every branch below dereferences EditModel without further checks, so
        // this guard is what keeps a render with no model from throwing a NullReferenceException.
        if (Controller is not null && Controller.EditModel is not null)
        {
            // The loading panel wraps the EditForm alone; the dialogs further down are its
            // siblings, so they are not covered while Controller.IsLoadingForm is true.
            __builder.OpenComponent<DevExpress.Blazor.DxLoadingPanel>(0);

            // RuntimeHelpers.TypeCheck<T> returns its argument unchanged; it only pins the
            // parameter type, so a mismatch breaks the build instead of failing at run time.
            // Visible is Controller.IsLoadingForm as read at this render, so the panel changes
            // only when something re-renders the page after that flag moves.
            __builder.AddComponentParameter(1, "Visible",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.IsLoadingForm));
            // The panel text, like most captions on this page, is whatever Controller.BuscarTrad
            // returns for the key string given, evaluated again at each render.
            __builder.AddComponentParameter(2, "Text",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Carregant")));
            __builder.AddComponentParameter(3, "CssClass", "w-100 h-75");
            // With IsContentVisible false, the DevExpress loading panel hides the wrapped form
            // while Visible is true instead of drawing over it.
            __builder.AddComponentParameter(4, "IsContentVisible", false);


            __builder.AddAttribute(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
            {
                // The EditForm encloses the toolbar, the validation flyout and the whole layout,
                // so all of them receive its cascaded EditContext. The Guardar submit, the
                // ValidationSummary and the FluentValidation validator all depend on sitting
                // inside it.
                __builder2.OpenComponent<Microsoft.AspNetCore.Components.Forms.EditForm>(6);
                __builder2.AddComponentParameter(7, "name", "albaracompra_form");
                // EditForm builds its EditContext from this model instance. If Controller replaces
                // EditModel with a new object, the form builds a fresh EditContext, and the
                // earlier validation messages and modified-field tracking are dropped.
                __builder2.AddComponentParameter(8, "Model", Controller.EditModel);
                // On submit, EditForm validates its EditContext and then calls exactly one of
                // these two handlers: HandleValidSubmitAsync when no validation messages remain,
                // HandleInvalidSubmitAsync otherwise. The receiver this makes the page re-render
                // after either task completes.
                __builder2.AddComponentParameter(9, "OnValidSubmit", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Forms.EditContext>(this, Controller.HandleValidSubmitAsync));
                __builder2.AddComponentParameter(10, "OnInvalidSubmit", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Forms.EditContext>(this, Controller.HandleInvalidSubmitAsync));


                // The EditContext handed to this fragment is the same one that is cascaded to
                // every editor, validator and summary inside it.
                __builder2.AddAttribute(11, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<Microsoft.AspNetCore.Components.Forms.EditContext>)(EditFormContext => (__builder3) =>
                {
                    //TOOLBAR
                    __builder3.OpenComponent<MyApp.BlazorComponents.Navigation.AdsPageToolbar>(12);

                    // The toolbar title is the result of Controller.SetejaToolbarTitle(), called
                    // on each render, not cached here.
                    __builder3.AddComponentParameter(13, "Title",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.SetejaToolbarTitle()));

                    // The toolbar's items depend on Controller.ActiveTabIndex, which the tab pages
                    // below bind two-way. Tab 0 gets the full set of actions; any other tab gets
                    // only the totals item (for a saved document) and Tancar.
                    __builder3.AddAttribute(14, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                    {
                        // Example: with ActiveTabIndex 0 and KeyDoc 15 the toolbar holds eight
                        // items: groups toggle, totals, Errors, Guardar, Eliminar, Facturar,
                        // Imprimir and Tancar. Switching to the Articles tab (index 1) leaves just
                        // totals and Tancar, so saving, deleting, Facturar and Imprimir cannot be
                        // reached from that tab.
                        if (Controller.ActiveTabIndex == 0)
                        {
                            // Left-aligned toggle whose click goes to
                            // Controller.CanviarEstatGroups. The Condicions and Notes groups take
                            // their Expanded state from Controller.ExpandGroups, while the General
                            // group has no Expanded parameter and is not affected.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(15);
                            // BeginGroup is true on every toolbar item in both branches, so each
                            // item starts its own toolbar group.
                            __builder4.AddComponentParameter(16, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            __builder4.AddComponentParameter(17, "Name", "Activar/Desactivar Groups");
                            __builder4.AddComponentParameter(18, "IconCssClass", "tb-icon fa-solid fa-eye");
                            __builder4.AddComponentParameter(19, "Tooltip",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Activar/Desactivar grups")));
                            __builder4.AddComponentParameter(20, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("A/D grups")));
                            __builder4.AddComponentParameter(21, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Left));
                            // EventCallback.Factory.Create with this as receiver routes the click
                            // through this component, which re-renders after the handler
                            // completes. That re-render is what makes state changed on Controller
                            // show up without any explicit StateHasChanged call here.
                            __builder4.AddComponentParameter(22, "Click",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.CanviarEstatGroups)));
                            __builder4.CloseComponent();

                            // Only a document whose EditModel.KeyDoc is above zero gets the totals
                            // item. A key of zero or below leaves it out in both toolbar branches.
                            if (Controller.EditModel.KeyDoc > 0)
                            {
                                // This item and its twin in the other branch both call
                                // Controller.MostrarImportsFlyoutAsync. The
                                // DocumentExtraInfoFlyout further down is open while
                                // Controller.IsImportsFlyoutVisible is true and reads
                                // Controller.ImportsReq.
                                __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(23);
                                __builder4.AddComponentParameter(24, "BeginGroup",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                                __builder4.AddComponentParameter(25, "Name", "Mostrar totals");
                                __builder4.AddComponentParameter(26, "IconCssClass", "tb-icon fa-solid fa-euro-sign");
                                __builder4.AddComponentParameter(27, "Tooltip",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Mostrar totals")));
                                __builder4.AddComponentParameter(28, "AdaptiveText",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Totals")));
                                __builder4.AddComponentParameter(29, "Alignment",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Left));
                                __builder4.AddComponentParameter(30, "Click",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.MostrarImportsFlyoutAsync)));
                                __builder4.AddComponentParameter(31, "id", "extra-info");
                                __builder4.CloseComponent();
                            }

                            // The Errors item is rendered on tab 0 but shown only while
                            // Controller.IsValidationFlyoutButtonVisible is true. Its click calls
                            // Controller.CanviarEstatValidationFlyout. The ValidationFlyout
                            // holding the ValidationSummary is open while
                            // Controller.IsValidationFlyoutOpen is true.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(32);
                            // The fixed Id gives this item the stable identifier
                            // ValidationFlyoutTarget. Anything that looks the item up by that
                            // string stops finding it if the string changes.
                            __builder4.AddComponentParameter(33, "Id", "ValidationFlyoutTarget");
                            __builder4.AddComponentParameter(34, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            __builder4.AddComponentParameter(35, "Name", "Errors");
                            __builder4.AddComponentParameter(36, "IconCssClass", "tb-icon fa-solid fa-circle-exclamation");
                            __builder4.AddComponentParameter(37, "Tooltip",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Errors")));
                            __builder4.AddComponentParameter(38, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Errors")));
                            __builder4.AddComponentParameter(39, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                            __builder4.AddComponentParameter(40, "Click",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.CanviarEstatValidationFlyout)));
                            __builder4.AddComponentParameter(41, "RenderStyle",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Danger));
                            __builder4.AddComponentParameter(42, "RenderStyleMode",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemRenderStyleMode>(DevExpress.Blazor.ToolbarItemRenderStyleMode.Contained));
                            __builder4.AddComponentParameter(43, "Visible",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.IsValidationFlyoutButtonVisible));
                            __builder4.CloseComponent();

                            // Guardar has no Click handler. Saving happens because
                            // SubmitFormOnClick submits the enclosing EditForm, which validates
                            // and then calls HandleValidSubmitAsync or HandleInvalidSubmitAsync.
                            // Moved outside the EditForm, this button would have no form to
                            // submit.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(44);
                            __builder4.AddComponentParameter(45, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                            __builder4.AddComponentParameter(46, "Name", "Guardar");
                            __builder4.AddComponentParameter(47, "Text",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Guardar")));
                            __builder4.AddComponentParameter(48, "RenderStyle",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Success));
                            __builder4.AddComponentParameter(49, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Guardar")));
                            __builder4.AddComponentParameter(50, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                            // Enabled is recomputed from Controller.GetCanSave() at every render,
                            // so the button is only as current as the last re-render of the page.
                            __builder4.AddComponentParameter(51, "Enabled",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.GetCanSave()));
                            __builder4.AddComponentParameter(52, "SubmitFormOnClick",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                            __builder4.CloseComponent();

                            // Eliminar's enabled state is the IsEliminarModelButtonEnabled
                            // property, and its click goes to Controller.EliminarModelAsync. The
                            // confirmation AdsDeleteMessagePopup further down is shown while
                            // MostrarEliminarModelPopupVisible is true and carries Si and No to
                            // OnAcceptEliminarModelAsync and OnRejectEliminarModelAsync.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(53);
                            __builder4.AddComponentParameter(54, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                            __builder4.AddComponentParameter(55, "Name", "Eliminar");
                            __builder4.AddComponentParameter(56, "Text",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Eliminar")));
                            __builder4.AddComponentParameter(57, "RenderStyle",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Danger));
                            __builder4.AddComponentParameter(58, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Eliminar")));
                            __builder4.AddComponentParameter(59, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                            __builder4.AddComponentParameter(60, "Enabled",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.IsEliminarModelButtonEnabled));
                            __builder4.AddComponentParameter(61, "Click",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.EliminarModelAsync)));
                            __builder4.CloseComponent();


                            // Facturar's click calls Controller.FacturarModelAsync, and its
                            // Enabled comes from GetIsFacturarModelButtonEnabled() at each render.
                            // The Facturar dialog at the end of the page is shown while
                            // IsFacturarPopupVisible is true. It holds DataFacturacio,
                            // DataComptable, MostrarReportFactura and a print option, and its Si
                            // button calls OnAcceptFacturarAsync.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(62);
                            __builder4.AddComponentParameter(63, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                            __builder4.AddComponentParameter(64, "Name", "Facturar");
                            __builder4.AddComponentParameter(65, "Text",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Facturar")));
                            __builder4.AddComponentParameter(66, "RenderStyle",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Secondary));
                            __builder4.AddComponentParameter(67, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Facturar")));
                            __builder4.AddComponentParameter(68, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                            __builder4.AddComponentParameter(69, "Enabled",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.GetIsFacturarModelButtonEnabled()));
                            __builder4.AddComponentParameter(70, "Click",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.FacturarModelAsync)));
                            __builder4.CloseComponent();

                            // Imprimir's click calls Controller.MostrarReportValidationPopupAsync.
                            // The Info. dialog bound to IsMostrarReportValidationPopupVisible lets
                            // the user pick a print option, and the report viewer popup, shown on
                            // IsReportPopupVisible, receives that same option.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(71);
                            __builder4.AddComponentParameter(72, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                            __builder4.AddComponentParameter(73, "Name", "Imprimir");
                            __builder4.AddComponentParameter(74, "Text",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Imprimir")));
                            __builder4.AddComponentParameter(75, "RenderStyle",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Primary));
                            __builder4.AddComponentParameter(76, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Imprimir")));
                            __builder4.AddComponentParameter(77, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                            __builder4.AddComponentParameter(78, "Enabled",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.GetIsImprimirModelButtonEnabled()));
                            __builder4.AddComponentParameter(79, "Click",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.MostrarReportValidationPopupAsync)));
                            __builder4.CloseComponent();

                            // Tancar's click calls Controller.TancarFormAsync. The confirmation
                            // popup right after the loading panel is shown while
                            // GetTancarPopupVisible() returns true, and it passes the Si or No
                            // answer to OnAcceptTancarAsync or OnRejectTancarAsync.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(80);
                            __builder4.AddComponentParameter(81, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                            __builder4.AddComponentParameter(82, "Name", "Tancar");
                            __builder4.AddComponentParameter(83, "Text",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Tancar")));
                            __builder4.AddComponentParameter(84, "RenderStyle",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Secondary));
                            __builder4.AddComponentParameter(85, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Tancar")));
                            __builder4.AddComponentParameter(86, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                            __builder4.AddComponentParameter(87, "Click",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.TancarFormAsync)));
                            __builder4.CloseComponent();
                        }
                        else
                        {
                            // On any tab other than 0, only the totals item (again only for KeyDoc
                            // above zero) and Tancar are rendered. They use their own sequence
                            // numbers, 88 to 104, distinct from the tab 0 items, so switching tabs
                            // replaces the items in the diff instead of reusing tab 0 nodes.
                            if (Controller.EditModel.KeyDoc > 0)
                            {
                                __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(88);
                                __builder4.AddComponentParameter(89, "BeginGroup",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                                __builder4.AddComponentParameter(90, "Name", "Mostrar totals");
                                __builder4.AddComponentParameter(91, "IconCssClass", "tb-icon fa-solid fa-euro-sign");
                                __builder4.AddComponentParameter(92, "Tooltip",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Mostrar totals")));
                                __builder4.AddComponentParameter(93, "AdaptiveText",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Totals")));
                                __builder4.AddComponentParameter(94, "Alignment",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Left));
                                __builder4.AddComponentParameter(95, "Click",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.MostrarImportsFlyoutAsync)));
                                __builder4.AddComponentParameter(96, "id", "extra-info");
                                __builder4.CloseComponent();
                            }

                            // This Tancar item matches the tab 0 one and calls the same
                            // Controller.TancarFormAsync, so a Tancar item exists on every tab.
                            __builder4.OpenComponent<DevExpress.Blazor.DxToolbarItem>(97);
                            __builder4.AddComponentParameter(98, "BeginGroup",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true)); // Crear un espacio en la toolbar...
                            __builder4.AddComponentParameter(99, "Name", "Tancar");
                            __builder4.AddComponentParameter(100, "Text",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Tancar")));
                            __builder4.AddComponentParameter(101, "RenderStyle",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Secondary));
                            __builder4.AddComponentParameter(102, "AdaptiveText",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Tancar")));
                            __builder4.AddComponentParameter(103, "Alignment",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                            __builder4.AddComponentParameter(104, "Click",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.TancarFormAsync)));
                            __builder4.CloseComponent();
                        }
                    }));

                    __builder3.CloseComponent();

                    // Adds only whitespace text between the toolbar and the validation flyout; the
                    // same holds for the other AddMarkupContent calls with blank strings.
                    __builder3.AddMarkupContent(105, "\r\n\r\n            ");

                    //Contingut del form
                    __builder3.OpenComponent<MyApp.BlazorComponents.DialogsWindows.ValidationFlyout>(106);
                    // The validation flyout sits inside the EditForm so that its ValidationSummary
                    // gets the form's EditContext. It is open while
                    // Controller.IsValidationFlyoutOpen is true.
                    __builder3.AddComponentParameter(107, "IsOpen",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.IsValidationFlyoutOpen));
                    // When the flyout reports that it has closed,
                    // Controller.TancarValidationFlyout runs through a non-generic EventCallback
                    // with this as receiver. The page then re-renders with whatever Controller now
                    // reports in IsValidationFlyoutOpen.
                    __builder3.AddComponentParameter(108, "FlyoutIsClosed", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, Controller.TancarValidationFlyout));
                    __builder3.AddAttribute(109, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                    {
                        // ValidationSummary lists every message the cascaded EditContext currently
                        // holds for the model, whatever validator added it.
                        __builder4.OpenComponent<Microsoft.AspNetCore.Components.Forms.ValidationSummary>(110);
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();


                    __builder3.AddMarkupContent(111, "\r\n\r\n            ");

                    // The layout holds one tab set with two pages. DevExpress form layout places
                    // items on a 12-column grid, and the ColSpanMd values below add up against it.
                    __builder3.OpenComponent<DevExpress.Blazor.DxFormLayout>(112);
                    // Vertical caption position places each caption above its editor instead of
                    // beside it.
                    __builder3.AddComponentParameter(113, "CaptionPosition",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.CaptionPosition>(DevExpress.Blazor.CaptionPosition.Vertical));
                    __builder3.AddComponentParameter(114, "CssClass", "w-100");
                    __builder3.AddAttribute(115, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                    {
                        //VALIDACIÓ DE RULES AMB FLUENT VALIDATION
                        __builder4.OpenComponent<Blazored.FluentValidation.FluentValidationValidator>(116);
                        // With assembly scanning disabled, Blazored.FluentValidation looks up the
                        // validator for the EditModel's type in the service provider instead of
                        // searching loaded assemblies. That validator must therefore be registered
                        // for dependency injection for its rules to apply on submit.
                        __builder4.AddComponentParameter(117, "DisableAssemblyScanning", true);
                        __builder4.CloseComponent();

                        __builder4.AddMarkupContent(118, "\r\n\r\n                ");

                        //TAB ALBARÀ COMPRA + LÍNIES (Articles)
                        __builder4.OpenComponent<DevExpress.Blazor.DxFormLayoutTabPages>(119);
                        // OnDemand rendering builds a tab's content the first time the tab becomes
                        // active. The Articles grid and its RootModel binding are therefore not
                        // created while the user stays on the first tab.
                        __builder4.AddComponentParameter(120, "RenderMode",
                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.TabsRenderMode>(DevExpress.Blazor.TabsRenderMode.OnDemand));
                        __builder4.AddComponentParameter(121, "ActiveTabIndex",
                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(Controller.ActiveTabIndex));
                        // ActiveTabIndex is bound two-way. The tab control raises the new index,
                        // the setter stores it on Controller, and the receiver this re-renders the
                        // page, which is how the toolbar switches between its two branches.
                        // CreateInferredEventCallback uses the current value only to infer the int
                        // type.
                        __builder4.AddComponentParameter(122, "ActiveTabIndexChanged",
                            Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Int32>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.ActiveTabIndex = __value, Controller.ActiveTabIndex)));

                        __builder4.AddAttribute(123, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                        {
                            // First tab page, index 0. It has three groups: General across the
                            // full width, then Condicions and Notes side by side at 6 columns each
                            // (6 + 6 = 12).
                            __builder5.OpenComponent<DevExpress.Blazor.DxFormLayoutTabPage>(124);
                            __builder5.AddComponentParameter(125, "Caption",
                                Controller.BuscarTrad("Albarà compra"));

                            __builder5.AddAttribute(126, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder6 =>
                            {
                                //Primer grup -> General
                                __builder6.OpenComponent<DevExpress.Blazor.DxFormLayoutGroup>(127);

                                // General spans all 12 columns, and its items fill rows of 12. Row
                                // one: Codi 1 + Exercici 1 + Sèrie 1 + Estat 2 + Referència 2 +
                                // spacer 1 + Data 2 + Magatzem 2 = 12. Row two: Proveidor 3 +
                                // Moneda 2 + Canvi 2 + spacer 5 = 12. Row three: three percentage
                                // fields at 1 each + Import Total 2 + spacer 4 = 9.
                                __builder6.AddComponentParameter(128, "ColSpanMd",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));

                                // A custom header replaces a plain caption: a div with padding and
                                // a bottom border, wrapping the BuscarTrad text for General in an
                                // em element.
                                __builder6.AddAttribute(129, "HeaderTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.IFormLayoutGroupInfo>)((context) => (__builder7) =>
                                {
                                    __builder7.OpenElement(130, "div");
                                    __builder7.AddAttribute(131, "class", "p-2 border-bottom");
                                    __builder7.OpenElement(132, "em");
                                    __builder7.AddContent(133, Controller.BuscarTrad("General"));
                                    __builder7.CloseElement();
                                    __builder7.CloseElement();
                                }));

                                __builder6.AddAttribute(134, "Items", (Microsoft.AspNetCore.Components.RenderFragment)(__builder7 =>
                                {
                                    // Codi shows EditModel.CodiAlbara in a spin editor. Like
                                    // Exercici and Import Total, it gets three fixed boolean flags
                                    // instead of the GetIsFormReadOnly() result, so its state does
                                    // not follow the form's read-only state.
                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(135);
                                    __builder7.AddComponentParameter(136, "Caption",
                                        Controller.BuscarTrad("Codi"));
                                    __builder7.AddComponentParameter(137, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));

                                    __builder7.AddAttribute(138, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        // After the builder, the arguments come in pairs of a
                                        // sequence number and a parameter value, with no parameter
                                        // names at the call, so their meaning rests on position.
                                        // Here the pairs are: the name codi_spinedit, the format
                                        // d7, three fixed flags, EditModel.CodiAlbara, its setter
                                        // callback and the field expression. As a .NET format, d7
                                        // pads an integer to seven digits: 42 reads 0000042.
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_0(__builder8, 139, 140, "codi_spinedit", 141, "d7", 142, false, 143, false, 144, true, 145, Controller.EditModel.CodiAlbara, 146, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CodiAlbara = __value, Controller.EditModel.CodiAlbara)), 147, () => Controller.EditModel.CodiAlbara);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(148, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(149);
                                    __builder7.AddComponentParameter(150, "Caption",
                                        Controller.BuscarTrad("Exercici"));
                                    __builder7.AddComponentParameter(151, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));

                                    __builder7.AddAttribute(152, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        // Same pattern as Codi, without a format string:
                                        // EditModel.CodiExercici with the same three fixed flags
                                        // (false, false, true), so this editor's state does not
                                        // depend on GetIsFormReadOnly() either.
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_1(__builder8, 153, 154, "exercici_spinedit", 155, false, 156, false, 157, true, 158, Controller.EditModel.CodiExercici, 159, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CodiExercici = __value, Controller.EditModel.CodiExercici)), 160, () => Controller.EditModel.CodiExercici);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(161, "\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(162);
                                    __builder7.AddComponentParameter(163, "Caption",
                                        Controller.BuscarTrad("Sèrie"));
                                    __builder7.AddComponentParameter(164, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));

                                    __builder7.AddAttribute(165, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //SERIE
                                        __builder8.OpenComponent<MyApp.BlazorComponents.AdsTextBox>(166);

                                        __builder8.AddComponentParameter(167, "name", "serie_textbox");
                                        // Sèrie is disabled and read-only whatever
                                        // GetIsFormReadOnly() returns, so it only displays
                                        // EditModel.CodiSerie.
                                        __builder8.AddComponentParameter(168, "Enabled", false);
                                        __builder8.AddComponentParameter(169, "ReadOnly", true);
                                        __builder8.AddComponentParameter(170, "Text",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.EditModel.CodiSerie));

                                        __builder8.AddComponentParameter(171, "TextChanged",
                                            Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CodiSerie = __value, Controller.EditModel.CodiSerie)));

                                        // TextExpression names the model field for Blazor forms,
                                        // which use it to tie change notifications and validation
                                        // messages to EditModel.CodiSerie.
                                        __builder8.AddComponentParameter(172, "TextExpression",
                                            (System.Linq.Expressions.Expression<System.Func<System.String>>)(() => Controller.EditModel.CodiSerie));

                                        __builder8.CloseComponent();
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(173, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(174);
                                    __builder7.AddComponentParameter(175, "Caption",
                                        Controller.BuscarTrad("Estat"));
                                    __builder7.AddComponentParameter(176, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));

                                    __builder7.AddAttribute(177, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        // Estat is displayed as the enum's numeric value, a dash
                                        // and its member name, rebuilt from EditModel.Estat at
                                        // each render: a member X with value 3 shows as 3 - X. For
                                        // an enum without [Flags], a value with no matching member
                                        // shows its number twice, for example 7 - 7, because
                                        // Enum.ToString() falls back to the number.
                                        string estatDesc = ((int)Controller.EditModel.Estat).ToString() + " - " + Controller.EditModel.Estat.ToString();

                                        //ESTAT
                                        __builder8.OpenComponent<MyApp.BlazorComponents.AdsTextBox>(178);

                                        __builder8.AddComponentParameter(179, "name", "estat_textbox");
                                        __builder8.AddComponentParameter(180, "Enabled", false);
                                        __builder8.AddComponentParameter(181, "ReadOnly", true);
                                        // The box receives the built string and is disabled and
                                        // read-only. Any text it reported back would reach only
                                        // the local estatDesc, which is rebuilt on the next
                                        // render, so Estat cannot be changed from this field.
                                        __builder8.AddComponentParameter(182, "Text",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(estatDesc));

                                        __builder8.AddComponentParameter(183, "TextChanged",
                                            Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => estatDesc = __value, estatDesc)));

                                        __builder8.AddComponentParameter(184, "TextExpression",
                                            (System.Linq.Expressions.Expression<System.Func<System.String>>)(() => estatDesc));

                                        __builder8.CloseComponent();
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(185, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(186);
                                    __builder7.AddComponentParameter(187, "Caption",
                                        Controller.BuscarTrad("Referència"));
                                    __builder7.AddComponentParameter(188, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));

                                    __builder7.AddAttribute(189, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //REFERENCIA
                                        __builder8.OpenComponent<MyApp.BlazorComponents.AdsTextBox>(190);

                                        __builder8.AddComponentParameter(191, "name", "referencia_textbox");
                                        // Referència, Data, the combo boxes, the editable spin
                                        // editors and the Notes memo all take their read-only
                                        // state from Controller.GetIsFormReadOnly(), called once
                                        // per editor per render.
                                        __builder8.AddComponentParameter(192, "ReadOnly",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.GetIsFormReadOnly()));
                                        __builder8.AddComponentParameter(193, "Text",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.EditModel.Referencia));

                                        __builder8.AddComponentParameter(194, "TextChanged",
                                            Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Referencia = __value, Controller.EditModel.Referencia)));

                                        __builder8.AddComponentParameter(195, "TextExpression",
                                            (System.Linq.Expressions.Expression<System.Func<System.String>>)(() => Controller.EditModel.Referencia));

                                        __builder8.CloseComponent();
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(196, "\r\n\r\n                                ");

                                    // An item with no caption and no content that only occupies 1
                                    // column. It pads the first row so that Data and Magatzem
                                    // close it at 12.
                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(197);
                                    __builder7.AddComponentParameter(198, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(199, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(200);
                                    __builder7.AddComponentParameter(201, "Caption",
                                        Controller.BuscarTrad("Data"));
                                    __builder7.AddComponentParameter(202, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));

                                    // Data binds EditModel.Data, a DateTime, with format
                                    // dd/MM/yyyy: two-digit day, two-digit month, four-digit year.
                                    // Read as a .NET custom format, the slash stands for the
                                    // culture's date separator, so a culture that uses dots shows
                                    // the same order with dots.
                                    __builder7.AddAttribute(203, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //DATA
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsDateEdit_2(__builder8, 204, 205, "data_dateedit", 206, "dd/MM/yyyy", 207, Controller.GetIsFormReadOnly(), 208, Controller.EditModel.Data, 209, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.DateTime>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Data = __value, Controller.EditModel.Data)), 210, () => Controller.EditModel.Data);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(211, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(212);
                                    __builder7.AddComponentParameter(213, "Caption",
                                        Controller.BuscarTrad("Magatzem"));
                                    __builder7.AddComponentParameter(214, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
                                    // required-caption is only a CSS class on the caption. Whether
                                    // an empty Magatzem blocks saving is decided by the validator
                                    // that FluentValidationValidator resolves, not by this markup.
                                    __builder7.AddComponentParameter(215, "CaptionCssClass", "required-caption");

                                    // Magatzem combo: the item type and value type are both
                                    // MagatzemMinimalRes, so the selected list item itself is
                                    // stored in EditModel.Magatzem. Visibility changes of the
                                    // drop-down go to
                                    // Controller.OnDropDownMagatzemVisibleChangedAsync, and {0}
                                    // {1} has one slot for each of the two columns declared below,
                                    // in their order.
                                    __builder7.AddAttribute(216, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //Magatzem
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsComboBox_3<MagatzemMinimalRes, MagatzemMinimalRes>(__builder8, 217, 218, "magatzem_combobox", 219, Controller.MagatzemsDataSource, 220, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, async (value) => { await Controller.OnDropDownMagatzemVisibleChangedAsync(value); }), 221, "{0} {1}", 222, Controller.GetIsFormReadOnly(), 223, Controller.EditModel.Magatzem, 224, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MagatzemMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Magatzem = __value, Controller.EditModel.Magatzem)), 225, () => Controller.EditModel.Magatzem, 226, (__builder9) =>
                                        {
                                            // Columns pick item properties by FieldName strings,
                                            // which are resolved at run time. A rename of
                                            // CodiMagatzem or NomMagatzem on MagatzemMinimalRes is
                                            // therefore not caught by the build.
                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(227);

                                            __builder9.AddComponentParameter(228, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("CodiMagatzem"));
                                            __builder9.AddComponentParameter(229, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Codi")));
                                            // The code column is fixed at 15px and the description
                                            // at 50px, here and in the Proveidor, Moneda,
                                            // FormaPago and Agència lists; the Modalitat IVA
                                            // columns set no width.
                                            __builder9.AddComponentParameter(230, "Width", "15px");
                                            __builder9.CloseComponent();

                                            __builder9.AddMarkupContent(231, "\r\n                                            ");

                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(232);
                                            __builder9.AddComponentParameter(233, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("NomMagatzem"));
                                            __builder9.AddComponentParameter(234, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Descripció")));
                                            __builder9.AddComponentParameter(235, "Width", "50px");
                                            __builder9.CloseComponent();
                                        });
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(236, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(237);
                                    __builder7.AddComponentParameter(238, "Caption",
                                        Controller.BuscarTrad("Proveidor"));
                                    // Starts the second row of the General group: Proveidor 3 +
                                    // Moneda 2 + Canvi 2 + a 5-column spacer = 12.
                                    __builder7.AddComponentParameter(239, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(3));
                                    __builder7.AddComponentParameter(240, "CaptionCssClass", "required-caption");

                                    // Proveidor takes a third callback that the other combos lack.
                                    // Besides the two-way binding into EditModel.Proveidor, the
                                    // selected item is also passed to
                                    // Controller.OnSelectedProveidorEventHandlerAsync, which is
                                    // where follow-up work on a new Proveidor selection is hooked.
                                    __builder7.AddAttribute(241, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //PROVEIDOR
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsComboBox_4<ProveidorAlbaraCompraMinimalRes, ProveidorAlbaraCompraMinimalRes>(__builder8, 242, 243, "proveidor_combobox", 244, Controller.ProveidorsDataSource, 245, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, async (value) => { await Controller.OnDropDownProveidorVisibleChangedAsync(value); }), 246, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<ProveidorAlbaraCompraMinimalRes>(this, async (value) => { await Controller.OnSelectedProveidorEventHandlerAsync(value); }), 247, "{0} {1}", 248, Controller.GetIsFormReadOnly(), 249, Controller.EditModel.Proveidor, 250, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<ProveidorAlbaraCompraMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Proveidor = __value, Controller.EditModel.Proveidor)), 251, () => Controller.EditModel.Proveidor, 252, (__builder9) =>
                                        {
                                            // Proveidor columns read CodiProveidor and NomFiscal
                                            // from ProveidorAlbaraCompraMinimalRes; the Agència
                                            // list reads a NomFiscal property by the same name
                                            // from CreditorMinimalRes.
                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(253);
                                            __builder9.AddComponentParameter(254, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("CodiProveidor"));
                                            __builder9.AddComponentParameter(255, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Codi")));
                                            __builder9.AddComponentParameter(256, "Width", "15px");
                                            __builder9.CloseComponent();

                                            __builder9.AddMarkupContent(257, "\r\n                                            ");

                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(258);
                                            __builder9.AddComponentParameter(259, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("NomFiscal"));
                                            __builder9.AddComponentParameter(260, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Descripció")));
                                            __builder9.AddComponentParameter(261, "Width", "50px");
                                            __builder9.CloseComponent();
                                        });
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(262, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(263);
                                    __builder7.AddComponentParameter(264, "Caption",
                                        Controller.BuscarTrad("Moneda"));
                                    __builder7.AddComponentParameter(265, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(2));
                                    __builder7.AddComponentParameter(266, "CaptionCssClass", "required-caption");

                                    // Moneda follows the Magatzem pattern: MonedesDataSource as
                                    // items, EditModel.Moneda as value, and the CodiMoneda and
                                    // NomMoneda columns.
                                    __builder7.AddAttribute(267, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {

                                        //MONEDA
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsComboBox_5<MonedaMinimalRes, MonedaMinimalRes>(__builder8, 268, 269, "moneda_combobox", 270, Controller.MonedesDataSource, 271, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, async (value) => { await Controller.OnDropDownMonedaVisibleChangedAsync(value); }), 272, "{0} {1}", 273, Controller.GetIsFormReadOnly(), 274, Controller.EditModel.Moneda, 275, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MonedaMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Moneda = __value, Controller.EditModel.Moneda)), 276, () => Controller.EditModel.Moneda, 277, (__builder9) =>
                                        {
                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(278);

                                            __builder9.AddComponentParameter(279, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("CodiMoneda"));
                                            __builder9.AddComponentParameter(280, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Codi")));
                                            __builder9.AddComponentParameter(281, "Width", "15px");
                                            __builder9.CloseComponent();

                                            __builder9.AddMarkupContent(282, "\r\n                                            ");

                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(283);
                                            __builder9.AddComponentParameter(284, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("NomMoneda"));
                                            __builder9.AddComponentParameter(285, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Descripció")));
                                            __builder9.AddComponentParameter(286, "Width", "50px");
                                            __builder9.CloseComponent();
                                        });
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(287, "\r\n\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(288);
                                    __builder7.AddComponentParameter(289, "Caption",
                                        Controller.BuscarTrad("Canvi"));
                                    __builder7.AddComponentParameter(290, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));

                                    // Canvi binds EditModel.CanviDivisa, a decimal, with format
                                    // n8. As a .NET format that means eight decimal places with
                                    // group separators, so 1.1 reads 1.10000000 and 1234.5 reads
                                    // 1,234.50000000 under an en-US culture.
                                    __builder7.AddAttribute(291, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //CanviDivisa
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_6<decimal>(__builder8, 292, 293, "canvidivisa_spinedit", 294, "n8", 295, Controller.GetIsFormReadOnly(), 296, Controller.EditModel.CanviDivisa, 297, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CanviDivisa = __value, Controller.EditModel.CanviDivisa)), 298, () => Controller.EditModel.CanviDivisa);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(299, "\r\n\r\n                                ");

                                    // Five-column spacer that closes the second row (3 + 2 + 2 + 5
                                    // = 12) and moves the percentage fields onto a new row.
                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(300);
                                    __builder7.AddComponentParameter(301, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(5));
                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(302, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(303);
                                    __builder7.AddComponentParameter(304, "Caption",
                                        Controller.BuscarTrad("% dte. esp."));
                                    __builder7.AddComponentParameter(305, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(1));

                                    // The three percentage editors use format P2, which as a .NET
                                    // format multiplies by 100. A stored 0.05 displays as 5.00 %,
                                    // and a stored 5 as 500.00 %, so the scale of
                                    // EditModel.DescompteEspecial decides what the user sees.
                                    __builder7.AddAttribute(306, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //DescompteEspecial
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_7<decimal>(__builder8, 307, 308, "descompteespecial_spinedit", 309, "P2", 310, Controller.GetIsFormReadOnly(), 311, Controller.EditModel.DescompteEspecial, 312, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.DescompteEspecial = __value, Controller.EditModel.DescompteEspecial)), 313, () => Controller.EditModel.DescompteEspecial);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(314, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(315);
                                    __builder7.AddComponentParameter(316, "Caption",
                                        Controller.BuscarTrad("% dte. p. pag."));
                                    __builder7.AddComponentParameter(317, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(1));

                                    // DescompteProntoPago uses the same P2 format and the same
                                    // GetIsFormReadOnly() rule as DescompteEspecial.
                                    __builder7.AddAttribute(318, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //DescompteProntoPago
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_8<decimal>(__builder8, 319, 320, "descompteprontopago_spinedit", 321, "P2", 322, Controller.GetIsFormReadOnly(), 323, Controller.EditModel.DescompteProntoPago, 324, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.DescompteProntoPago = __value, Controller.EditModel.DescompteProntoPago)), 325, () => Controller.EditModel.DescompteProntoPago);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(326, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(327);
                                    __builder7.AddComponentParameter(328, "Caption",
                                        Controller.BuscarTrad("% IRPF"));
                                    __builder7.AddComponentParameter(329, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));

                                    // RetencioIrpf, named retirpf_spinedit, is the third P2 field
                                    // and the third 1-column item of this row.
                                    __builder7.AddAttribute(330, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //RetencioIrpf
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_9<decimal>(__builder8, 331, 332, "retirpf_spinedit", 333, "P2", 334, Controller.GetIsFormReadOnly(), 335, Controller.EditModel.RetencioIrpf, 336, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.RetencioIrpf = __value, Controller.EditModel.RetencioIrpf)), 337, () => Controller.EditModel.RetencioIrpf);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(338, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(339);
                                    __builder7.AddComponentParameter(340, "Caption",
                                        Controller.BuscarTrad("Import Total (Moneda empresa)"));
                                    __builder7.AddComponentParameter(341, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));

                                    // Import Total uses n2 and the same three fixed flags as Codi
                                    // and Exercici, so its state does not follow
                                    // GetIsFormReadOnly(), though a setter into
                                    // EditModel.ImportTotal is still bound. With n2, 1234.5 reads
                                    // 1,234.50 under an en-US culture.
                                    __builder7.AddAttribute(342, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //ImportTotal
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_10<decimal>(__builder8, 343, 344, "importtotal_spinedit", 345, "n2", 346, false, 347, false, 348, true, 349, Controller.EditModel.ImportTotal, 350, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.ImportTotal = __value, Controller.EditModel.ImportTotal)), 351, () => Controller.EditModel.ImportTotal);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(352, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(353);
                                    // A 4-column spacer after Import Total: 1 + 1 + 1 + 2 + 4 = 9,
                                    // so three columns of this last row stay empty.
                                    __builder7.AddComponentParameter(354, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                                    __builder7.CloseComponent();
                                }));
                                __builder6.CloseComponent();

                                __builder6.AddMarkupContent(355, "\r\n                        ");

                                //Segon grup -> Condicions
                                __builder6.OpenComponent<DevExpress.Blazor.DxFormLayoutGroup>(356);

                                // Condicions takes half the width, next to Notes. Inside it, six
                                // items of 4 columns each fill two rows of three.
                                __builder6.AddComponentParameter(357, "ColSpanMd",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                                // The Condicions and Notes captions are literal strings, not
                                // BuscarTrad results, so they show exactly as written.
                                __builder6.AddComponentParameter(358, "Caption", "Condicions");

                                // No expand button is shown, so users cannot collapse this group
                                // from its header. Its Expanded state comes from
                                // Controller.ExpandGroups, and the tab 0 toolbar toggle calls
                                // CanviarEstatGroups.
                                __builder6.AddComponentParameter(359, "ExpandButtonDisplayMode",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GroupExpandButtonDisplayMode>(DevExpress.Blazor.GroupExpandButtonDisplayMode.None));
                                __builder6.AddComponentParameter(360, "AnimationType",
                                    DevExpress.Blazor.LayoutAnimationType.Fade);
                                // Expanded is passed one way; no ExpandedChanged callback is
                                // bound, so the group never writes its state back to Controller.
                                __builder6.AddComponentParameter(361, "Expanded",
                                    Controller.ExpandGroups);




                                __builder6.AddAttribute(362, "Items", (Microsoft.AspNetCore.Components.RenderFragment)(__builder7 =>
                                {
                                    //FormaPago
                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(363);
                                    __builder7.AddComponentParameter(364, "Caption",
                                        Controller.BuscarTrad("Forma de pagament"));
                                    __builder7.AddComponentParameter(365, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                                    __builder7.AddComponentParameter(366, "CaptionCssClass", "required-caption");

                                    // FormaPago binds EditModel.FormaPago. Its visibility callback
                                    // returns the task of OnDropDownFormaPagoVisibleChangedAsync
                                    // directly instead of awaiting it in an async lambda;
                                    // EventCallback awaits it and re-renders either way. The
                                    // format and the callback sit in swapped positions compared
                                    // with Magatzem, because each numbered helper has its own
                                    // argument order.
                                    __builder7.AddAttribute(367, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsComboBox_11<FormaPagoMinimalRes, FormaPagoMinimalRes>(__builder8, 368, 369, "formapago_combobox", 370, Controller.FormesPagoDataSource, 371, "{0} {1}", 372, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, (System.Boolean value) => Controller.OnDropDownFormaPagoVisibleChangedAsync(value)), 373, Controller.GetIsFormReadOnly(), 374, Controller.EditModel.FormaPago, 375, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MyApp.Application.Features.FormaPagoFeatures.Projections.FormaPagoMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, (MyApp.Application.Features.FormaPagoFeatures.Projections.FormaPagoMinimalRes __value) => Controller.EditModel.FormaPago = __value, Controller.EditModel.FormaPago)), 376, () => Controller.EditModel.FormaPago, 377, (__builder9) =>
                                        {
                                            // FormaPago columns read CodiFormaPago and
                                            // NomFormaPago from FormaPagoMinimalRes.
                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(378);

                                            __builder9.AddComponentParameter(379, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("CodiFormaPago"));
                                            __builder9.AddComponentParameter(380, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Codi")));
                                            __builder9.AddComponentParameter(381, "Width", "15px");
                                            __builder9.CloseComponent();

                                            __builder9.AddMarkupContent(382, "\r\n                                            ");

                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(383);
                                            __builder9.AddComponentParameter(384, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("NomFormaPago"));
                                            __builder9.AddComponentParameter(385, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Descripció")));
                                            __builder9.AddComponentParameter(386, "Width", "50px");
                                            __builder9.CloseComponent();
                                        });
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(387, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(388);
                                    __builder7.AddComponentParameter(389, "Caption",
                                        Controller.BuscarTrad("Agència"));
                                    __builder7.AddComponentParameter(390, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                                    __builder7.AddComponentParameter(391, "CaptionCssClass", "required-caption");

                                    // The Agència field binds EditModel.Creditor and lists
                                    // Controller.CreditorsDataSource, with columns CodiCreditor
                                    // and NomFiscal. Search for Creditor, not Agència, when
                                    // tracing it into Controller or the model.
                                    __builder7.AddAttribute(392, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //Agencia Transport
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsComboBox_12<CreditorMinimalRes, CreditorMinimalRes>(__builder8, 393, 394, "agencia_combobox", 395, Controller.CreditorsDataSource, 396, "{0} {1}", 397, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, (System.Boolean value) => Controller.OnDropDownCreditorVisibleChangedAsync(value)), 398, Controller.GetIsFormReadOnly(), 399, Controller.EditModel.Creditor, 400, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<CreditorMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, (CreditorMinimalRes __value) => Controller.EditModel.Creditor = __value, Controller.EditModel.Creditor)), 401, () => Controller.EditModel.Creditor, 402, (__builder9) =>
                                        {
                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(403);

                                            __builder9.AddComponentParameter(404, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("CodiCreditor"));
                                            __builder9.AddComponentParameter(405, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Codi")));
                                            __builder9.AddComponentParameter(406, "Width", "15px");
                                            __builder9.CloseComponent();

                                            __builder9.AddMarkupContent(407, "\r\n                                            ");

                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(408);
                                            __builder9.AddComponentParameter(409, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("NomFiscal"));
                                            __builder9.AddComponentParameter(410, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Descripció")));
                                            __builder9.AddComponentParameter(411, "Width", "50px");
                                            __builder9.CloseComponent();
                                        });
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(412, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(413);
                                    __builder7.AddComponentParameter(414, "Caption",
                                        Controller.BuscarTrad("Nº bultos"));
                                    __builder7.AddComponentParameter(415, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));

                                    // Bultos is an int spin editor with format d, the plain
                                    // integer form with no padding: 12 reads 12.
                                    __builder7.AddAttribute(416, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //Numero de Bultos de entrada de mercancia
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_13<int>(__builder8, 417, 418, "bultos_spinedit", 419, "d", 420, Controller.GetIsFormReadOnly(), 421, Controller.EditModel.Bultos, 422, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Bultos = __value, Controller.EditModel.Bultos)), 423, () => Controller.EditModel.Bultos);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(424, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(425);
                                    __builder7.AddComponentParameter(426, "Caption",
                                        Controller.BuscarTrad("Modalitat IVA"));
                                    __builder7.AddComponentParameter(427, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));
                                    __builder7.AddComponentParameter(428, "CaptionCssClass", "required-caption");

                                    // Modalitat IVA binds EditModel.ModalitatIva from
                                    // Controller.ModIvesDataSource, with visibility changes going
                                    // to OnDropDownModalitatIvaVisibleChangedAsync.
                                    __builder7.AddAttribute(429, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //Modalitat IVA
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsComboBox_14<ModalitatIvaMinimalRes, ModalitatIvaMinimalRes>(__builder8, 430, 431, "modiva_combobox", 432, Controller.ModIvesDataSource, 433, "{0} {1}", 434, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, (System.Boolean value) => Controller.OnDropDownModalitatIvaVisibleChangedAsync(value)), 435, Controller.GetIsFormReadOnly(), 436, Controller.EditModel.ModalitatIva, 437, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MyApp.Application.Features.ModalitatIvaFeatures.Projections.ModalitatIvaMinimalRes>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, (MyApp.Application.Features.ModalitatIvaFeatures.Projections.ModalitatIvaMinimalRes __value) => Controller.EditModel.ModalitatIva = __value, Controller.EditModel.ModalitatIva)), 438, () => Controller.EditModel.ModalitatIva, 439, (__builder9) =>
                                        {
                                            // These columns read CodiModalitatIva and Descripcio,
                                            // and neither sets a width.
                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(440);

                                            __builder9.AddComponentParameter(441, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("CodiModalitatIva"));
                                            __builder9.AddComponentParameter(442, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Codi")));
                                            __builder9.CloseComponent();

                                            __builder9.AddMarkupContent(443, "\r\n                                            ");

                                            __builder9.OpenComponent<DevExpress.Blazor.DxListEditorColumn>(444);
                                            __builder9.AddComponentParameter(445, "FieldName",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Descripcio"));
                                            __builder9.AddComponentParameter(446, "Caption",
                                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Descripció")));
                                            __builder9.CloseComponent();
                                        });
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(447, "\r\n\r\n                                ");


                                    //CODI PORTS
                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(448);
                                    __builder7.AddComponentParameter(449, "Caption",
                                        Controller.BuscarTrad("Ports"));
                                    __builder7.AddComponentParameter(450, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));

                                    __builder7.AddAttribute(451, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        // Ports lists PortTypeWrapper items from
                                        // Controller.PortsEnumDataSource, with no column template,
                                        // and passes DisplayText where the other combos pass {0}
                                        // {1}. The selected wrapper is stored as-is in
                                        // EditModel.Ports, and unlike the other combos of this
                                        // group apart from Bultos and Import de ports, its caption
                                        // has no required-caption class.
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsComboBox_15<PortTypeWrapper, PortTypeWrapper>(__builder8, 452, 453, "ports_combobox", 454, Controller.PortsEnumDataSource, 455, "DisplayText", 456, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, (System.Boolean value) => Controller.OnDropDownPortVisibleChangedAsync(value)), 457, Controller.GetIsFormReadOnly(), 458, Controller.EditModel.Ports, 459, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MyApp.Common.Enums.PortTypeWrapper>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, (MyApp.Common.Enums.PortTypeWrapper __value) => Controller.EditModel.Ports = __value, Controller.EditModel.Ports)), 460, () => Controller.EditModel.Ports);
                                    }));

                                    __builder7.CloseComponent();

                                    __builder7.AddMarkupContent(461, "\r\n\r\n                                ");

                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(462);
                                    __builder7.AddComponentParameter(463, "Caption",
                                        Controller.BuscarTrad("Import de ports"));
                                    __builder7.AddComponentParameter(464, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(4));

                                    // ImportPorts uses n4, four decimal places with group
                                    // separators, so 12.5 reads 12.5000.
                                    __builder7.AddAttribute(465, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        //Import de Ports
                                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsSpinEdit_16<decimal>(__builder8, 466, 467, "importports_spinedit", 468, "n4", 469, Controller.GetIsFormReadOnly(), 470, Controller.EditModel.ImportPorts, 471, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<decimal>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.ImportPorts = __value, Controller.EditModel.ImportPorts)), 472, () => Controller.EditModel.ImportPorts);
                                    }));

                                    __builder7.CloseComponent();
                                }));

                                __builder6.CloseComponent();

                                __builder6.AddMarkupContent(473, "\r\n\r\n                        ");

                                //Grup de Notes
                                __builder6.OpenComponent<DevExpress.Blazor.DxFormLayoutGroup>(474);

                                // Notes fills the other 6 columns beside Condicions and, like it,
                                // takes Expanded from Controller.ExpandGroups with no expand
                                // button.
                                __builder6.AddComponentParameter(475, "ColSpanMd",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                                __builder6.AddComponentParameter(476, "Caption", "Notes");

                                __builder6.AddComponentParameter(477, "ExpandButtonDisplayMode",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.GroupExpandButtonDisplayMode>(DevExpress.Blazor.GroupExpandButtonDisplayMode.None));
                                __builder6.AddComponentParameter(478, "AnimationType",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.LayoutAnimationType>(DevExpress.Blazor.LayoutAnimationType.Fade));
                                __builder6.AddComponentParameter(479, "Expanded",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.ExpandGroups));

                                __builder6.AddAttribute(480, "Items", (Microsoft.AspNetCore.Components.RenderFragment)(__builder7 =>
                                {
                                    //Notes
                                    __builder7.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(481);
                                    __builder7.AddComponentParameter(482, "Caption",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Notes")));
                                    __builder7.AddComponentParameter(483, "ColSpanMd",
                                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));

                                    __builder7.AddAttribute(484, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder8) =>
                                    {
                                        // AdsMemo bound two-way to EditModel.Notes, with read-only
                                        // state from GetIsFormReadOnly().
                                        __builder8.OpenComponent<MyApp.BlazorComponents.AdsMemo>(485);

                                        __builder8.AddComponentParameter(486, "name", "notes_memo");
                                        __builder8.AddComponentParameter(487, "ResizeMode",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.MemoResizeMode>(DevExpress.Blazor.MemoResizeMode.Disabled));

                                        // Four visible rows with resizing disabled, so users
                                        // cannot drag the memo to another height.
                                        __builder8.AddComponentParameter(488, "Rows",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(4));

                                        __builder8.AddComponentParameter(489, "ReadOnly",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.GetIsFormReadOnly()));

                                        __builder8.AddComponentParameter(490, "Text",
                                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.EditModel.Notes));

                                        __builder8.AddComponentParameter(491, "TextChanged",
                                            Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Notes = __value, Controller.EditModel.Notes)));

                                        __builder8.AddComponentParameter(492, "TextExpression",
                                            (System.Linq.Expressions.Expression<System.Func<System.String>>)(() => Controller.EditModel.Notes));

                                        __builder8.CloseComponent();
                                    }));
                                    __builder7.CloseComponent();
                                }));
                                __builder6.CloseComponent();
                            }));

                            __builder5.CloseComponent();

                            __builder5.AddMarkupContent(493, "\r\n\r\n                    ");

                            // Second tab page, index 1, holding AlbaraCompraArticleGrid. It is
                            // hidden unless Controller.GetDependentTabsVisible() returns true, and
                            // under OnDemand rendering its grid is built only once the tab is
                            // first opened.
                            __builder5.OpenComponent<DevExpress.Blazor.DxFormLayoutTabPage>(494);
                            __builder5.AddComponentParameter(495, "Id", "articles-tab");
                            __builder5.AddComponentParameter(496, "Visible",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.GetDependentTabsVisible()));
                            __builder5.AddComponentParameter(497, "Caption",
                                Controller.BuscarTrad("Articles"));

                            __builder5.AddComponentParameter(498, "ColSpanMd",
                                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(12));
                            __builder5.AddAttribute(499, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder6 =>
                            {
                                __builder6.OpenComponent<AlbaraCompraArticleGrid>(500);
                                // The grid receives Controller.RootModel, an
                                // AlbaraCompraRootModel, rather than the EditModel that the header
                                // editors bind to.
                                __builder6.AddComponentParameter(501, "RootModel",
                                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<AlbaraCompraRootModel>(Controller.RootModel));
                                // RefreshParentForm lets the grid ask this page to run
                                // Controller.RefreshFormAsync. With this as receiver, the page
                                // re-renders when that task finishes.
                                __builder6.AddComponentParameter(502, "RefreshParentForm", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, Controller.RefreshFormAsync));

                                __builder6.CloseComponent();
                            }));

                            __builder5.CloseComponent();
                        }));
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
            }));
            // Everything after this point is a sibling of the loading panel, outside the EditForm.
            // These dialogs are not covered by the panel, and their editors are not part of the
            // form's EditContext, so the FluentValidation validator does not check DataFacturacio,
            // DataComptable or the print option.
            __builder.CloseComponent();

            //Popup per confirmar el tancament del form
            __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsMessagePopup>(503);
            // Tancar confirmation popup; Visible calls Controller.GetTancarPopupVisible() at each
            // render.
            __builder.AddComponentParameter(504, "Visible",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.GetTancarPopupVisible()));
            __builder.AddComponentParameter(505, "HeaderText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Tancar")));
            __builder.AddComponentParameter(506, "BodyText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Hi han canvis sense guardar, està segur que vol sortir?")));
            __builder.AddComponentParameter(507, "PrimaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Si")));
            __builder.AddComponentParameter(508, "SecondaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("No")));

            // Si goes to OnAcceptTancarAsync and No to OnRejectTancarAsync, each as an
            // EventCallback<bool> with this as receiver, so the page re-renders after either
            // answer is handled.
            __builder.AddComponentParameter(509, "OnClickPrimary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptTancarAsync)));

            __builder.AddComponentParameter(510, "OnClickSecondary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectTancarAsync)));
            __builder.CloseComponent();

            // Delete confirmation, shown while Controller.MostrarEliminarModelPopupVisible is
            // true. The same Si and No pattern routes to OnAcceptEliminarModelAsync and
            // OnRejectEliminarModelAsync.
            __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsDeleteMessagePopup>(511);
            __builder.AddComponentParameter(512, "Visible",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(Controller.MostrarEliminarModelPopupVisible));
            __builder.AddComponentParameter(513, "HeaderText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Eliminar")));
            __builder.AddComponentParameter(514, "BodyText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Vol eliminar aquest registre?")));
            __builder.AddComponentParameter(515, "PrimaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Si")));
            __builder.AddComponentParameter(516, "SecondaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("No")));

            __builder.AddComponentParameter(517, "OnClickPrimary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptEliminarModelAsync)));

            __builder.AddComponentParameter(518, "OnClickSecondary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectEliminarModelAsync)));
            __builder.CloseComponent();

            //POPUP PER A IMPORTS
            __builder.OpenComponent<DocumentExtraInfoFlyout>(519);
            // Imports flyout opened from the totals toolbar item. It is open while
            // Controller.IsImportsFlyoutVisible is true and receives Controller.ImportsReq, a
            // DocumentImportsReq, as its DocumentExtraInfoReq.
            __builder.AddComponentParameter(520, "IsOpen",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsImportsFlyoutVisible));
            __builder.AddComponentParameter(521, "DocumentExtraInfoReq",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DocumentImportsReq>(Controller.ImportsReq));
            // Closed passes the DevExpress FlyoutClosedEventArgs to
            // Controller.TancarImportsFlyoutAsync. With this as receiver, the page re-renders
            // afterwards, and that is when IsOpen is read again.
            __builder.AddComponentParameter(522, "Closed",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.FlyoutClosedEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.FlyoutClosedEventArgs>(this, Controller.TancarImportsFlyoutAsync)));
            __builder.CloseComponent();

            //Popup per al Validador del Report
            __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsMessagePopup>(523);
            // Print-option prompt shown while Controller.IsMostrarReportValidationPopupVisible is
            // true. Si calls OnAcceptMostrarReportAsync, No calls OnRejectMostrarReportAsync, and
            // its body is a radio group of print options.
            __builder.AddComponentParameter(524, "Visible",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsMostrarReportValidationPopupVisible));
            // A fixed 250px width, the same as the Facturar dialog.
            __builder.AddComponentParameter(525, "Width", "250px");
            __builder.AddComponentParameter(526, "HeaderText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Info.")));
            __builder.AddComponentParameter(527, "PrimaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Si")));
            __builder.AddComponentParameter(528, "SecondaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("No")));

            __builder.AddComponentParameter(529, "OnClickPrimary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptMostrarReportAsync)));
            __builder.AddComponentParameter(530, "OnClickSecondary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectMostrarReportAsync)));

            __builder.AddAttribute(531, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
            {
                __builder2.OpenComponent<DevExpress.Blazor.DxFormLayout>(532);
                __builder2.AddComponentParameter(533, "CaptionPosition",
                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.CaptionPosition>(DevExpress.Blazor.CaptionPosition.Vertical));
                __builder2.AddComponentParameter(534, "CssClass", "w-100");
                __builder2.AddAttribute(535, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) =>
                {
                    __builder3.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(536);
                    __builder3.AddComponentParameter(537, "Caption",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Selecciona tipus d'impresió")));
                    __builder3.AddComponentParameter(538, "ColSpanMd",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));

                    // The radio group lists Controller.OpcionsImpresio and stores the chosen
                    // TipusImpresioEnum in Controller.OpcioImpresioSel. The Facturar dialog binds
                    // the same property, so a choice made in one dialog is preselected in the
                    // other and is what the report viewer receives.
                    __builder3.AddAttribute(539, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) =>
                    {
                        //OPCIONS D'IMPRESIO
                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateDxRadioGroup_17<TipusImpresioEnum, TipusImpresioEnum>(__builder4, 540, 541, Controller.OpcionsImpresio, 542, Controller.OpcioImpresioSel, 543, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MyApp.Common.Enums.TipusImpresioEnum>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, (MyApp.Common.Enums.TipusImpresioEnum __value) => Controller.OpcioImpresioSel = __value, Controller.OpcioImpresioSel)), 544, () => Controller.OpcioImpresioSel);

                    }));
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();


            //Popup per al Report
            __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsReportPopup>(545);
            // Report popup, shown while Controller.IsReportPopupVisible is true, hosting a
            // DocumentReportViewer.
            __builder.AddComponentParameter(546, "Visible",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsReportPopupVisible));
            // OnClosed is a plain Func<Task>, not an EventCallback, so invoking it does not by
            // itself re-render this page. Any refresh that should follow has to come from
            // Controller.OnTancarReportAsync or from the popup.
            __builder.AddComponentParameter(547, "OnClosed", (System.Func<System.Threading.Tasks.Task>)Controller.OnTancarReportAsync);
            __builder.AddAttribute(548, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
            {
                __builder2.OpenComponent<MyApp.BlazorComponents.Reports.DocumentReportViewer>(549);
                // The viewer gets a delegate, not a report: whenever it invokes OnGetReportAsync,
                // GetReportAsync on this component is called afresh, so the report is built from
                // the state at that moment.
                __builder2.AddComponentParameter(550, "OnGetReportAsync", (System.Func<System.Threading.Tasks.Task<DevExpress.XtraReports.UI.XtraReport>>)(() => GetReportAsync()));
                // OpcioImpresio passes the currently selected TipusImpresioEnum to the viewer as
                // well.
                __builder2.AddComponentParameter(551, "OpcioImpresio",
                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<TipusImpresioEnum>(Controller.OpcioImpresioSel));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();

            //POPUP PER A FACTURAR EL MODEL
            __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsMessagePopup>(552);
            // Facturar dialog, shown while Controller.IsFacturarPopupVisible is true; Si goes to
            // OnAcceptFacturarAsync and No to OnRejectFacturarAsync. Its inputs write to
            // properties on Controller, not on EditModel.
            __builder.AddComponentParameter(553, "Visible",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsFacturarPopupVisible));
            __builder.AddComponentParameter(554, "Width", "250px");
            __builder.AddComponentParameter(555, "HeaderText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Facturar")));
            __builder.AddComponentParameter(556, "PrimaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Si")));
            __builder.AddComponentParameter(557, "SecondaryText",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("No")));

            __builder.AddComponentParameter(558, "OnClickPrimary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptFacturarAsync)));
            __builder.AddComponentParameter(559, "OnClickSecondary",
                Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<bool>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectFacturarAsync)));

            __builder.AddAttribute(560, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
            {
                __builder2.OpenComponent<DevExpress.Blazor.DxFormLayout>(561);
                __builder2.AddComponentParameter(562, "CaptionPosition",
                    Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.CaptionPosition>(DevExpress.Blazor.CaptionPosition.Vertical));
                __builder2.AddComponentParameter(563, "CssClass", "w-100");
                __builder2.AddAttribute(564, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) =>
                {
                    __builder3.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(565);
                    __builder3.AddComponentParameter(566, "Caption",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Sel. data de facturació")));
                    __builder3.AddComponentParameter(567, "ColSpanMd",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                    __builder3.AddComponentParameter(568, "CaptionCssClass", "required-caption");

                    // DataFacturacio is a DateTime property on Controller, edited with the
                    // dd/MM/yyyy format. Its caption carries required-caption, but because it lies
                    // outside the EditForm, the form's validator does not check it.
                    __builder3.AddAttribute(569, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) =>
                    {
                        //Data Factura
                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsDateEdit_18<DateTime>(__builder4, 570, 571, "dd/MM/yyyy", 572, Controller.DataFacturacio, 573, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DateTime>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.DataFacturacio = __value, Controller.DataFacturacio)), 574, () => Controller.DataFacturacio);
                    }));
                    __builder3.CloseComponent();

                    __builder3.AddMarkupContent(575, "\r\n            ");

                    __builder3.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(576);
                    __builder3.AddComponentParameter(577, "Caption",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Sel. data comptable")));
                    __builder3.AddComponentParameter(578, "ColSpanMd",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                    __builder3.AddComponentParameter(579, "CaptionCssClass", "required-caption");

                    // DataComptable is the second date, bound and formatted the same way as
                    // DataFacturacio and equally outside the form's validation.
                    __builder3.AddAttribute(580, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) =>
                    {
                        //Data Comptable
                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsDateEdit_19<DateTime>(__builder4, 581, 582, "dd/MM/yyyy", 583, Controller.DataComptable, 584, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DateTime>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.DataComptable = __value, Controller.DataComptable)), 585, () => Controller.DataComptable);
                    }));
                    __builder3.CloseComponent();

                    __builder3.AddMarkupContent(586, "\r\n            ");

                    __builder3.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(587);
                    __builder3.AddComponentParameter(588, "Caption",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Controller.BuscarTrad("Mostrar factura")));
                    __builder3.AddComponentParameter(589, "ColSpanMd",
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                    // The MostrarReportFactura check box decides whether the print options appear.
                    // Its change re-renders the page through the this receiver, and only then does
                    // the radio group below show or hide.
                    __builder3.AddAttribute(590, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) =>
                    {
                        //Mostrar Report de la factura al final d'efectuar l'operació Facturació del model
                        __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateAdsCheckBox_20<bool>(__builder4, 591, 592, Controller.MostrarReportFactura, 593, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.MostrarReportFactura = __value, Controller.MostrarReportFactura)), 594, () => Controller.MostrarReportFactura);
                    }));
                    __builder3.CloseComponent();

                    // The print-option radio group is rendered only while MostrarReportFactura is
                    // true. Its nodes use their own sequence numbers, from 595 on, so the diff
                    // adds or removes them as a block.
                    if (Controller.MostrarReportFactura)
                    {
                        __builder3.OpenComponent<MyApp.BlazorComponents.AdsFormLayoutItem>(595);
                        // An empty caption leaves the item with no label text above the radio
                        // group.
                        __builder3.AddComponentParameter(596, "Caption", "");
                        __builder3.AddComponentParameter(597, "ColSpanMd",
                            Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));

                        // Same binding as in the Info. dialog: Controller.OpcionsImpresio as items
                        // and Controller.OpcioImpresioSel as the shared selected value.
                        __builder3.AddAttribute(598, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => (__builder4) =>
                        {
                            //OPCIONS D'IMPRESIO
                            __Blazor.MyApp.AlbaransCompra.StdFormPlugin.Components.AlbaraCompraForm.TypeInference.CreateDxRadioGroup_21<TipusImpresioEnum, TipusImpresioEnum>(__builder4, 599, 600, Controller.OpcionsImpresio, 601, Controller.OpcioImpresioSel, 602, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MyApp.Common.Enums.TipusImpresioEnum>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, (MyApp.Common.Enums.TipusImpresioEnum __value) => Controller.OpcioImpresioSel = __value, Controller.OpcioImpresioSel)), 603, () => Controller.OpcioImpresioSel);
                        }));
                        __builder3.CloseComponent();
                    }
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
    }
}
