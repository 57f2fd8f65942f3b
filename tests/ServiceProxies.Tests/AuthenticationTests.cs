/*
 * Exercises AuthenticationRepository together with ApiAuthenticationStateProvider, both sharing
 * one local storage from Aplikasi. The token from Login is stored under "authToken". The provider
 * reads it back as a signed-in user named by the JWT Name claim, and Logout empties storage.
 * Account calls are matched to EndPoint constants plus path segments and return the server's text
 * in Isi alongside Sukses. A failure keeps the server's body and stores nothing.
 */
using ServiceProxies.Models;
using ServiceProxies.Providers;
using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;
using EndPoint = SharedComponent.Static.EndPoint;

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
            // BuatToken writes an unsigned JWT whose only claim is Name, which the provider is
            // expected to expose as the user's name.
            var token = Aplikasi.BuatToken("bunda@contoh.id");
            // WithContent compares the whole body, so the login payload must serialize with
            // camel-case names and in this property order.
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + EndPoint.LoginEndPoint)
                .WithContent("{\"emailAddress\":\"bunda@contoh.id\",\"password\":\"Rahasia1!\"}")
                .Respond("application/json", $"{{\"token\":\"{token}\"}}");
            var diberitahu = 0;
            // Counts AuthenticationStateChanged events: one from Login and one from Logout, hence
            // the 2 asserted below.
            _provider.AuthenticationStateChanged += _ => diberitahu++;

            var hasil = await _repo.Login(new LoginModel { EmailAddress = "bunda@contoh.id", Password = "Rahasia1!" });

            Assert.True(hasil.Sukses);
            Assert.Equal(token, await _app.LocalStorage.GetItemAsync<string>("authToken"));
            var user = (await _provider.GetAuthenticationStateAsync()).User;
            Assert.True(user.Identity!.IsAuthenticated);
            Assert.Equal("bunda@contoh.id", user.Identity.Name);

            await _repo.Logout();

            Assert.Equal(2, diberitahu);
            // Isi is the fake localStorage dictionary, so an empty one means Logout removed the
            // token and left no other keys behind.
            Assert.Empty(_app.Js.Isi);
            Assert.False((await _provider.GetAuthenticationStateAsync()).User.Identity!.IsAuthenticated);
        }

        [Fact]
        public async Task Account_calls_go_to_their_EndPoint_path_and_segments_and_return_the_body()
        {
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + EndPoint.RegisterEndPoint).Respond("text/plain", "terdaftar");
            // The confirm URL is the EndPoint prefix followed by the user id and the token as two
            // path segments, for example "u1/t0k3n".
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + EndPoint.ConfirmEmailEndPoint + "u1/t0k3n").Respond("text/plain", "terkonfirmasi");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + EndPoint.CekStatusConfirmEmailEndPoint + "u1/bunda@contoh.id").Respond("text/plain", "sudah");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + EndPoint.PengajuanResetPasswordEndPoint + "bunda@contoh.id").Respond("text/plain", "terkirim");
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + EndPoint.ResetPasswordEndPoint).Respond("text/plain", "diganti");

            // The calls are awaited one by one in array order, and each must match its route, or
            // the throwing fallback fails the test.
            var hasil = new[]
            {
                await _repo.Register(new RegisterModel { EmailAddress = "bunda@contoh.id", Password = "Rahasia1!" }),
                await _repo.ConfirmEmail("u1", "t0k3n"),
                await _repo.CekConfirmEmail("u1", "bunda@contoh.id"),
                await _repo.PengajuanResetPassword("bunda@contoh.id"),
                await _repo.ResetPassword(new ResetPassUserModel { EmailAddress = "bunda@contoh.id", Token = "t0k3n", Password = "Rahasia1!" })
            };

            Assert.All(hasil, h => Assert.True(h.Sukses));
            Assert.Equal(new[] { "terdaftar", "terkonfirmasi", "sudah", "terkirim", "diganti" }, hasil.Select(h => h.Isi));
        }

        [Fact]
        public async Task A_failed_call_returns_Sukses_false_with_the_servers_body_and_a_failed_login_stores_nothing()
        {
            // 401 with a plain text message, which Isi should carry unchanged.
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + EndPoint.LoginEndPoint).Respond(HttpStatusCode.Unauthorized, "text/plain", "Email atau password salah");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + EndPoint.ConfirmEmailEndPoint + "u1/lama").Respond(HttpStatusCode.BadRequest, "text/plain", "Token kedaluwarsa");

            var login = await _repo.Login(new LoginModel { EmailAddress = "bunda@contoh.id", Password = "salah" });
            var konfirmasi = await _repo.ConfirmEmail("u1", "lama");

            Assert.Equal((false, "Email atau password salah"), (login.Sukses, login.Isi));
            Assert.Equal((false, "Token kedaluwarsa"), (konfirmasi.Sukses, konfirmasi.Isi));
            // An empty fake storage shows that a failed login must not write "authToken".
            Assert.Empty(_app.Js.Isi);
        }

        [Fact]
        public async Task FalsePertamaKali_sends_the_stored_token_and_replaces_it_with_the_new_one()
        {
            // The old token must already be stored, because the route only answers when that token
            // arrives as the bearer header.
            var lama = await _app.Masuk();
            var baru = Aplikasi.BuatToken("bunda.baru@contoh.id");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + EndPoint.FalsePertamaKaliEndPoint)
                .WithHeaders("Authorization", "bearer " + lama)
                .Respond("application/json", $"{{\"token\":\"{baru}\"}}");

            var hasil = await _repo.FalsePertamaKali();

            // "Berhasil" is a fixed text returned on success, not the response body.
            Assert.Equal((true, "Berhasil"), (hasil.Sukses, hasil.Isi));
            Assert.Equal(baru, await _app.LocalStorage.GetItemAsync<string>("authToken"));
        }

        [Fact]
        public async Task Int_and_string_endpoints_read_the_body_and_report_a_failure()
        {
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/notifikasi/jumlah").Respond("text/plain", "42");
            // For the 500 case only Sukses is asserted, so what Isi holds here is not pinned down.
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/notifikasi/rusak").Respond(HttpStatusCode.InternalServerError, "text/plain", "galat");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/notifikasi/judul").Respond("text/plain", "Halo Bunda");

            var jumlah = await _repo.KembaliOkDanIntEndPoint("api/notifikasi/jumlah");
            var rusak = await _repo.KembaliOkDanIntEndPoint("api/notifikasi/rusak");
            var judul = await _repo.KembaliOkDanStringEndPoint("api/notifikasi/judul");

            Assert.Equal((true, 42), (jumlah.Sukses, jumlah.Isi));
            Assert.False(rusak.Sukses);
            Assert.Equal((true, "Halo Bunda"), (judul.Sukses, judul.Isi));
        }
    }
}
