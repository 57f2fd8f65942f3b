/*
 * Fetches diary records of several kinds from a web API, each picked by a record id and the pair
 * of dataKehamilanId and dataKehamilanUserId. It also reads a scanner permission model and posts
 * an IjinQRModel transfer. Every call first puts the token stored under "authToken" in local
 * storage onto the shared HttpClient's default Authorization header, so that header stays on the
 * client for later requests. The read methods turn any failure into null instead of throwing. The
 * transfer method wraps its outcome in a ResponseCodeCallBackModel.
 */
using Blazored.LocalStorage;
using Blazored.Toast.Configuration;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using SharedComponent.ModalGeneral.WarningKelengkapanData;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
namespace ServiceProxies.Services
{
    public class DiaryHamilkuRepository : BaseRepository<IndexDiaryHamilkuModel>, IDiaryhamilkuRepository
    {
        /// <summary>
        /// The same client is handed to the base class, so changing DefaultRequestHeaders here
        /// changes the headers of every request made through it.
        /// </summary>
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;

        public DiaryHamilkuRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            this._client = client;
            _localStorage = localStorage;
        }

        /// <summary>
        /// The path is built as url + ancId + "/" + dataKehamilanId + "/" + dataKehamilanUserId, so
        /// url must end with a separator; "api/anc/" with ids A, K and U gives "api/anc/A/K/U".
        /// </summary>
        public async Task<DiaryHamilkuANC> TarikDiaryANC(string url, string dataKehamilanId, string dataKehamilanUserId, string ancId)
        {
            try
            {
                // The token is read again on each call, so a token replaced in local storage is
                // used from the next request on.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.GetAsync($"{url}{ancId}/{dataKehamilanId}/{dataKehamilanUserId}");
                DiaryHamilkuANC hasil = null;
                // An error status or an empty body returns null instead of a parsed error body.
                if (response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Length > 0)
                {
                    // The body was already read as a string for the length check. GetAsync buffers
                    // the content by default, so it can be read a second time here for JSON
                    // parsing.
                    hasil = await response.Content.ReadFromJsonAsync<DiaryHamilkuANC>();
                }
                return hasil;
            }
            catch (Exception ex)
            {
                // A network error or a JSON parse error returns the same null as a missing record,
                // so callers cannot tell these cases apart.
                return null;
            }
        }

        /// <summary>
        /// GetFromJsonAsync throws on a non-success status, and the catch turns that into null. An
        /// empty JSON array from the server comes back as an empty list, not null.
        /// </summary>
        public async Task<IList<IndexDiaryHamilkuModel>> TarikDiaryHamilkuBerdasarkanDataAktif(string url)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                return await _client.GetFromJsonAsync<IList<IndexDiaryHamilkuModel>>(url);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public async Task<DiaryHamilkuDataKehamilanModel> TarikDiaryHamilkuDataKehamilan(string url, string dataKehamilanId, string dataKehamilanUserId)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                // This path has no record id, only url + dataKehamilanId + "/" +
                // dataKehamilanUserId.
                var response = await _client.GetAsync(url + dataKehamilanId + "/" + dataKehamilanUserId);
                DiaryHamilkuDataKehamilanModel hasil = null;
                if (response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Length > 0)
                {
                    hasil = await response.Content.ReadFromJsonAsync<DiaryHamilkuDataKehamilanModel>();
                }
                return hasil;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The path puts skoringId first, then the two pregnancy ids, in the same order as
        /// TarikDiaryANC.
        /// </summary>
        public async Task<DiaryHamilkuSkoringPujiRohyati> TarikDiarySkoring(string url, string dataKehamilanId, string dataKehamilanUserId, string skoringId)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.GetAsync($"{url}{skoringId}/{dataKehamilanId}/{dataKehamilanUserId}");
                DiaryHamilkuSkoringPujiRohyati hasil = null;
                if (response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Length > 0)
                {
                    hasil = await response.Content.ReadFromJsonAsync<DiaryHamilkuSkoringPujiRohyati>();
                }
                return hasil;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The path puts skriningId first, then dataKehamilanId and dataKehamilanUserId.
        /// </summary>
        public async Task<DiaryHamilkuSkriningPreeklamsia> TarikDiarySkrining(string url, string dataKehamilanId, string dataKehamilanUserId, string skriningId)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.GetAsync($"{url}{skriningId}/{dataKehamilanId}/{dataKehamilanUserId}");
                DiaryHamilkuSkriningPreeklamsia hasil = null;
                if (response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Length > 0)
                {
                    hasil = await response.Content.ReadFromJsonAsync<DiaryHamilkuSkriningPreeklamsia>();
                }
                return hasil;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The url is used as given, with no ids appended; an empty body or an error status gives
        /// null.
        /// </summary>
        public async Task<CekIjinScannerTransferDataNakesModel> TarikIjinScannerTransferDataNakes(string url)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.GetAsync(url);
                CekIjinScannerTransferDataNakesModel hasil = null;
                if (response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Length > 0)
                {
                    hasil = await response.Content.ReadFromJsonAsync<CekIjinScannerTransferDataNakesModel>();
                }
                return hasil;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts entity as JSON and reports the result through ResponseCodeCallBackModel, not
        /// through exceptions.
        /// </summary>
        public async Task<ResponseCodeCallBackModel> TransferDataNakesKePasien(string url, IjinQRModel entity)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.PostAsJsonAsync(url, entity);

                // Both Created and OK count as success, and both are reported as StatusCode 200
                // with an empty Isi.
                if (response.StatusCode == System.Net.HttpStatusCode.Created || response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return new ResponseCodeCallBackModel
                    {
                        isSuccess = true,
                        Isi = "",
                        StatusCode = 200
                    };
                }
                // Any other status, including a server error, is reported as 400, with the raw
                // response body in Isi.
                var isi = await response.Content.ReadAsStringAsync();
                return new ResponseCodeCallBackModel
                {
                    isSuccess = false,
                    Isi = isi,
                    StatusCode = 400
                };
            }
            catch (Exception ex)
            {
                // An exception is reported as 500, with its message and its inner exception text
                // joined by " - ".
                return new ResponseCodeCallBackModel
                {
                    isSuccess = false,
                    Isi = $"{ex.Message} - {ex.InnerException}",
                    StatusCode = 500
                };
            }
        }
        /// <summary>
        /// Reads the value stored under the key "authToken" on every call; nothing is cached in
        /// this class.
        /// </summary>
        private async Task<string> GetBearerToken() => await _localStorage.GetItemAsync<string>("authToken");
    }
}
