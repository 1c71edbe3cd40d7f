/*
 * Sends one call of each kind through WpdsHttpClient and prints the replies. It then repeats a
 * call under a wrong secret to show how a failure surfaces. The base address, secret and client id
 * come from the arguments, and the client id reaches the token through the user's client_id claim.
 */
using System;
using System.Net.Http;
using System.Security.Claims;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using WebPortal.Services;

namespace WebPortal.Example
{
    /// <summary>
    /// Calls each WpdsHttpClient method once against the data service and prints what comes back.
    /// Arguments: base address (default http://127.0.0.1:5080/), secret (default WPDS_SECRET),
    /// client id (default clarhp).
    /// </summary>
    public static class Program
    {
        private class Configuration : IWpdsClientConfiguration
        {
            public Uri BaseAddress { get; set; }
        }

        public static async Task Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            var config = new Configuration { BaseAddress = new Uri(address.TrimEnd('/') + "/") };
            // When no argument is given and WPDS_SECRET is unset, the secret is null, and
            // ApiService then signs with an empty key.
            var secret = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("WPDS_SECRET");
            var user = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("client_id", args.Length > 2 ? args[2] : "clarhp") }));
            var http = new HttpClient { BaseAddress = config.BaseAddress };
            var wpds = new WpdsHttpClient(new ApiService(secret), http, user);

            await wpds.NotifyAboutNewPatient(new { patientId = 7, lastName = "Doe", firstName = "Jane" });
            await wpds.NotifyAboutModifyPatient(new { patientId = 7, lastName = "Doe-Smith" });
            await wpds.CancelOrder(new { orderId = 103821 });
            await wpds.NotifyAboutNewInsuranceCompany(new { code = "BCBS", name = "Blue Cross" });
            Console.WriteLine("notifications sent for client " + wpds.ClientId);

            var sample = new { sampleId = "103821", containers = new[] { new { code = "SST" }, new { code = "LAV" } } };
            Console.WriteLine("updated containers: " + await wpds.UpdateContainers<JArray>(sample));
            Console.WriteLine("listed containers: " + await wpds.ListContainers<JArray>(new { sampleId = "103821" }));
            Console.WriteLine("labels: " + await wpds.GetLabelsForSample<JArray>(new { sampleId = "103821" }));

            try
            {
                // Appending to the secret changes the HMAC, so the service is expected to reject
                // the token and CancelOrder to throw.
                await new WpdsHttpClient(new ApiService(secret + "-wrong"), http, user).CancelOrder(new { orderId = 1 });
            }
            catch (Exception e)
            {
                Console.WriteLine("with a wrong secret: " + e.Message);
            }
        }
    }
}
