/*
 * Stand-in for the clinic backend, which can't be had here: an ASP.NET Core minimal API on the
 * paths that ServiceConfiguration builds (under /api/), answering from in-memory state seeded
 * from seed.json. Run it with `dotnet run --project stubs/ClinicServer --urls http://127.0.0.1:5080`;
 * tests start it in-process with Server.Start.
 */
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace ClinicServer
{
    public class Server
    {
        public WebApplication App { get; private set; }
        public State State { get; private set; }

        /// <summary>The address the server listens at, ending in '/'.</summary>
        public string Address { get; private set; }

        public static void Main(string[] args)
        {
            Build(args).App.Run();
        }

        /// <summary>Starts the server in this process, e.g. on http://127.0.0.1:0 for a free port.</summary>
        public static Server Start(string url)
        {
            var server = Build(new[] { "--urls", url });
            server.App.StartAsync().Wait();
            var addresses = server.App.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>();
            server.Address = addresses.Addresses.First().TrimEnd('/') + "/";
            return server;
        }

        private static Server Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureEndpointDefaults(Geocoding.Tunnel));
            var app = builder.Build();
            var state = State.Load(Path.Combine(System.AppContext.BaseDirectory, "seed.json"));

            Accounts.Map(app, state);
            Registration.Map(app, state);
            Lookups.Map(app, state);
            Patients.Map(app, state);
            Visits.Map(app, state);
            Pharmacies.Map(app, state);
            Billing.Map(app, state);
            Events.Map(app, state);
            Geocoding.Map(app, state);

            return new Server { App = app, State = state };
        }
    }
}
