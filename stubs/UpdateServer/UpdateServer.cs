// Stand-in for the HTTPS host that publishes the update manifest and the installer, which can't
// be had here. It serves the files of one folder over HTTPS on loopback, with a self-signed
// certificate for localhost that the current user trusts while it runs.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.FileProviders;

namespace OptimizadorGamer.Stubs;

public static class UpdateServer
{
    /// <summary>
    /// Usage: UpdateServer FOLDER [PORT]; port 0, the default, picks a free one.
    /// </summary>
    public static async Task Main(string[] args)
    {
        var app = await StartAsync(args[0], args.Length > 1 ? int.Parse(args[1]) : 0);
        Console.WriteLine($"Serving {Path.GetFullPath(args[0])} at https://localhost:{new Uri(app.Urls.First()).Port}/");
        await app.WaitForShutdownAsync();
    }

    public static async Task<WebApplication> StartAsync(string folder, int port)
    {
        var files = new PhysicalFileProvider(Path.GetFullPath(folder));
        var certificate = CreateCertificate();
        var builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(kestrel =>
            kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)));
        var app = builder.Build();
        app.UseStaticFiles(new StaticFileOptions { FileProvider = files, ServeUnknownFileTypes = true });
        await app.StartAsync();

        // Trusted only once the server runs, and only the public part: .NET on Linux trusts the
        // current user's Root store when it builds a chain.
        using (var trusted = X509CertificateLoader.LoadCertificate(certificate.RawData))
            ChangeRootStore(store => store.Add(trusted));
        app.Lifetime.ApplicationStopped.Register(() => ChangeRootStore(store => store.Remove(certificate)));
        return app;
    }

    private static void ChangeRootStore(Action<X509Store> change)
    {
        using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadWrite);
        change(store);
    }

    /// <summary>
    /// The subject is new at every start, since OpenSSL's chain building confuses two trusted roots
    /// of one subject.
    /// </summary>
    private static X509Certificate2 CreateCertificate()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest($"CN=localhost update stand-in {Guid.NewGuid():N}", key,
            HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddDnsName("localhost");
        request.CertificateExtensions.Add(names.Build());
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
            [new Oid("1.3.6.1.5.5.7.3.1")], false));
        var now = DateTimeOffset.UtcNow;
        return request.CreateSelfSigned(now.AddMinutes(-5), now.AddDays(1));
    }
}
