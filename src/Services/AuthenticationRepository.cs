/*
 * Wraps the authentication endpoints of a backend API over one shared HttpClient and turns each
 * reply into a ResponseModel, whose Sukses follows the HTTP success status and whose Isi usually
 * carries the response body. A successful Login saves the returned token in browser local storage
 * under "authToken", notifies the AuthenticationStateProvider and sets the client's bearer header.
 * Logout clears local storage and notifies the provider again. The token-protected calls read
 * "authToken" back before each request and write it into the client's default Authorization
 * header, so that header is shared state seen by every later request on the same client.
 * FalsePertamaKali swaps the stored token for a new one returned by the server.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using Newtonsoft.Json;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using ServiceProxies.Providers;
using SharedComponent.Static;
using System.Net.Http.Headers;
using System.Net.Http.Json;

namespace ServiceProxies.Services
{
    public class AuthenticationRepository : IAuthenticationRepository
    {
        /// <summary>
        /// Shared client; Login and the token-protected methods overwrite its
        /// DefaultRequestHeaders.Authorization, which then applies to every later request it sends,
        /// including requests from other methods.
        /// </summary>
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        /// <summary>
        /// Typed as the base class but cast to ApiAuthenticationStateProvider in Login and Logout,
        /// so those two throw InvalidCastException if a provider of another type is injected.
        /// </summary>
        private readonly AuthenticationStateProvider _authenticationStateProvider;

        public AuthenticationRepository(HttpClient client, ILocalStorageService localStorage, AuthenticationStateProvider authenticationStateProvider)
        {
            _client = client;
            _localStorage = localStorage;
            _authenticationStateProvider = authenticationStateProvider;
        }

        public async Task<ResponseModel> CekConfirmEmail(string id, string email)
        {

            var response = await _client.GetAsync(EndPoint.CekStatusConfirmEmailEndPoint + id + "/" + email);
            // The body is read before the status check so both branches can return it in Isi,
            // letting callers show the server's message on failure.
            string isi = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = isi
                };
                

            }
            else
            {
                return new ResponseModel()
                {
                    Sukses = true,
                    Isi = isi
                };
            }

        }

        public async Task<ResponseModel> ConfirmEmail(string id, string token)
        {
            // Same shape as CekConfirmEmail: the token is appended after the id as a raw path
            // segment.
            var response = await _client.GetAsync(EndPoint.ConfirmEmailEndPoint + id + "/" + token);
            string isi = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = isi

                };

            }
            else
            {
                return new ResponseModel()
                {
                    Sukses = true,
                    Isi = isi
                };
            }

        }

        public async Task<ResponseModel> Login(LoginModel user)
        {

            var response = await _client.PostAsJsonAsync(EndPoint.LoginEndPoint, user);
            Console.WriteLine(response.StatusCode.ToString() + " " + response.Content.ToString());
            if (!response.IsSuccessStatusCode)
            {
               
                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = await response.Content.ReadAsStringAsync()
                };

            }
            else
            {
                // The body is parsed as a TokenResponse for its Token and is also returned
                // unchanged in Isi.
                var content = await response.Content.ReadAsStringAsync();
                var token = JsonConvert.DeserializeObject<TokenResponse>(content);
                // The token is saved to local storage before the provider is notified and before
                // the header is set; the protected methods later reload it from this key instead
                // of relying on the header alone.
                await _localStorage.SetItemAsync("authToken", token.Token);
                await ((ApiAuthenticationStateProvider)_authenticationStateProvider).LoggedIn();
                // Sets the header for subsequent calls on this shared client; the scheme is
                // written lowercase as "bearer".
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token.Token);
                return new ResponseModel()
                {
                    Sukses = true,
                    Isi = content
                };
            }

        }

        public async Task Logout()
        {
            // ClearAsync removes every local-storage entry, not only "authToken", so values saved
            // under other keys are removed as well.
            await _localStorage.ClearAsync();
            ((ApiAuthenticationStateProvider)_authenticationStateProvider).LoggedOut();
        }

        public async Task<ResponseModel> PengajuanResetPassword(string email)
        {
            // The email is appended directly after the endpoint with no separator added here.
            var response = await _client.GetAsync(EndPoint.PengajuanResetPasswordEndPoint + email);
            string isi = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = isi

                };

            }
            else
            {
                return new ResponseModel()
                {
                    Sukses = true,
                    Isi = isi
                };
            }

        }

        public async Task<ResponseModel> ResetPassword(ResetPassUserModel user)
        {
            // Unlike Login, a successful reset does not touch local storage or the Authorization
            // header.
            var response = await _client.PostAsJsonAsync(EndPoint.ResetPasswordEndPoint, user);
            Console.WriteLine(response.StatusCode.ToString() + " " + response.Content.ToString());
            if (!response.IsSuccessStatusCode)
            {

                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = await response.Content.ReadAsStringAsync()
                };

            }
            else
            {
                var isi = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    return new ResponseModel()
                    {
                        Sukses = false,
                        Isi = isi

                    };

                }
                else
                {
                    return new ResponseModel()
                    {
                        Sukses = true,
                        Isi = isi
                    };
                }


            }

        }

        public async Task<ResponseModel> Register(RegisterModel user)
        {

            var response = await _client.PostAsJsonAsync(EndPoint.RegisterEndPoint, user);
            Console.WriteLine(response.StatusCode.ToString() + " " + response.Content.ToString());
            // Registration is only reported back; it does not log the user in or store any token.
            var isi = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = isi

                };

            }
            else
            {
                return new ResponseModel()
                {
                    Sukses = true,
                    Isi = isi
                };
            }

        }
        public async Task<ResponseModel> FalsePertamaKali()
        {
            // Sends the currently stored token; on success the response carries a replacement
            // token that is written back to storage below.
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.GetAsync(EndPoint.FalsePertamaKaliEndPoint);


            if (!response.IsSuccessStatusCode)
            {
                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = await response.Content.ReadAsStringAsync()
                };

            }
            else
            {
                var content = await response.Content.ReadAsStringAsync();
                var token = JsonConvert.DeserializeObject<TokenResponse>(content);
                // The old value is removed before the new one is written under the same key; the
                // Authorization header is not updated here, so the new token takes effect when the
                // next protected method reloads "authToken".
                await _localStorage.RemoveItemAsync("authToken");
                await _localStorage.SetItemAsync("authToken", token.Token);

                // Isi is the fixed text "Berhasil" rather than the body, so the new token is not
                // handed to the caller.
                return new ResponseModel()
                {
                    Sukses = true,
                    Isi = "Berhasil"
                };
            }
        }

        /// <summary>
        /// Calls a caller-supplied url with the stored token and expects the body to be a plain
        /// integer.
        /// </summary>
        public async Task<ResponseIntModel> KembaliOkDanIntEndPoint(string url)
        {
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.GetAsync(url);

            var isi = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                // On failure Isi is left at its default and the body read above is discarded.
                return new ResponseIntModel()
                {
                    Sukses = false
                };

            }
            else
            {
                // Convert.ToInt32 parses the body with the current culture: "42" gives 42, while a
                // body such as "4.2" or a JSON-quoted number throws FormatException, which this
                // method does not catch.
                return new ResponseIntModel()
                {
                    Sukses = true,
                    Isi = Convert.ToInt32(isi)
                };
            }
        }

        /// <summary>
        /// String counterpart of KembaliOkDanIntEndPoint: the raw body is returned in Isi whatever
        /// the status.
        /// </summary>
        public async Task<ResponseModel> KembaliOkDanStringEndPoint(string url)
        {
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.GetAsync(url);

            var isi = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                return new ResponseModel()
                {
                    Sukses = false,
                    Isi = isi
                };

            }
            else
            {
                return new ResponseModel()
                {
                    Sukses = true,
                    Isi = isi
                };
            }
        }
        /// <summary>
        /// Reads the token saved by Login or FalsePertamaKali; when the key is missing the result
        /// is null and the header is sent as the bare scheme without a credential.
        /// </summary>
        private async Task<string> GetBearerToken()
        {
            return await _localStorage.GetItemAsync<string>("authToken");
        }
    }
}
