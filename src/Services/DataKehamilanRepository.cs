/*
 * Reads a pregnancy dashboard summary from the API on top of BaseRepository<DataKehamilanModel>.
 * The bearer header is set from the "authToken" local-storage value on the shared client's
 * defaults, and the GET is then sent without a cancellation token.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net.Http.Headers;
using System.Net.Http.Json;

namespace ServiceProxies.Services
{
    public class DataKehamilanRepository : BaseRepository<DataKehamilanModel>, IDataKehamilanRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;

        public DataKehamilanRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }

        /// <summary>
        /// Returns null on an error status, an empty body or any exception.
        /// </summary>
        public async Task<IndexDataKehamilanGetDashboardDTO> TarikDataKehamilanDashboard(string url)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.GetAsync(url);
                IndexDataKehamilanGetDashboardDTO hasil = null;
                // The body is read as text only to test whether it is empty, because
                // ReadFromJsonAsync would throw on an empty body; a 204, for example, returns null
                // instead.
                if (response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Length > 0)
                {
                    hasil = await response.Content.ReadFromJsonAsync<IndexDataKehamilanGetDashboardDTO>();
                }
                return hasil;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private async Task<string> GetBearerToken() => await _localStorage.GetItemAsync<string>("authToken");
    }
}
