/*
 * xUnit tests that drive UpdateService against a real HTTPS host from UpdateHost: the manifest
 * check and version comparison, size limits on the manifest and its release notes, URL and field
 * validation, hash verification of the download, and starting the installer. Each test starting a
 * host disposes it with await using, so its folder and certificate go away even when an assertion
 * fails.
 */
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using OptimizadorGamer.Services;
using Xunit;

namespace OptimizadorGamer.Tests;

public class UpdateServiceTests
{
    /// <summary>
    /// Serializes the anonymous type with its member names as JSON properties, the shape the
    /// service reads in these tests.
    /// </summary>
    private static byte[] Manifest(string version, string downloadUrl, string sha256, string releaseNotes = "")
        => JsonSerializer.SerializeToUtf8Bytes(new { version, downloadUrl, sha256, releaseNotes });

    /// <summary>
    /// Gives upper-case hex; the successful download test shows the service accepts it.
    /// </summary>
    private static string Sha256(byte[] bytes) => Convert.ToHexString(SHA256.HashData(bytes));

    [Fact]
    public async Task Check_then_download_and_verify_the_installer()
    {
        var installer = Encoding.UTF8.GetBytes("instalador de prueba");
        await using var host = await UpdateHost.StartAsync(
            ("manifest.json", Manifest("2.1", "setup.exe", Sha256(installer), "Correcciones")),
            ("setup.exe", installer));

        var manifest = await UpdateService.CheckAsync(host.BaseUrl + "manifest.json", new Version(1, 0, 0, 0));
        Assert.Equal(new Version(2, 1, 0, 0), manifest.Version);
        Assert.Equal(new Uri(host.BaseUrl + "setup.exe"), manifest.DownloadUrl);
        Assert.Equal("Correcciones", manifest.ReleaseNotes);

        var download = await UpdateService.DownloadAndVerifyAsync(manifest);
        try
        {
            Assert.True(download.Ok, download.Message);
            Assert.Equal(installer, File.ReadAllBytes(download.Path!));
        }
        finally
        {
            // The downloaded file is left for the caller, so the test deletes it.
            File.Delete(download.Path!);
        }
    }

    [Fact]
    public async Task Check_refuses_the_current_version()
    {
        await using var host = await UpdateHost.StartAsync(
            ("manifest.json", Manifest("2.2", "setup.exe", new string('a', 64))));

        // An equal version counts as not newer; the message shows the manifest version with all
        // four parts.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(
            () => UpdateService.CheckAsync(host.BaseUrl + "manifest.json", new Version(2, 2, 0, 0)));
        Assert.Equal("Ya tienes la versión más reciente (2.2.0.0).", error.Message);
    }

    [Fact]
    public async Task Check_refuses_a_manifest_over_one_mebibyte()
    {
        // Notes of one mebibyte push the whole manifest over the limit, and the expected message
        // is the manifest-size one, not the notes one.
        await using var host = await UpdateHost.StartAsync(
            ("manifest.json", Manifest("2.3", "setup.exe", new string('a', 64), new string('x', 1024 * 1024))));

        var error = await Assert.ThrowsAsync<InvalidDataException>(
            () => UpdateService.CheckAsync(host.BaseUrl + "manifest.json", new Version(1, 0, 0, 0)));
        Assert.Equal("El manifiesto supera el tamaño permitido.", error.Message);
    }

    [Fact]
    public void ValidateHttpsUrl_requires_an_absolute_https_address()
    {
        // Plain HTTP and a relative address get the same refusal; the second check shows
        // surrounding whitespace is trimmed first.
        foreach (var url in new[] { "http://localhost/manifest.json", "manifest.json" })
            Assert.Equal("La URL debe ser absoluta y usar HTTPS.",
                Assert.Throws<InvalidOperationException>(() => UpdateService.ValidateHttpsUrl(url)).Message);
        Assert.Equal(new Uri("https://localhost/manifest.json"),
            UpdateService.ValidateHttpsUrl("  https://localhost/manifest.json \n"));
    }

    /// <summary>
    /// Each row breaks one field: a non-numeric version, an http download URL, a 63-character hash,
    /// or 4097 characters of notes.
    /// </summary>
    [Theory]
    [InlineData("dos", "setup.exe", 64, 0, "El campo version del manifiesto no es válido.")]
    [InlineData("2.0", "http://localhost/setup.exe", 64, 0, "El instalador debe descargarse mediante HTTPS.")]
    [InlineData("2.0", "setup.exe", 63, 0, "El SHA-256 del manifiesto no es válido.")]
    [InlineData("2.0", "setup.exe", 64, 4097, "Las notas de la versión superan el tamaño permitido.")]
    public void ParseManifest_refuses_each_invalid_field(
        string version, string downloadUrl, int shaLength, int notesLength, string message)
    {
        // The manifest URL passed to ParseManifest is the base that relative download URLs resolve
        // against.
        var json = Manifest(version, downloadUrl, new string('a', shaLength), new string('x', notesLength));
        var error = Assert.Throws<InvalidDataException>(
            () => UpdateService.ParseManifest(json, new Uri("https://localhost/manifest.json")));
        Assert.Equal(message, error.Message);
    }

    [Fact]
    public async Task Download_with_a_wrong_hash_leaves_no_file()
    {
        await using var host = await UpdateHost.StartAsync(("setup.exe", Encoding.UTF8.GetBytes("alterado")));
        // The manifest is built directly with the hash of different bytes from those served, so
        // verification must fail.
        var manifest = new UpdateManifest(new Version(3, 0, 0, 0), new Uri(host.BaseUrl + "setup.exe"),
            Sha256(Encoding.UTF8.GetBytes("original")), "");

        var download = await UpdateService.DownloadAndVerifyAsync(manifest);

        Assert.False(download.Ok);
        Assert.Equal("El SHA-256 del instalador no coincide; se canceló la actualización.", download.Message);
        Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "*-Setup-3.0.0.0.exe*"));
    }

    [Fact]
    [SupportedOSPlatform("linux")]
    public async Task StartInstaller_runs_the_downloaded_file()
    {
        // A folder of its own keeps the assertion to this run's output.
        var output = Path.Combine(Directory.CreateTempSubdirectory("installer-run-").FullName, "ran.txt");
        var script = Encoding.UTF8.GetBytes($"#!/bin/sh\necho instalado > '{output}'\n");
        await using var host = await UpdateHost.StartAsync(("setup.sh", script));
        var download = await UpdateService.DownloadAndVerifyAsync(new UpdateManifest(
            new Version(4, 0, 0, 0), new Uri(host.BaseUrl + "setup.sh"), Sha256(script), ""));
        try
        {
            // Linux has no shell that opens a Windows installer, so the script is made executable.
            File.SetUnixFileMode(download.Path!, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            // StartInstaller may return null; the process is awaited so the script finishes before
            // its output is read.
            using var process = UpdateService.StartInstaller(download.Path!);
            await process!.WaitForExitAsync();
            Assert.Equal("instalado\n", File.ReadAllText(output));
        }
        finally
        {
            // Removes both the download and the output folder even when an assertion fails.
            File.Delete(download.Path!);
            Directory.Delete(Path.GetDirectoryName(output)!, recursive: true);
        }
    }
}
