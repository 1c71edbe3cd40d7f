/*
 * Posts JSON payloads to relative WPDS endpoint paths through an injected HttpClient, so those
 * paths resolve against the client's BaseAddress. Some methods also deserialize the JSON response
 * into a type the caller chooses. Every public method builds its body through MakeContent, which
 * serializes the payload and adds a token header obtained from ApiService for the current
 * ClientId. Any non-success status code throws an exception that names the endpoint. The
 * notification and cancel calls check only the status and never read the response body.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WebPortal.Services
{
    public class WpdsHttpClient
    {
        private readonly ApiService api;
        private readonly HttpClient http;
        /// <summary>
        /// Read each time a request body is built, so a new value applies from the next call on.
        /// </summary>
        public string ClientId { get; set; }


        public WpdsHttpClient(ApiService api_, HttpClient http_, ClaimsPrincipal user_)
        {
            api = api_;
            http = http_;
            // A null user leaves ClientId null until it is set through the property.
            ClientId = user_?.GetClientId();
        }

        /// <summary>
        /// The payload may be a ready JSON string or any object to be serialized; a success status
        /// is the only result.
        /// </summary>
        public async Task NotifyAboutNewPatient(object payload_)
        {
            var endpointUrl = "patients/create";
            var stringContent = await MakeContent(payload_);
            var response = await http.PostAsync(endpointUrl, stringContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Error calling WPDS: " + endpointUrl);
            }
        }
        public async Task NotifyAboutModifyPatient(object payload_)
        {
            var endpointUrl = "patients/update";
            var stringContent = await MakeContent(payload_);
            var response = await http.PostAsync(endpointUrl, stringContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Error calling WPDS: " + endpointUrl);
            }
        }
        public async Task CancelOrder(object payload_)
        {
            var endpointUrl = "patients/order/cancel";
            var stringContent = await MakeContent(payload_);
            var response = await http.PostAsync(endpointUrl, stringContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Error calling WPDS: " + endpointUrl);
            }
        }
        /// <summary>
        /// T must match the JSON shape WPDS returns; Json.NET reads the response stream with
        /// default settings, without first building a string.
        /// </summary>
        public async Task<T> ListContainers<T>(object payload_)
        {
            var endpointUrl = "sample/containers/list";
            var stringContent = await MakeContent(payload_);

            var response = await http.PostAsync(endpointUrl, stringContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Error calling WPDS: " + endpointUrl);
            }

            // Both readers are disposed once deserialization finishes, which also closes the
            // response stream.
            using (var streamReader = new StreamReader(await response.Content.ReadAsStreamAsync()))
            using (var jsonReader = new JsonTextReader(streamReader))
            {
                var serializer = new JsonSerializer();
                return serializer.Deserialize<T>(jsonReader);
            }
        }
        public async Task<T> UpdateContainers<T>(object payload_)
        {
            var endpointUrl = "sample/containers/update";
            var stringContent = await MakeContent(payload_);

            var response = await http.PostAsync(endpointUrl, stringContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Error calling WPDS: " + endpointUrl);
            }

            using (var streamReader = new StreamReader(await response.Content.ReadAsStreamAsync()))
            using (var jsonReader = new JsonTextReader(streamReader))
            {
                var serializer = new JsonSerializer();
                return serializer.Deserialize<T>(jsonReader);
            }
        }

        /// <summary>
        /// Behaves like the patient notifications, but posts to the insurance creation endpoint.
        /// </summary>
        public async Task NotifyAboutNewInsuranceCompany(object payload_)
        {
            var endpointUrl = "insurance/create";
            var stringContent = await MakeContent(payload_);
            var response = await http.PostAsync(endpointUrl, stringContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Error calling WPDS: " + endpointUrl);
            }
        }

        /// <summary>
        /// Uses the same status check and stream deserialization as ListContainers, against the
        /// sample labels endpoint.
        /// </summary>
        public async Task<T> GetLabelsForSample<T>(object payload_)
        {
            var endpointUrl = "sample/labels/list";
            var stringContent = await MakeContent(payload_);
            var response = await http.PostAsync(endpointUrl, stringContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Error calling WPDS: " + endpointUrl);
            }

            using (var streamReader = new StreamReader(await response.Content.ReadAsStreamAsync()))
            using (var jsonReader = new JsonTextReader(streamReader))
            {
                var serializer = new JsonSerializer();
                return serializer.Deserialize<T>(jsonReader);
            }
        }

        /// <summary>
        /// Builds the UTF-8 application/json body shared by every endpoint call and attaches the
        /// per-request token header.
        /// </summary>
        private async Task<StringContent> MakeContent(object payload_)
        {
            var json = string.Empty;
            // A string payload is sent unchanged rather than serialized again. For example,
            // passing {"id":1} posts that text exactly, not a quoted JSON string.
            switch (payload_)
            {
                case string payloadString:
                    json = payloadString;
                    break;
                // A null payload matches neither case, so the body stays an empty string that is
                // still labelled application/json.
                case object _ when payload_ != null:
                    json = JsonConvert.SerializeObject(payload_);
                    break;
            }

            var content = new StringContent(json, Encoding.UTF8, "application/json");
            // A new token is requested for every call and placed on this content's headers, not on
            // the shared HttpClient's default headers, so it travels only with this request.
            content.Headers.Add("X-WPDS-TOKEN", await api.GenerateWpdsAuthToken(ClientId));

            return content;
        }
    }
}
