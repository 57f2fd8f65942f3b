using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

namespace ServiceProxies.Providers
{
    /// <summary>
    /// The signed-in user comes from the token stored under "authToken": with no token the user is
    /// anonymous, with one the user carries the token's claims, its name from the "name" claim.
    /// </summary>
    public class ApiAuthenticationStateProvider : AuthenticationStateProvider
    {
        private readonly ILocalStorageService _localStorage;
        private readonly JwtSecurityTokenHandler _jwtSecurityTokenHandler = new JwtSecurityTokenHandler();

        public ApiAuthenticationStateProvider(ILocalStorageService localStorage)
        {
            _localStorage = localStorage;
        }

        public override async Task<AuthenticationState> GetAuthenticationStateAsync()
        {
            var token = await _localStorage.GetItemAsync<string>("authToken");
            if (string.IsNullOrWhiteSpace(token))
            {
                return new AuthenticationState(new ClaimsPrincipal(new ClaimsIdentity()));
            }

            var isiToken = _jwtSecurityTokenHandler.ReadJwtToken(token);
            var user = new ClaimsPrincipal(new ClaimsIdentity(isiToken.Claims, "jwt", JwtRegisteredClaimNames.Name, "role"));
            return new AuthenticationState(user);
        }

        /// <summary>
        /// Called once the token is stored, so the new state is read from it.
        /// </summary>
        public async Task LoggedIn()
        {
            var state = await GetAuthenticationStateAsync();
            NotifyAuthenticationStateChanged(Task.FromResult(state));
        }

        public void LoggedOut()
        {
            var anonim = new ClaimsPrincipal(new ClaimsIdentity());
            NotifyAuthenticationStateChanged(Task.FromResult(new AuthenticationState(anonim)));
        }
    }
}
