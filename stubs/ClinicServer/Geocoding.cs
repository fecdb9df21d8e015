/*
 * Part of the clinic backend stand-in: the maps geocoding call (GET /maps/api/geocode/json), which
 * the client makes to a fixed https address. With the https_proxy environment variable pointing
 * here, the client opens a CONNECT tunnel; the tunnel's TLS ends here with Certificate (which the
 * caller must trust, as the tests do), and Kestrel routes the request inside by its path. The
 * address ("street, city, state, zip") is matched against the place list by zip, else by city and
 * state; the answer is the place's coordinates as decimals with status OK, or no results with status
 * ZERO_RESULTS.
 */
using System;
using System.Buffers;
using System.IO;
using System.IO.Pipelines;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Newtonsoft.Json.Linq;

namespace ClinicServer
{
    public static class Geocoding
    {
        /// <summary>The self-signed certificate of the geocoding host, made at start.</summary>
        public static readonly X509Certificate2 Certificate = CreateCertificate("maps.googleapis.com");

        /// <summary>
        /// Answers a CONNECT request on the endpoint with 200, then ends the tunnel's TLS here and hands
        /// the requests inside it on to the routes; any other connection goes on as it came.
        /// </summary>
        public static void Tunnel(ListenOptions listen)
        {
            listen.Use(next => async connection =>
            {
                var input = connection.Transport.Input;
                var read = await input.ReadAsync();
                if (read.Buffer.Length < 8 || Encoding.ASCII.GetString(read.Buffer.Slice(0, 8).ToArray()) != "CONNECT ")
                {
                    input.AdvanceTo(read.Buffer.Start);
                    await next(connection);
                    return;
                }
                long length;
                while ((length = HeadLength(read.Buffer)) < 0)
                {
                    input.AdvanceTo(read.Buffer.Start, read.Buffer.End);
                    if (read.IsCompleted)
                    {
                        return;
                    }
                    read = await input.ReadAsync();
                }
                input.AdvanceTo(read.Buffer.GetPosition(length));
                await connection.Transport.Output.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection Established\r\n\r\n"));
                var tls = new SslStream(new PipeStream(connection.Transport));
                await tls.AuthenticateAsServerAsync(Certificate);
                connection.Transport = new DuplexPipe { Input = PipeReader.Create(tls), Output = PipeWriter.Create(tls) };
                await next(connection);
            });
        }

        /// <summary>The length of the CONNECT request up to its blank line, or -1 while it isn't all in.</summary>
        private static long HeadLength(ReadOnlySequence<byte> buffer)
        {
            var reader = new SequenceReader<byte>(buffer);
            return reader.TryReadTo(out ReadOnlySequence<byte> _, "\r\n\r\n"u8) ? reader.Consumed : -1;
        }

        private static X509Certificate2 CreateCertificate(string host)
        {
            var request = new CertificateRequest("CN=" + host, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName(host);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }

        private class DuplexPipe : IDuplexPipe
        {
            public PipeReader Input { get; set; }
            public PipeWriter Output { get; set; }
        }

        /// <summary>The connection's two pipes as one stream, for the tunnel's TLS.</summary>
        private class PipeStream : Stream
        {
            private readonly Stream _input;
            private readonly Stream _output;

            public PipeStream(IDuplexPipe pipe)
            {
                _input = pipe.Input.AsStream(true);
                _output = pipe.Output.AsStream(true);
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() => _output.Flush();
            public override Task FlushAsync(CancellationToken token) => _output.FlushAsync(token);
            public override int Read(byte[] buffer, int offset, int count) => _input.Read(buffer, offset, count);
            public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken token = default) => _input.ReadAsync(buffer, token);
            public override void Write(byte[] buffer, int offset, int count) => _output.Write(buffer, offset, count);
            public override ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken token = default) => _output.WriteAsync(buffer, token);
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }

        public static void Map(WebApplication app, State state)
        {
            app.MapGet("/maps/api/geocode/json", (HttpContext context) =>
            {
                var terms = ((string)context.Request.Query["address"] ?? "").Split(',').Select(t => t.Trim()).ToList();
                bool Has(JToken value) => terms.Contains((string)value, StringComparer.OrdinalIgnoreCase);
                lock (state.Data)
                {
                    var places = state.List("places", "list").OfType<JObject>().ToList();
                    var place = places.FirstOrDefault(p => Has(p["Zip"])) ?? places.FirstOrDefault(p => Has(p["City"]) && Has(p["State"]));
                    if (place == null)
                    {
                        return State.Ok(new JObject { ["results"] = new JArray(), ["status"] = "ZERO_RESULTS" });
                    }
                    var location = new JObject { ["lat"] = (double)place["Latitude"], ["lng"] = (double)place["Longitude"] };
                    return State.Ok(new JObject
                    {
                        ["results"] = new JArray(new JObject
                        {
                            ["formatted_address"] = $"{place["City"]}, {place["State"]} {place["Zip"]}, USA",
                            ["geometry"] = new JObject { ["location"] = location }
                        }),
                        ["status"] = "OK"
                    });
                }
            });
        }
    }
}
