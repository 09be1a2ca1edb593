using DevExpress.Blazor;

namespace MyApp.BlazorComponents.DialogsWindows;

/// <summary>An AdsMessagePopup whose primary answer deletes: the primary button is red.</summary>
public class AdsDeleteMessagePopup : AdsMessagePopup
{
    protected override ButtonRenderStyle PrimaryRenderStyle => ButtonRenderStyle.Danger;
}
