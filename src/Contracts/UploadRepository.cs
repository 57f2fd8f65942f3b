/*
 * Validates a picked file, packs it into a multipart form body and posts it with the stored bearer
 * token, reporting the outcome as an isiUploadSukses. Each public AmbilFileLangsungUpload overload
 * first runs its OpenFileAsync overload, which fills or clears the shared fields. It then runs the
 * matching UploadFileAsync overload, which reads those fields. The two calls must run in that
 * order on one instance, because the fields carry the file between them. Validation and HTTP
 * failures are shown as toasts and returned with isSukses false.
 */
using Blazored.LocalStorage;
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components.Forms;
using Newtonsoft.Json;
using ServiceProxies.Models;
using Tewr.Blazor.FileReader;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using static SharedComponent.Static.EndPoint;

namespace ServiceProxies.Contracts
{
    public class UploadRepository : IUploadRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        private readonly IToastService _toast;
        private readonly IFileReaderService _FileReader;
        /// <summary>
        /// An empty namaFile means no valid file is pending. Every upload path checks it before
        /// sending.
        /// </summary>
        private string namaFile = string.Empty;
        private string tipe = string.Empty;
        private string ukuran = string.Empty;
        private string ext = string.Empty;
        /// <summary>
        /// idBaru is the name the server receives: a new GUID string followed by the original
        /// extension, so "foto.png" gives "&lt;guid&gt;.png".
        /// </summary>
        private string idBaru = string.Empty;
        /// <summary>
        /// fileStream is filled only by the IFileReference path, and content only by the
        /// IBrowserFile path.
        /// </summary>
        private Stream fileStream;
        private MultipartFormDataContent? content;
        /// <summary>
        /// suksesUpload has three states: null means the post failed, an empty string means nothing
        /// was sent, and any other value is the response body.
        /// </summary>
        private string? suksesUpload;

        public UploadRepository(HttpClient client, ILocalStorageService localStorage, IToastService toast, IFileReaderService FileReader)
        {
            _client = client;
            _localStorage = localStorage;
            _toast = toast;
        }

        /// <summary>
        /// Awaits validation, then uploads through the two-argument UploadFileAsync, which on
        /// success also replaces the stored auth token.
        /// </summary>
        public async Task<isiUploadSukses> AmbilFileLangsungUpload(IFileReference file, string idFile, string EndPoint)
        {
            isiUploadSukses hasil = new isiUploadSukses();
            await OpenFileAsync(file, EndPoint);

            // When the size or type check fails, namaFile is cleared, so the upload is skipped and
            // isSukses stays false.
            if (namaFile != string.Empty)
            {
                hasil = await UploadFileAsync(EndPoint, idFile);
                return hasil;
            }
            else
            {
                hasil.isSukses = false;
                return hasil;
            }
        }

        /// <summary>
        /// Here idFile is used while building the body in OpenFileAsync, not at upload time. The
        /// synchronous OpenFileAsync has set namaFile before the check below.
        /// </summary>
        public async Task<isiUploadSukses> AmbilFileLangsungUpload(IBrowserFile file, string idFile, string EndPoint)
        {
            isiUploadSukses hasil = new isiUploadSukses();
            OpenFileAsync(file, EndPoint, idFile);

            if (namaFile != string.Empty)
            {
                hasil = await UploadFileAsync(EndPoint);
                return hasil;
            }
            else
            {
                hasil.isSukses = false;
                return hasil;
            }
        }

