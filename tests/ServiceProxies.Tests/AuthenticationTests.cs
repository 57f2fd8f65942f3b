using ServiceProxies.Models;
using ServiceProxies.Providers;
using ServiceProxies.Services;
using SharedComponent.Static;
using RichardSzalay.MockHttp;
using Xunit;

namespace ServiceProxies.Tests
{
    public class AuthenticationTests
    {
        private readonly Aplikasi _app = new Aplikasi();
        private readonly ApiAuthenticationStateProvider _provider;
        private readonly AuthenticationRepository _repo;

        public AuthenticationTests()
        {
            _provider = new ApiAuthenticationStateProvider(_app.LocalStorage);
            _repo = new AuthenticationRepository(_app.Client, _app.LocalStorage, _provider);
        }

        [Fact]
        public async Task Login_stores_the_token_and_signs_in_then_logout_leaves_an_anonymous_user()
        {
            var token = Aplikasi.BuatToken("bunda@contoh.id");
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + EndPoint.LoginEndPoint)
                .WithContent("{\"emailAddress\":\"bunda@contoh.id\",\"password\":\"Rahasia1!\"}")
                .Respond("application/json", $"{{\"token\":\"{token}\"}}");
            var diberitahu = 0;
            _provider.AuthenticationStateChanged += _ => diberitahu++;

            var hasil = await _repo.Login(new LoginModel { EmailAddress = "bunda@contoh.id", Password = "Rahasia1!" });

            Assert.True(hasil.Sukses);
            Assert.Equal(token, await _app.LocalStorage.GetItemAsync<string>("authToken"));
            var user = (await _provider.GetAuthenticationStateAsync()).User;
            Assert.True(user.Identity!.IsAuthenticated);
            Assert.Equal("bunda@contoh.id", user.Identity.Name);

            await _repo.Logout();

            Assert.Equal(2, diberitahu);
            Assert.Empty(_app.Js.Isi);
            Assert.False((await _provider.GetAuthenticationStateAsync()).User.Identity!.IsAuthenticated);
        }
    }
}
