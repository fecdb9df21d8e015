using System;
using System.Security.Cryptography.X509Certificates;
using Mobile.SAL.Common;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// Starts the clinic backend stand-in once, on a free loopback port, and points the client at it
    /// as the example does. Tests that use it share the client's process-wide settings, so they run
    /// one at a time in the "server" collection. Geocoding reaches it through https_proxy, over the
    /// stand-in's certificate, which is trusted while the tests run.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public ClinicServer.Server Server { get; }

        public ServerFixture()
        {
            Server = ClinicServer.Server.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("https_proxy", Server.Address);
            Trust((store, certificate) => store.Add(certificate));
            ServiceConfiguration.UpdateTestServerUrl(Server.Address);
        }

        public void Dispose()
        {
            Trust((store, certificate) => store.Remove(certificate));
        }

        private static void Trust(Action<X509Store, X509Certificate2> change)
        {
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            change(store, X509CertificateLoader.LoadCertificate(ClinicServer.Geocoding.Certificate.RawData));
        }

        public const string UserName = "jsmith";
        public const string Password = "Spring#2026";
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
