/*
 * Holds the token string that a sign-in call answers with.
 */
namespace ServiceProxies.Models
{
    public class TokenResponse
    {
        public string Token { get; set; }
    }
}
