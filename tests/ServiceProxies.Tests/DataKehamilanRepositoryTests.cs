/*
 * Checks that the dashboard read sends the stored token and maps the summary's fields, including
 * names such as nama_Anak. It also checks that null comes back both for an empty 200 body and for
 * a 401 whose error object would partly fit the model.
 */
using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;

namespace ServiceProxies.Tests
{
    public class DataKehamilanRepositoryTests
    {
        [Fact]
        public async Task Dashboard_read_gives_the_summary_and_null_for_an_empty_body_or_an_error_status()
        {
            var app = new Aplikasi();
            var token = await app.Masuk();
            app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/DataKehamilan/Dashboard")
                .WithHeaders("Authorization", "bearer " + token)
                .Respond("application/json", "{\"id\":\"k1\",\"nama_Anak\":\"Adik\",\"minggu\":12,\"hari\":3,\"usia_Kehamilan_String\":\"12 Minggu 3 Hari\"}");
            app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/DataKehamilan/Kosong").Respond("application/json", "");
            // The 401 body has an id field, so null proves the status is checked rather than
            // "galat" being bound as the id.
            app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/DataKehamilan/Tolak").Respond(HttpStatusCode.Unauthorized, "application/json", "{\"id\":\"galat\",\"title\":\"Unauthorized\"}");
            var repo = new DataKehamilanRepository(app.Client, app.LocalStorage);

            var hasil = await repo.TarikDataKehamilanDashboard("api/DataKehamilan/Dashboard");

            Assert.Equal(("k1", "Adik", 12, 3), (hasil.Id, hasil.Nama_Anak, hasil.Minggu, hasil.hari));
            Assert.Null(await repo.TarikDataKehamilanDashboard("api/DataKehamilan/Kosong"));
            Assert.Null(await repo.TarikDataKehamilanDashboard("api/DataKehamilan/Tolak"));
        }
    }
}
