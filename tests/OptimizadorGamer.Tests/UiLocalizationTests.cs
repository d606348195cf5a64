/*
 * xUnit tests for UiLocalization: mapping a culture to a supported language code with English as
 * the fallback, translating strings into the language held by Loc.I, the language menu's name and
 * code, and the text a DisplayMonitor shows.
 */
using System.Globalization;
using Xunit;

namespace OptimizadorGamer.Tests;

public class UiLocalizationTests
{
    [Theory]
    [InlineData("es-MX", "es")]
    [InlineData("de-AT", "de")]
    [InlineData("fr-FR", "en")]
    [InlineData("", "en")]
    public void LanguageFor_picks_a_supported_code_or_english(string culture, string expected)
        => Assert.Equal(expected, UiLocalization.LanguageFor(CultureInfo.GetCultureInfo(culture)));

    [Fact]
    public void Text_translates_for_the_current_language()
    {
        // Loc.I is one shared instance, so the language is saved here and restored in finally;
        // other tests reading Lang would otherwise see whatever this test set last.
        var previous = Loc.I.Lang;
        try
        {
            Loc.I.Lang = "de";
            Assert.Equal("Spiele", UiLocalization.Text("Juegos"));
            // With no German entry the English text is returned, and text with no entry at all,
            // like the CPU reading, comes back unchanged.
            Assert.Equal("Coming soon", UiLocalization.Text("Próximamente"));
            Assert.Equal("Loading programs…", UiLocalization.Text("Cargando programas…"));
            Assert.Equal("CPU 42 %", UiLocalization.Text("CPU 42 %"));
            // English source text is a key too: "Home" becomes German here and Spanish below.
            Assert.Equal("Startseite", UiLocalization.Text("Home"));

            Loc.I.Lang = "es";
            Assert.Equal("Inicio", UiLocalization.Text("Home"));

            Loc.I.Lang = "en";
            Assert.Equal("Pantalla / Monitor", UiLocalization.Text("Pantalla / Monitor"));

            // Russian output fed back to Text under English shows that translated text is also
            // accepted as a key.
            Loc.I.Lang = "ru";
            var uninstall = UiLocalization.Text("Desinstalar seleccionada");
            Loc.I.Lang = "en";
            Assert.Equal("Uninstall selected", UiLocalization.Text(uninstall));
        }
        finally
        {
            Loc.I.Lang = previous;
        }
    }

    [Fact]
    public void Language_menu_shows_name_and_code()
    {
        // "fr", which LanguageFor does not support, is shown in the menu as Español.
        Assert.Equal("Español", UiLocalization.LanguageName("fr"));
        Assert.Equal("TR", UiLocalization.LanguageCode("tr"));
    }

    [Fact]
    public void DisplayMonitor_marks_the_primary_monitor()
    {
        Assert.Equal("Pantalla 1 (2560x1440 - Principal)",
            new DisplayMonitor(0, @"\\.\DISPLAY1", true, 2560, 1440, 0, 0, 2560, 1440).DisplayText);
        Assert.Equal("Pantalla 2 (1920x1080)",
            new DisplayMonitor(1, @"\\.\DISPLAY2", false, 1920, 1080, 2560, 0, 4480, 1080).DisplayText);
    }
}
