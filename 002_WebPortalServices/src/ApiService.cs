using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace WebPortal.Services
{
    /// <summary>
    /// Makes the token that the data service checks on every request, signed with the secret the
    /// two share.
    /// </summary>
    public class ApiService
    {
        private readonly string secret;

        public ApiService(string secret_)
        {
            secret = secret_;
        }

        /// <summary>
        /// "clientId:unixSeconds:signature", the signature being the lower-case hex HMAC-SHA256 of
        /// "clientId:unixSeconds" under the secret.
        /// </summary>
        public Task<string> GenerateWpdsAuthToken(string clientId_)
        {
            var message = $"{clientId_}:{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}";
            var signature = HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret ?? string.Empty), Encoding.UTF8.GetBytes(message));
            return Task.FromResult($"{message}:{Convert.ToHexString(signature).ToLowerInvariant()}");
        }
    }
}