        /// <summary>
        /// Alat buat pilih file
        /// </summary>
        /// <param name="file"></param>
        /// <param name="endPoint"></param>
        /// <param name="idFile"></param>
        private void OpenFileAsync(IBrowserFile file, string endPoint, string idFile)
        {
            // A null file returns at once and leaves every field as it is.
            if (file == null)
            {
                return;
            }

            //10485760 10 MB
            if (Math.Round(file.Size * 0.00000095367432, 2) > 10)
            {
                // The size is bytes times about 1/1048576, rounded to two decimals. So 10,490,000
                // bytes gives 10.00 and is accepted, while 10,500,000 bytes gives 10.01 and is
                // rejected.
                namaFile = string.Empty;
                ukuran = string.Empty;
                tipe = string.Empty;
                ext = string.Empty;
                idBaru = string.Empty;
                fileStream = null;
                _toast.ShowError("Ukuran file tidak boleh lebih dari 10 MegaBytes");
                return;
            }


            // This overload checks the MIME content type against the statically imported
            // extYgDiijinkan, not the file extension.
            if (!extYgDiijinkan.Contains(file.ContentType.ToString()))
            {
                namaFile = string.Empty;
                ukuran = string.Empty;
                tipe = string.Empty;
                ext = string.Empty;
                idBaru = string.Empty;
                fileStream = null;
                _toast.ShowError("Jenis File Tidak Diijinkan");
                return;
            }

            namaFile = file.Name;
            ukuran = $"{Math.Round(file.Size * 0.00000095367432, 2)} Mb";
            tipe = file.ContentType.ToString();
            ext = Path.GetExtension(namaFile);
            idBaru = Guid.NewGuid().ToString() + ext;

            // A new body is built on every successful check; UploadFileAsync(endPoint) disposes it
            // after sending.
            this.content = new MultipartFormDataContent();

            // The 15 MiB read limit sits above the 10 MiB check, so a file that passed the check
            // stays within it.
            long maxFileSize = 1024L * 1024L * 15;

            var streamFile = file.OpenReadStream(maxFileSize);
            var fileContent = new StreamContent(streamFile);
            fileContent.Headers.ContentType = new MediaTypeHeaderValue(file.ContentType);

            // idFile becomes the form field name and idBaru the file name the server sees.
            content.Add(content: fileContent, name: idFile, fileName: idBaru);

        }

        public async Task<string> UploadFile(string url, MultipartFormDataContent konten)
        {
            // Returning null here makes the callers show the failure toast.
            if (konten == null)
            {
                return null;
            }

            // The token is read fresh from "authToken" on each call. It is set on the client's
            // default headers, so later requests through this HttpClient also carry it.
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            var response = await _client.PostAsync(url, konten);

            // A non-success response shows its body as an error toast and returns null; a success
            // returns the raw body.
            if (!response.IsSuccessStatusCode)
            {
                var hasilError = await response.Content.ReadAsStringAsync();
                _toast.ShowError(hasilError);
                return null;
            }

            return await response.Content.ReadAsStringAsync();

        }

        private async Task<string> GetBearerToken()
            => await _localStorage.GetItemAsync<string>("authToken");

