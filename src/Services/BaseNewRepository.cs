/*
 * Extends BaseRepository with reads that need no caller token and with writes that report their
 * outcome as a result object. Before sending, each call copies the "authToken" local-storage value
 * into the bearer header on the shared HttpClient's defaults. The callback methods turn status
 * codes and exceptions into ResponseCode models rather than throwing. Only the reads pass
 * _cancellationTokenSource, so CancelAll stops reads in flight but not the PUT or DELETE sent by
 * the callback writes.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;

namespace ServiceProxies.Services
{
    /// <summary>
    /// BaseRepository without caller token sources: reads use the repository's own
    /// CancellationTokenSource, which CancelAll cancels and replaces, so later calls still run.
    /// </summary>
    public class BaseNewRepository<T> : BaseRepository<T>, IBaseNewRepository<T> where T : class
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        /// <summary>
        /// CancelAll replaces this source rather than resetting it: a cancelled source stays
        /// cancelled, so reusing it would make every later read fail at once.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        public BaseNewRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }

        /// <summary>
        /// The field is read when the call is made, so a CancelAll during the call cancels it,
        /// while calls made afterwards get the fresh source.
        /// </summary>
        public Task<T> Get(string url, string id) => Get(url, id, _cancellationTokenSource);

        public Task<IList<T>> Get(string url) => Get(url, _cancellationTokenSource);

        public Task<ModelWithPaginationDto<T>> GetWithPagination(string url) => GetWithPagination(url, _cancellationTokenSource);

        /// <summary>
        /// Success is any 2xx, as for Get; the body is read as T, and an empty body gives null.
        /// </summary>
        public async Task<ResponseCodeCallBackWithSingleModel<T>> GetWithCallback(string url)
        {
            try
            {
                // The header goes on the client's defaults, so it also applies to any other
                // request made through this same HttpClient instance until it is set again.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                var response = await _client.GetAsync(url, _cancellationTokenSource.Token);
                // On a non-2xx status the body is not read and Isi stays null.
                if (!response.IsSuccessStatusCode)
                {
                    return new ResponseCodeCallBackWithSingleModel<T>()
                    {
                        isSuccess = false,
                        StatusCode = (int)response.StatusCode
                    };
                }

                // The body is read as text first only to test its length, because
                // ReadFromJsonAsync throws on an empty body and the catch would then report 500.
                // GetAsync buffers the content, so it can be read twice. For example, a 204 with
                // no content gives isSuccess true and Isi null.
                var hasil = default(T);
                if ((await response.Content.ReadAsStringAsync()).Length > 0)
                    hasil = await response.Content.ReadFromJsonAsync<T>();
                // Every 2xx is reported as 200, so a 201 or 204 from the server shows up here as
                // 200.
                return new ResponseCodeCallBackWithSingleModel<T>()
                {
                    isSuccess = true,
                    StatusCode = 200,
                    Isi = hasil
                };
            }
            catch (Exception)
            {
                // Any exception is reported as 500 with no body, including the
                // OperationCanceledException that a CancelAll causes.
                return new ResponseCodeCallBackWithSingleModel<T>()
                {
                    isSuccess = false,
                    StatusCode = 500
                };
            }
        }

        /// <summary>
        /// Success is any 2xx, as for Update.
        /// </summary>
        public Task<ResponseCodeCallBackModel> UpdateWithCallback(string url, T obj, string id)
            => KirimWithCallback(() => _client.PutAsJsonAsync(url + id, obj), response => response.IsSuccessStatusCode);

        /// <summary>
        /// Success is 204 only, as for Delete.
        /// </summary>
        public Task<ResponseCodeCallBackModel> DeleteWithCallback(string url, string id)
            => KirimWithCallback(() => _client.DeleteAsync(url + id), response => response.StatusCode == HttpStatusCode.NoContent);

        public Task CancelAll()
        {
            // Cancel comes before Dispose, so reads holding the old token see the cancellation;
            // the new source lets later reads run.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Answers as CreateWithCallback: 200 on success, otherwise the received status and body,
        /// and 500 with the message on an exception.
        /// </summary>
        private async Task<ResponseCodeCallBackModel> KirimWithCallback(Func<Task<HttpResponseMessage>> kirim, Func<HttpResponseMessage, bool> sukses)
        {
            try
            {
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
                // kirim sends through _client, so it has to run after the header above is set.
                var response = await kirim();
                // The body is read for either outcome, so on a failure Isi carries the server's
                // error text.
                var isi = await response.Content.ReadAsStringAsync();
                // The predicate alone decides success. For example, a DELETE answered 200 gives
                // isSuccess false with StatusCode 200, because only 204 counts for delete; a PUT
                // answered 201 gives isSuccess true with StatusCode 200.
                var berhasil = sukses(response);
                return new ResponseCodeCallBackModel()
                {
                    isSuccess = berhasil,
                    Isi = isi,
                    StatusCode = berhasil ? 200 : (int)response.StatusCode
                };
            }
            catch (Exception ee)
            {
                // When there is no inner exception, the second half of Isi interpolates to an
                // empty string.
                return new ResponseCodeCallBackModel()
                {
                    isSuccess = false,
                    Isi = $"{ee.Message} - {ee.InnerException}",
                    StatusCode = 500
                };
            }
        }

        /// <summary>
        /// The token is read again on every call, so a token stored or removed after construction
        /// is used by the next request.
        /// </summary>
        private async Task<string> GetBearerToken() => await _localStorage.GetItemAsync<string>("authToken");
    }
}
