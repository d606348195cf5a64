/*
 * Test fixture that writes the given files into a new temp folder, serves it over HTTPS on
 * loopback through UpdateServer.StartAsync on a free port, and exposes the base URL; disposing
 * stops the server, which removes its trusted certificate, and then deletes the folder.
 */
using Microsoft.AspNetCore.Builder;
using OptimizadorGamer.Stubs;

namespace OptimizadorGamer.Tests;

/// <summary>
/// Writes the given files into a folder of their own and serves it with the stand-in update host.
/// </summary>
internal sealed class UpdateHost : IAsyncDisposable
{
    private readonly WebApplication _app;

    public string Folder { get; }

    public string BaseUrl { get; }

    private UpdateHost(WebApplication app, string folder)
    {
        _app = app;
        Folder = folder;
        // Port 0 was requested, so the bound port is read back from the first listening URL; the
        // host is named localhost to match the certificate.
        BaseUrl = $"https://localhost:{new Uri(app.Urls.First()).Port}/";
    }

    public static async Task<UpdateHost> StartAsync(params (string Name, byte[] Bytes)[] files)
    {
        var folder = Directory.CreateTempSubdirectory("update-host-").FullName;
        foreach (var (name, bytes) in files)
            File.WriteAllBytes(Path.Combine(folder, name), bytes);
        return new UpdateHost(await UpdateServer.StartAsync(folder, 0), folder);
    }

    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync();
        await _app.DisposeAsync();
        // Runs after the server stops, so no request still reads from the folder.
        Directory.Delete(Folder, recursive: true);
    }
}
