/*
 * Extends BaseRepository for TatapMukaNakesTerdekatModel with three GET calls. Each reads a token
 * from browser local storage, sets it as the bearer header on the shared HttpClient, sends the
 * request and wraps the JSON body in a response object. Two calls return lists and one returns a
 * single item. Success depends only on the HTTP status, and any non-success status is reported as
 * 400 with a null Isi.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net.Http.Headers;
using System.Net.Http.Json;

namespace ServiceProxies.Services
{
    public class TatapMukaRepository : BaseRepository<TatapMukaNakesTerdekatModel>, ITatapMukaRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public TatapMukaRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
        /// <summary>
        /// The token under the authToken key is read anew on every call, so a token changed in
        /// storage applies from the next request.
        /// </summary>
        async Task<string> GetBearerToken() =>
            await _localStorage.GetItemAsync<string>("authToken");
        public async Task<ResponseCodeCallBackWithModel<TatapMukaNakesTerdekatModel>> TatapMukaNakesTerdekat
            (string url)
        {
            // DefaultRequestHeaders belongs to the HttpClient instance, so this header also goes
            // out on every later request any holder of the same client makes.
            _client.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.GetAsync(url);

            // Any 2xx status counts as success, yet the returned StatusCode is fixed at 200
            // whichever 2xx code arrived.
            if (response.IsSuccessStatusCode)
            {
                // A JSON array is expected here. A literal null body yields a null Isi, while
                // malformed JSON throws instead of reaching the failure object below.
                var hasil = await response.Content.ReadFromJsonAsync<IList<TatapMukaNakesTerdekatModel>>();
                return new ResponseCodeCallBackWithModel<TatapMukaNakesTerdekatModel>()
                {
                    isSuccess=true,
                    StatusCode=200,
                    Isi= hasil
                };
            }

            
            // A 401, a 404 and a 500 all end here alike as StatusCode 400, so callers cannot tell
            // them apart.
            return new ResponseCodeCallBackWithModel<TatapMukaNakesTerdekatModel>()
            {
                isSuccess = false,
                StatusCode = 400,
                Isi = null
            };
        }

        public async Task<ResponseCodeCallBackWithModel<TatapMukaFaskesTerdekatModel>> TatapMukaFaskesTerdekat
            (string url)
        {
            // Same header, request and status mapping as TatapMukaNakesTerdekat; only the element
            // type differs.
            _client.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.GetAsync(url);

            if (response.IsSuccessStatusCode)
            {
                var hasil = await response.Content.ReadFromJsonAsync<IList<TatapMukaFaskesTerdekatModel>>();
                return new ResponseCodeCallBackWithModel<TatapMukaFaskesTerdekatModel>()
                {
                    isSuccess = true,
                    StatusCode = 200,
                    Isi = hasil
                };
            }


            return new ResponseCodeCallBackWithModel<TatapMukaFaskesTerdekatModel>()
            {
                isSuccess = false,
                StatusCode = 400,
                Isi = null
            };
        }

        /// <summary>
        /// Expects one JSON object rather than an array, hence the single-model wrapper type; the
        /// status mapping matches the two list calls.
        /// </summary>
        public async Task<ResponseCodeCallBackWithSingleModel<TatapMukaFaskesTerdekatModel>> FaskesById(string url)
        {
            _client.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.GetAsync(url);

            if (response.IsSuccessStatusCode)
            {
                var hasil = await response.Content.ReadFromJsonAsync<TatapMukaFaskesTerdekatModel>();
                return new ResponseCodeCallBackWithSingleModel<TatapMukaFaskesTerdekatModel>()
                {
                    isSuccess = true,
                    StatusCode = 200,
                    Isi = hasil
                };
            }


            return new ResponseCodeCallBackWithSingleModel<TatapMukaFaskesTerdekatModel>()
            {
                isSuccess = false,
                StatusCode = 400,
                Isi = null
            };
        }
    }
}
