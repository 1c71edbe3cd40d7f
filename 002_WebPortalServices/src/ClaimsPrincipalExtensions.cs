using System.Security.Claims;

namespace WebPortal.Services
{
    public static class ClaimsPrincipalExtensions
    {
        /// <summary>
        /// The value of the user's "client_id" claim, or null when the user has none.
        /// </summary>
        public static string GetClientId(this ClaimsPrincipal user_)
        {
            return user_.FindFirst("client_id")?.Value;
        }
    }
}
