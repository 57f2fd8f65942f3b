using ServiceProxies.Models;
using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;

namespace ServiceProxies.Tests
{
    public class KelasBumilPendaftaranRepositoryTests
    {
        [Fact]
        public async Task Payment_confirmation_is_true_for_204_and_200_only_and_a_null_DTO_sends_nothing()
        {
            var app = new Aplikasi();
            var token = await app.Masuk();
            app.Mock.When(HttpMethod.Put, Aplikasi.Host + "api/kelas/204").WithHeaders("Authorization", "bearer " + token)
                .WithContent("{\"id\":\"r1\",\"pasienId\":\"p1\",\"kelasBumilId\":\"k1\"}").Respond(HttpStatusCode.NoContent);
            app.Mock.When(HttpMethod.Put, Aplikasi.Host + "api/kelas/200").Respond(HttpStatusCode.OK);
            app.Mock.When(HttpMethod.Put, Aplikasi.Host + "api/kelas/201").Respond(HttpStatusCode.Created);
            var repo = new KelasBumilPendaftaranRepository(app.Client, app.LocalStorage);
            var konfirmasi = new KelasBumilPendaftaranKonfirmasiPembayaranDTO { Id = "r1", PasienId = "p1", kelasBumilId = "k1" };

            Assert.True(await repo.UpdateKonfirmasiPendaftaran("api/kelas/204", konfirmasi));
            Assert.True(await repo.UpdateKonfirmasiPendaftaran("api/kelas/200", konfirmasi));
            Assert.False(await repo.UpdateKonfirmasiPendaftaran("api/kelas/201", konfirmasi));
            Assert.False(await repo.UpdateKonfirmasiPendaftaran("api/kelas/204", null!));
        }
    }
}