        //untuk hybrid
        private async Task OpenFileAsync(IFileReference file, string endPoint)
        {
            // This list is matched against Path.GetExtension, which keeps the dot. The match is
            // case-sensitive, so "FOTO.JPG" gives ".JPG", which is not in the list.
            string[] extYgDiijinkan = new string[] { ".jpg", ".jpeg", ".png", ".bmp" };

            if (file == null)
                return;

            IFileInfo info = await file.ReadFileInfoAsync();

            //10485760 10 MB
            if (Math.Round(info.Size * 0.00000095367432, 2) > 10)
            {
                namaFile = string.Empty;
                ukuran = string.Empty;
                tipe = string.Empty;
                ext = string.Empty;
                idBaru = string.Empty;
                fileStream = null;
                _toast.ShowError("Ukuran bukti transfer tidak boleh lebih dari 10 MegaBytes");
                return;
            }

            if (!extYgDiijinkan.Contains(Path.GetExtension(info.Name)))
            {
                namaFile = string.Empty;
                ukuran = string.Empty;
                tipe = string.Empty;
                ext = string.Empty;
                idBaru = string.Empty;
                fileStream = null;
                _toast.ShowError("Jenis File Tidak Diijinkan");
                return;
            }

            namaFile = info.Name;
            ukuran = $"{Math.Round(info.Size * 0.00000095367432, 2)} Mb";
            tipe = info.Type;
            ext = Path.GetExtension(namaFile);
            idBaru = Guid.NewGuid().ToString() + ext;

            // The whole file is read into memory and its bytes are copied into a new MemoryStream,
            // so fileStream stays readable after the using disposes the reader's stream.
            using (var memoryStream = await file.CreateMemoryStreamAsync((int)info.Size))
            {
                fileStream = new MemoryStream(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// Upload step for the IBrowserFile path. Success returns idBaru as namaFileBaru and the
        /// server's response body as namaFileLengkap.
        /// </summary>
        private async Task<isiUploadSukses> UploadFileAsync(string endPoint)
        {
            isiUploadSukses hasil = new isiUploadSukses();
            if (namaFile != string.Empty)
            {
                // Disposing the body also disposes the file part and the browser file's stream.
                using (this.content)
                    suksesUpload = await UploadFile(endPoint, this.content);
            }
            else
            {
                // An empty string marks that nothing was sent, which leads to isSukses false with
                // no toast.
                suksesUpload = "";
            }

            // isSukses keeps its default of false in this branch.
            if (suksesUpload == null)
            {
                _toast.ShowError("Gagal");
                hasil.namaFileBaru = string.Empty;
                return hasil;
            }
            else if (suksesUpload != "")
            {
                // Clearing the name fields means the next upload must validate a file again;
                // idBaru is kept so it can be returned.
                namaFile = string.Empty;
                ukuran = string.Empty;
                tipe = string.Empty;
                ext = string.Empty;
                hasil = new isiUploadSukses()
                {
                    isSukses = true,
                    namaFileBaru = idBaru,
                    namaFileLengkap = suksesUpload
                };

                return hasil;
            }
            else
            {
                hasil.isSukses = false;
                hasil.namaFileBaru = string.Empty;
                return hasil;
            }
        }

        /// <summary>
        /// Upload step for the IFileReference path. It builds the body from fileStream, and on
        /// success it treats the response as a new token.
        /// </summary>
        private async Task<isiUploadSukses> UploadFileAsync(string endPoint, string idFile)
        {
            isiUploadSukses hasil = new isiUploadSukses();
            if (namaFile != string.Empty)
            {
                var content = new MultipartFormDataContent();
                content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data");
                // The second StreamContent argument is a buffer size equal to the stream length.
                // The MemoryStream built from an array starts at position 0.
                content.Add(new StreamContent(fileStream, (int)fileStream.Length), idFile, idBaru);
                suksesUpload = await UploadFile(endPoint, content);
            }
            else
            {
                suksesUpload = "";
            }

            if (suksesUpload == null)
            {
                _toast.ShowError("Gagal Ubah PP");
                hasil.namaFileBaru = string.Empty;
                return hasil;
            }
            else if (suksesUpload != "")
            {
                namaFile = string.Empty;
                ukuran = string.Empty;
                tipe = string.Empty;
                ext = string.Empty;
                _toast.ShowInfo("PP Sukses Berubah");

                hasil = new isiUploadSukses()
                {
                    isSukses = true,
                    namaFileBaru = idBaru
                };

                //handle untuk Ambil PP , Ambil Token baru
                TokenResponse token = JsonConvert.DeserializeObject<TokenResponse>(suksesUpload);

                await _localStorage.RemoveItemAsync("authToken");
                await _localStorage.SetItemAsync("authToken", token.Token);

                return hasil;
            }
            else
            {
                hasil.isSukses = false;
                hasil.namaFileBaru = string.Empty;
                return hasil;
            }
        }

        /// <summary>
        /// Same flow as the upload above, but the part is named with the caller's namaFile instead
        /// of idBaru. It does not touch the stored token, yet still reports idBaru as namaFileBaru.
        /// </summary>
        private async Task<isiUploadSukses> UploadFileAsyncDenganNamaFile(string endPoint, string idFile, string namaFile)
        {
            isiUploadSukses hasil = new isiUploadSukses();
            // This checks the namaFile field, not the parameter of that name.
            if (this.namaFile != string.Empty)
            {
                var content = new MultipartFormDataContent();
                content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data");
                content.Add(new StreamContent(fileStream, (int)fileStream.Length), idFile, namaFile);
                suksesUpload = await UploadFile(endPoint, content);
            }
            else
            {
                suksesUpload = "";
            }

            if (suksesUpload == null)
            {
                _toast.ShowError("Gagal Ubah PP");
                hasil.namaFileBaru = string.Empty;
                return hasil;
            }
            else if (suksesUpload != "")
            {
                this.namaFile = string.Empty;
                ukuran = string.Empty;
                tipe = string.Empty;
                ext = string.Empty;
                _toast.ShowInfo("PP Sukses Berubah");

                hasil = new isiUploadSukses()
                {
                    isSukses = true,
                    namaFileBaru = idBaru
                };

                return hasil;
            }
            else
            {
                hasil.isSukses = false;
                hasil.namaFileBaru = string.Empty;
                return hasil;
            }
        }
    }
}
