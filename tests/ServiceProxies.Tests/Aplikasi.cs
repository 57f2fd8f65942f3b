using Blazored.LocalStorage;
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.RenderTree;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using RichardSzalay.MockHttp;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Tewr.Blazor.FileReader;

namespace ServiceProxies.Tests
{
    /// <summary>
    /// What the tests run the repositories on, as an app joins them: a real HttpClient over the
    /// recording mock handler, and Blazored's own LocalStorageService over a browser double.
    /// </summary>
    public class Aplikasi
    {
        public const string Host = "http://api.test/";

        public MockHttpMessageHandler Mock { get; } = new MockHttpMessageHandler();
        public JSRuntimeLokal Js { get; } = new JSRuntimeLokal();
        public HttpClient Client { get; }
        public ILocalStorageService LocalStorage { get; }

        public Aplikasi()
        {
            // A request no test expects fails loudly, so "sends nothing" can be seen.
            Mock.Fallback.Throw(new InvalidOperationException("permintaan yang tidak diharapkan"));
            Client = new HttpClient(Mock) { BaseAddress = new Uri(Host) };
            LocalStorage = new ServiceCollection()
                .AddSingleton<IJSRuntime>(Js)
                .AddBlazoredLocalStorage()
                .BuildServiceProvider()
                .GetRequiredService<ILocalStorageService>();
        }

        /// <summary>
        /// Stores a token for the user, as a login does, and gives it back.
        /// </summary>
        public async Task<string> Masuk(string nama = "bunda@contoh.id")
        {
            var token = BuatToken(nama);
            await LocalStorage.SetItemAsync("authToken", token);
            return token;
        }

        public static string BuatToken(string nama) =>
            new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: new[] { new Claim(JwtRegisteredClaimNames.Name, nama) }));
    }

    /// <summary>
    /// The browser's side of the JS calls the library makes: localStorage kept in a dictionary,
    /// and every call recorded.
    /// </summary>
    public class JSRuntimeLokal : IJSRuntime
    {
        public Dictionary<string, string> Isi { get; } = new Dictionary<string, string>();
        public List<(string Identifier, object?[]? Args)> Panggilan { get; } = new List<(string, object?[]?)>();

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object?[]? args)
        {
            Panggilan.Add((identifier, args));
            object? hasil = null;
            switch (identifier)
            {
                case "localStorage.getItem":
                    hasil = Isi.GetValueOrDefault((string)args![0]!);
                    break;
                case "localStorage.setItem":
                    Isi[(string)args![0]!] = (string)args[1]!;
                    break;
                case "localStorage.removeItem":
                    Isi.Remove((string)args![0]!);
                    break;
                case "localStorage.clear":
                    Isi.Clear();
                    break;
            }
            return ValueTask.FromResult((TValue)hasil!);
        }

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object?[]? args)
            => InvokeAsync<TValue>(identifier, args);
    }

    /// <summary>
    /// Blazored's own ToastService, with the text of every toast it shows kept by level.
    /// </summary>
    public class ToastLokal : ToastService
    {
        public List<(ToastLevel Level, string Teks)> Tampil { get; } = new List<(ToastLevel, string)>();

        public ToastLokal()
        {
            OnShow += (level, isi, _) =>
            {
                var builder = new RenderTreeBuilder();
                isi(builder);
                var frames = builder.GetFrames();
                Tampil.Add((level, string.Concat(frames.Array.Take(frames.Count).Where(f => f.FrameType == RenderTreeFrameType.Text).Select(f => f.TextContent))));
            };
        }
    }

    /// <summary>
    /// A file the browser hands over; the size can be given apart from the bytes.
    /// </summary>
    public class BrowserFileLokal(string name, string contentType, byte[] isi, long? size = null) : IBrowserFile
    {
        public string Name => name;
        public DateTimeOffset LastModified => DateTimeOffset.UtcNow;
        public long Size => size ?? isi.Length;
        public string ContentType => contentType;
        public Stream OpenReadStream(long maxAllowedSize = 512000, CancellationToken cancellationToken = default) => new MemoryStream(isi);
    }

    /// <summary>
    /// A file reference over bytes, as the file reader would hand one in.
    /// </summary>
    public class FileReferenceLokal(string name, string type, byte[] isi) : IFileReference, IFileInfo
    {
        public string Name => name;
        public long Size => isi.Length;
        public string Type => type;
        public Task<IFileInfo> ReadFileInfoAsync() => Task.FromResult<IFileInfo>(this);
        public Task<MemoryStream> CreateMemoryStreamAsync(int bufferSize) => Task.FromResult(new MemoryStream(isi));
    }
}
