using Blazored.LocalStorage;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using RichardSzalay.MockHttp;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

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
}
