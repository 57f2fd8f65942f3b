/*
 * Generic REST helper for one entity type T: each HTTP method reads the token saved under
 * "authToken" in local storage, writes it into the shared client's bearer Authorization header,
 * then sends the request to a caller-supplied url with any id appended directly to it. Results are
 * collapsed to simple forms (bool, T or a list, or a ResponseCodeCallBackModel), and unsuccessful
 * statuses become false, null or a failure model. The localstorage region stores and reloads T
 * values, lists of T and plain strings under caller-chosen keys, removing the old entry before
 * writing the new one.
 */
using Blazored.LocalStorage;
using Newtonsoft.Json;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;

namespace ServiceProxies.Services
{
    public class BaseRepository<T> : IBaseRepository<T> where T : class
    {
        /// <summary>
        /// Shared client whose default Authorization header is overwritten before each request, so
        /// the last token written stays set for any other user of the same client.
        /// </summary>
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        private readonly JsonSerializerOptions _options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        public BaseRepository(HttpClient client, ILocalStorageService localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }

        /// <summary>
        /// Counts only 201 Created and 200 OK as success; e.g. a 204 No Content reply returns
        /// false. Exceptions from the request are not caught here.
        /// </summary>
        public async Task<bool> Create(string url, T obj)
        {
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.PostAsJsonAsync(url, obj);
            if (response.StatusCode == System.Net.HttpStatusCode.Created || response.StatusCode == System.Net.HttpStatusCode.OK)
                return true;
            else
            {
                return false;
            }

        }
        public async Task<ResponseCodeCallBackModel> CreateWithCallback(string url, T obj)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.PostAsJsonAsync(url, obj);
                var isi = await response.Content.ReadAsStringAsync();
                // A 201 is also reported as StatusCode 200, so callers cannot tell the two apart;
                // failures keep the real code.
                if (response.StatusCode == System.Net.HttpStatusCode.Created || response.StatusCode == System.Net.HttpStatusCode.OK)
                    return new ResponseCodeCallBackModel()
                    {
                        isSuccess = true,
                        Isi = isi,
                        StatusCode = 200

                    };
                else
                {
                    return new ResponseCodeCallBackModel()
                    {
                        isSuccess = false,
                        Isi = isi,
                        StatusCode = (int)response.StatusCode

                    };
                }
            }
            catch (System.Exception ee)
            {
                // Any exception, including one from reading the token, becomes StatusCode 500 with
                // the message and the inner exception's text, which is empty when there is none,
                // in Isi.
                return new ResponseCodeCallBackModel()
                {
                    isSuccess = false,
                    Isi = $"{ee.Message} - {ee.InnerException}",
                    StatusCode = 500

                };
            }

        }

        public async Task<bool> Delete(string url, string id)
        {
            // Only the exact empty string stops the call before any request is made.
            if (id is "")
                return false;
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.DeleteAsync(url + id);
            // Success means 204 No Content only; a 200 OK with a body returns false.
            if (response.StatusCode == HttpStatusCode.NoContent)
                return true;
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The CancellationTokenSource must be non-null because its Token is read; a cancellation
        /// surfaces as an exception and is caught below like any other failure, giving null for a
        /// class T.
        /// </summary>
        public async Task<T> Get(string url, string id, CancellationTokenSource _cancellationTokenSource)
        {
            try
            {

                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.GetAsync(url + id, _cancellationTokenSource.Token);
                var hasil = default(T);
                // The content is buffered, so it can be read once as a string for the length check
                // and then parsed as JSON. An error status or an empty body yields null.
                if (response.IsSuccessStatusCode && (await response.Content.ReadAsStringAsync()).Length > 0)
                    hasil = await response.Content.ReadFromJsonAsync<T>();


                return hasil;
            }
            catch (Exception)
            {
                return default(T);
            }

        }

        /// <summary>
        /// GetFromJsonAsync throws on a non-success status, so a failed request, a cancelled one or
        /// an unparsable body all return null; callers must treat null differently from an empty
        /// list.
        /// </summary>
        public async Task<IList<T>> Get(string url, CancellationTokenSource _cancellationTokenSource)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                return await _client.GetFromJsonAsync<IList<T>>(url, _cancellationTokenSource.Token);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Only HttpRequestException is caught, which covers a non-success status or a network
        /// failure; a cancellation or a JSON error still propagates to the caller.
        /// </summary>
        public async Task<ModelWithPaginationDto<T>> GetWithPagination(string url,CancellationTokenSource _cancellationTokenSource)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                return await _client.GetFromJsonAsync<ModelWithPaginationDto<T>>(url, _cancellationTokenSource.Token);
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                Console.WriteLine("Error: " + ex.Message);
            }
            // Reached only after a caught HttpRequestException, returning null.
            return default(ModelWithPaginationDto<T>);
        }
        public async Task<ResponseCodeCallBackModel> GetString(string url)
        {
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.GetAsync(url);
            var isi = await response.Content.ReadAsStringAsync();
            // Only exactly 200 counts; e.g. a 201 or 204 reply, or a real 404 or 500, is reported
            // as StatusCode 400 with Isi "Gagal", and the body read above is dropped.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return new ResponseCodeCallBackModel()
                {
                    isSuccess = true,
                    StatusCode = 200,
                    Isi = isi
                };

            }
            else
            {
                return new ResponseCodeCallBackModel()
                {
                    isSuccess = false,
                    StatusCode = 400,
                    Isi = "Gagal"
                };
            }

        }

        public async Task<bool> Update(string url, T obj, string id)
        {
            // A null entity returns false without sending; id is appended to url with no separator
            // added here, so url must already end with one if the endpoint needs it.
            if (obj == null)
                return false;
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.PutAsJsonAsync(url + id, obj);
            // Any 2xx status, including 204 No Content, counts as success, unlike Create and
            // Delete, which check specific codes.
            if (response.IsSuccessStatusCode)
                return true;
            else
                return false;

        }

        #region localstorage

        public async Task<string> AmbilDataLocalStringOnly(string kodeStorage)
        {
            var lihatIsiDataSebelumnya = await _localStorage.GetItemAsync<string>(kodeStorage);
            // A key never written reads back as "0" instead of null, so callers always get a
            // string.
            if (lihatIsiDataSebelumnya == null)
                lihatIsiDataSebelumnya = "0";
            return lihatIsiDataSebelumnya;
        }

        public async Task<T> AmbilDataLocalWithClass(string kodeStorage)
        {
            // Returns whatever the stored JSON deserializes to as T.
            return await _localStorage.GetItemAsync<T>(kodeStorage);
        }

        public async Task<IList<T>> AmbilDataLocalWithClassList(string kodeStorage)
        {
            return await _localStorage.GetItemAsync<IList<T>>(kodeStorage);
        }

        public async Task UbahDataLokalStringOnly(string isi, string kodeStorage)
        {
            // Removing first means an empty isi clears the key instead of storing an empty string.
            await _localStorage.RemoveItemAsync(kodeStorage);
            if (isi != string.Empty )
            {
                await _localStorage.SetItemAsync<string>(kodeStorage, isi);
            }
        }

        public async Task UbahDataLokalWithClass(T entity, string kodeStorage)
        {
            // A null entity therefore just deletes the entry.
            await _localStorage.RemoveItemAsync(kodeStorage);
            if(entity != null)
            {
                await _localStorage.SetItemAsync<T>(kodeStorage, entity);
            }
        }

        public async Task UbahDataLokalWithClassList(IList<T> entities, string kodeStorage)
        {
            await _localStorage.RemoveItemAsync(kodeStorage);
            // A null list deletes the entry, while an empty list is still stored.
            if (entities != null)
            {
                await _localStorage.SetItemAsync<IList<T>>(kodeStorage, entities);
            }

        }
        #endregion
        /// <summary>
        /// Same lookup as AuthenticationRepository.GetBearerToken, so both classes use the token
        /// saved by Login under "authToken".
        /// </summary>
        private async Task<string> GetBearerToken()
        {
            return await _localStorage.GetItemAsync<string>("authToken");
        }
    }
}
