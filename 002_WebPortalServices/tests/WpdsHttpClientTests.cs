/*
 * Tests WpdsHttpClient without a network. A RecordingHandler handed to HttpClient captures each
 * request's path, body and token, then answers with a set status and reply. Each test builds a
 * client for client_id "clarhp", secret "s3cret" and base address ".../api/". It then checks the
 * paths, the bodies, the token, and how replies and failures come back.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WebPortal.Services;
using Xunit;

namespace WebPortal.Services.Tests
{
    public class WpdsHttpClientTests
    {
        /// <summary>
        /// Records each request and answers with a fixed status and body.
        /// </summary>
        private class RecordingHandler : HttpMessageHandler
        {
            /// <summary>
            /// Tests set Status and Reply before calling, to answer with a failure or with JSON to
            /// deserialize.
            /// </summary>
            public HttpStatusCode Status = HttpStatusCode.OK;
            public string Reply = "";
            public readonly List<(string Path, string Body, string Token)> Requests = new();

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // The token is read from the content headers, not the request headers, and
                // GetValues throws if the header is missing. Each request must therefore carry
                // content with that header, even for a null payload.
                Requests.Add((request.RequestUri.AbsolutePath, await request.Content.ReadAsStringAsync(), string.Join(",", request.Content.Headers.GetValues("X-WPDS-TOKEN"))));
                return new HttpResponseMessage(Status) { Content = new StringContent(Reply) };
            }
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with an empty Requests
        /// list and an OK status.
        /// </summary>
        private readonly RecordingHandler handler = new RecordingHandler();

        private WpdsHttpClient MakeClient()
        {
            var user = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("client_id", "clarhp") }));
            return new WpdsHttpClient(new ApiService("s3cret"), new HttpClient(handler) { BaseAddress = new Uri("http://wpds.test/api/") }, user);
        }

        [Fact]
        public async Task Notify_posts_the_payload_with_a_token_signed_for_the_claims_client()
        {
            await MakeClient().NotifyAboutNewPatient(new { patientId = 7 });

            var request = Assert.Single(handler.Requests);
            Assert.Equal("/api/patients/create", request.Path);
            Assert.Equal("{\"patientId\":7}", request.Body);
            // The token splits into client id, Unix seconds and a hex signature. The signature is
            // recomputed over "clarhp:seconds" with the same secret to confirm it matches.
            var parts = request.Token.Split(':');
            Assert.Equal("clarhp", parts[0]);
            // Allows up to 60 seconds between signing and this check.
            Assert.InRange(long.Parse(parts[1]), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            var expected = HMACSHA256.HashData(Encoding.UTF8.GetBytes("s3cret"), Encoding.UTF8.GetBytes(parts[0] + ":" + parts[1]));
            Assert.Equal(Convert.ToHexString(expected).ToLowerInvariant(), parts[2]);
        }

        [Fact]
        public async Task A_failing_status_throws_with_the_path()
        {
            handler.Status = HttpStatusCode.Unauthorized;

            // ThrowsAsync demands exactly Exception, not a subclass of it.
            var error = await Assert.ThrowsAsync<Exception>(() => MakeClient().CancelOrder(new { orderId = 1 }));
            Assert.Equal("Error calling WPDS: patients/order/cancel", error.Message);
        }

        [Fact]
        public async Task A_string_payload_goes_as_it_is_and_a_null_payload_sends_an_empty_body()
        {
            var client = MakeClient();
            await client.NotifyAboutModifyPatient("{\"a\":1}");
            await client.NotifyAboutNewInsuranceCompany(null);

            // A string payload is sent unchanged rather than serialized again into a quoted JSON
            // string.
            Assert.Equal("{\"a\":1}", handler.Requests[0].Body);
            Assert.Equal("", handler.Requests[1].Body);
            Assert.Equal("/api/insurance/create", handler.Requests[1].Path);
        }

        public class Container
        {
            public string code { get; set; }
        }

        [Fact]
        public async Task Container_and_label_replies_come_back_as_T()
        {
            handler.Reply = "[{\"code\":\"SST\"},{\"code\":\"LAV\"}]";
            var client = MakeClient();

            var updated = await client.UpdateContainers<List<Container>>(new { sampleId = "1" });
            var listed = await client.ListContainers<List<Container>>(new { sampleId = "1" });
            var labels = await client.GetLabelsForSample<List<Container>>(new { sampleId = "1" });

            Assert.Equal(new[] { "SST", "LAV" }, updated.ConvertAll(c => c.code));
            Assert.Equal(new[] { "SST", "LAV" }, listed.ConvertAll(c => c.code));
            Assert.Equal("LAV", labels[1].code);
            // The three calls go to distinct paths, each appended to the base address's "/api/".
            Assert.Equal(new[] { "/api/sample/containers/update", "/api/sample/containers/list", "/api/sample/labels/list" }, handler.Requests.ConvertAll(r => r.Path));
        }
    }
}
