/*
 * Reads a manifest URL and an optional language from the arguments, checks for a version newer
 * than this assembly's, downloads and verifies the installer the manifest names, and starts it
 * only when verification succeeds, printing each step through Text.
 */
using OptimizadorGamer;
using OptimizadorGamer.Services;
using static OptimizadorGamer.UiLocalization;

// Usage: Example MANIFEST_URL [LANGUAGE]; without a language the one detected from the system stays.
if (args.Length > 1)
    Loc.I.Lang = args[1];
Console.WriteLine($"{Text("Idioma de la interfaz")}: {LanguageName(Loc.I.Lang)} ({LanguageCode(Loc.I.Lang)})");
try
{
    Console.WriteLine(Text("Buscando actualizaciones…"));
    // The running version comes from the assembly holding UpdateService; CheckAsync throws when
    // the manifest's version is not newer, which lands in the catch below.
    var manifest = await UpdateService.CheckAsync(args[0], typeof(UpdateService).Assembly.GetName().Version!);
    Console.WriteLine($"{Text("Versión disponible")}: {manifest.Version}");
    Console.WriteLine(Text("Descargando y verificando instalador…"));
    var download = await UpdateService.DownloadAndVerifyAsync(manifest);
    Console.WriteLine(Text(download.Message));
    if (download.Ok)
        UpdateService.StartInstaller(download.Path!);
}
catch (Exception ex)
{
    // Failure messages also go through Text, and any failure, including a missing URL argument,
    // exits with 1.
    Console.WriteLine(Text(ex.Message));
    return 1;
}
return 0;
