/*
 * Checks for and fetches application updates over HTTPS. CheckAsync downloads a size-capped JSON
 * manifest, ParseManifest validates it, and the resulting UpdateManifest is handed to
 * DownloadAndVerifyAsync. That method streams the installer to a ".partial" file in the temp
 * folder, checks its SHA-256 against the manifest, and only then renames it to the final path.
 * StartInstaller launches that path through the shell. The one shared HttpClient applies a
 * 20-second timeout to every request.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;

namespace OptimizadorGamer.Services;

/// <summary>
/// Sha256 holds 64 hex characters, as checked by ParseManifest, and DownloadUrl has already been
/// resolved to an absolute HTTPS address.
/// </summary>
public sealed record UpdateManifest(Version Version, Uri DownloadUrl, string Sha256, string ReleaseNotes);

/// <summary>
/// Path is set only when Ok is true. On failure, Message carries the text of the caught exception.
/// </summary>
public readonly record struct UpdateDownload(bool Ok, string? Path, string Message);
public static class UpdateService
{
    private const long MaxManifestBytes = 1L * 1024 * 1024;
    private const long MaxInstallerBytes = 1024L * 1024 * 1024;
    private static readonly HttpClient Client = new() { Timeout = TimeSpan.FromSeconds(20) };

    public static Uri ValidateHttpsUrl(string value)
    {
        if (!Uri.TryCreate(value.Trim(), UriKind.Absolute, out var uri) ||
            uri.Scheme != Uri.UriSchemeHttps)
            throw new InvalidOperationException("La URL debe ser absoluta y usar HTTPS.");
        return uri;
    }

    public static async Task<UpdateManifest> CheckAsync(
        string manifestUrl,
        Version current,
        CancellationToken cancellationToken = default)
    {
        var uri = ValidateHttpsUrl(manifestUrl);
        // Reading only the headers lets the Content-Length check reject an oversized manifest
        // before any of its body is buffered.
        using var response = await Client.GetAsync(
            uri,
            HttpCompletionOption.ResponseHeadersRead,
            cancellationToken).ConfigureAwait(false);

        response.EnsureSuccessStatusCode();
        // RequestUri reflects the final address after redirects, so this rejects an HTTPS request
        // that was redirected to plain HTTP.
        if (response.RequestMessage?.RequestUri?.Scheme != Uri.UriSchemeHttps)
            throw new InvalidDataException("El manifiesto redirigió a una conexión que no usa HTTPS.");
        // A missing Content-Length compares as false here, so the copy loop below is what enforces
        // the limit in that case.
        if (response.Content.Headers.ContentLength > MaxManifestBytes)
            throw new InvalidDataException("El manifiesto supera el tamaño permitido.");

        await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken)
            .ConfigureAwait(false);
        using var memory = new MemoryStream();
        var buffer = new byte[8192];
        int read;
        while ((read = await stream.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
        {
            if (memory.Length + read > MaxManifestBytes)
                throw new InvalidDataException("El manifiesto supera el tamaño permitido.");
            memory.Write(buffer, 0, read);
        }

        var manifest = ParseManifest(memory.ToArray(), uri);
        // Being already up to date is signalled by an exception, not by a result, so callers must
        // catch it to tell the user there is nothing to install.
        if (manifest.Version <= current)
            throw new InvalidOperationException($"Ya tienes la versión más reciente ({current}).");
        return manifest;
    }

    public static UpdateManifest ParseManifest(ReadOnlySpan<byte> json, Uri manifestUri)
    {
        using var document = JsonDocument.Parse(json.ToArray());
        var root = document.RootElement;
        if (!Version.TryParse(root.GetProperty("version").GetString(), out var version))
            throw new InvalidDataException("El campo version del manifiesto no es válido.");
        // Missing parts are filled with zeros so the result compares equal to a four-part version.
        // For example, "1.2" becomes 1.2.0.0. Without this, 1.2 would compare as lower than
        // 1.2.0.0.
        if (version.Build < 0)
            version = new Version(version.Major, version.Minor, 0, 0);
        else if (version.Revision < 0)
            version = new Version(version.Major, version.Minor, version.Build, 0);
        var downloadText = root.GetProperty("downloadUrl").GetString() ?? "";
        if (!Uri.TryCreate(manifestUri, downloadText, out var downloadUri))
            throw new InvalidDataException("El enlace de descarga no es válido.");
        if (downloadUri.Scheme != Uri.UriSchemeHttps)
            throw new InvalidDataException("El instalador debe descargarse mediante HTTPS.");

        var sha = (root.GetProperty("sha256").GetString() ?? "").Trim();
        // Both upper and lower case hex digits pass, and Convert.FromHexString accepts both later
        // on.
        if (sha.Length != 64 || !sha.All(Uri.IsHexDigit))
            throw new InvalidDataException("El SHA-256 del manifiesto no es válido.");
        var notes = root.TryGetProperty("releaseNotes", out var notesNode)
            ? notesNode.GetString() ?? ""
            : "";
        if (notes.Length > 4096)
            throw new InvalidDataException("Las notas de la versión superan el tamaño permitido.");

        return new UpdateManifest(version, downloadUri, sha, notes);
    }

    public static async Task<UpdateDownload> DownloadAndVerifyAsync(
        UpdateManifest manifest,
        CancellationToken cancellationToken = default)
    {
        // The path is fixed per version, so repeating a download of the same version overwrites
        // the earlier file.
        var destination = Path.Combine(Path.GetTempPath(), $"HyperBoost-Setup-{manifest.Version}.exe");
        var temporary = destination + ".partial";
        try
        {
            using var response = await Client.GetAsync(
                manifest.DownloadUrl,
                HttpCompletionOption.ResponseHeadersRead,
                cancellationToken).ConfigureAwait(false);

            response.EnsureSuccessStatusCode();
            if (response.RequestMessage?.RequestUri?.Scheme != Uri.UriSchemeHttps)
                throw new InvalidDataException("La descarga redirigió a una conexión que no usa HTTPS.");
            if (response.Content.Headers.ContentLength > MaxInstallerBytes)
                throw new InvalidDataException("El instalador supera el tamaño permitido.");

            await using (var input = await response.Content.ReadAsStreamAsync(cancellationToken)
                .ConfigureAwait(false))
            await using (var output = new FileStream(temporary, FileMode.Create, FileAccess.Write,
                FileShare.None, 65536, useAsync: true))
            {
                var buffer = new byte[65536];
                long total = 0;
                int read;
                while ((read = await input.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
                {
                    total += read;
                    // The running total repeats the size check for responses whose header gave no
                    // length or a wrong length.
                    if (total > MaxInstallerBytes)
                        throw new InvalidDataException("El instalador supera el tamaño permitido.");
                    await output.WriteAsync(buffer.AsMemory(0, read), cancellationToken)
                        .ConfigureAwait(false);
                }
            }

            // The hash is taken over the file after it has been closed, so it covers exactly the
            // bytes that were written to disk.
            await using (var verifyStream = File.OpenRead(temporary))
            {
                var hash = await SHA256.HashDataAsync(verifyStream, cancellationToken).ConfigureAwait(false);
                var expected = Convert.FromHexString(manifest.Sha256);
                // Both arrays are 32 bytes long. The comparison takes the same time whatever the
                // contents.
                if (!CryptographicOperations.FixedTimeEquals(hash, expected))
                    throw new InvalidDataException("El SHA-256 del instalador no coincide; se canceló la actualización.");
            }

            // The installer only appears under its final name after the hash has matched.
            File.Move(temporary, destination, overwrite: true);
            return new UpdateDownload(true, destination, "Instalador descargado y verificado.");
        }
        catch (Exception ex) when (
            ex is HttpRequestException or TaskCanceledException or IOException or InvalidDataException or UnauthorizedAccessException)
        {
            // The partial file is removed only for the listed exception types. Any other exception
            // propagates to the caller without this cleanup.
            try
            {
                if (File.Exists(temporary))
                    File.Delete(temporary);
            }
            catch
            {
                // Limpieza best-effort.
            }
            return new UpdateDownload(false, null, ex.Message);
        }
    }

    /// <summary>
    /// UseShellExecute lets Windows open the file by its association.
    /// </summary>
    public static Process? StartInstaller(string path) => Process.Start(
        new ProcessStartInfo(path) { UseShellExecute = true });
}
