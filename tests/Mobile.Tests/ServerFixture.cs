using System;
using Mobile.SAL.Common;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// Starts the clinic backend stand-in once, on a free loopback port, and points the client at it
    /// as the example does. Tests that use it share the client's process-wide settings, so they run
    /// one at a time in the "server" collection.
    /// </summary>
    public class ServerFixture
    {
        public ClinicServer.Server Server { get; }

        public ServerFixture()
        {
            Server = ClinicServer.Server.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("http_proxy", Server.Address);
            ServiceConfiguration.UpdateTestServerUrl(Server.Address);
        }

        public const string UserName = "jsmith";
        public const string Password = "Spring#2026";
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
