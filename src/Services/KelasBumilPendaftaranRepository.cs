/*
 * Adds to the base repository for KelasBumilPendaftaran a PUT that sends a
 * KelasBumilPendaftaranKonfirmasiPembayaranDTO as JSON. The bearer token comes from local storage.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace ServiceProxies.Services
{
    public class KelasBumilPendaftaranRepository : BaseRepository<KelasBumilPendaftaran>, IKelasBumilPendaftaranRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;

        public KelasBumilPendaftaranRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            this._client = client;
            this._localStorage = localStorage;
        }

        /// <summary>
        /// A null obj returns false without sending any request. NoContent or OK returns true, and
        /// any other status returns false. Exceptions are not caught, so they reach the caller.
        /// </summary>
        public async Task<bool> UpdateKonfirmasiPendaftaran(string url, KelasBumilPendaftaranKonfirmasiPembayaranDTO obj)
        {
            if (obj != null)
            {
                // Sets the header on the shared client, so later requests through it carry the
                // same token.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.PutAsJsonAsync(url, obj);

                if (response.StatusCode == System.Net.HttpStatusCode.NoContent || response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        private async Task<string> GetBearerToken() => await _localStorage.GetItemAsync<string>("authToken");
    }
}
