using MyApp.Common.Enums;

namespace MyApp.BlazorComponents.General;

/// <summary>One toast on screen. Compared by reference, so two equal messages are two toasts.</summary>
public class AdsToast
{
    public AdsToast(string text, AdsToastLevel level)
    {
        Text = text;
        Level = level;
    }

    public string Text { get; }
    public AdsToastLevel Level { get; }
}
