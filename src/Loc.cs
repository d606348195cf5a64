using System.Globalization;

namespace OptimizadorGamer;

/// <summary>
/// The interface language read by UiLocalization.Text: detected from Windows at start, then set
/// by the language menu.
/// </summary>
public sealed class Loc
{
    public static readonly Loc I = new();

    public string Lang { get; set; } = UiLocalization.LanguageFor(CultureInfo.CurrentUICulture);
}
