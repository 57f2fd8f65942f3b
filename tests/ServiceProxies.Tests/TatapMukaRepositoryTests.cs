using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;

namespace ServiceProxies.Tests
{
    public class TatapMukaRepositoryTests
    {
        private readonly Aplikasi _app = new Aplikasi();
        private readonly TatapMukaRepository _repo;

        public TatapMukaRepositoryTests()
        {
            _repo = new TatapMukaRepository(_app.Client, _app.LocalStorage);
        }

        [Fact]
        public async Task Nearest_lookups_read_the_lists_and_the_single_facility()
        {
            var token = await _app.Masuk();
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/nakes/terdekat").WithHeaders("Authorization", "bearer " + token)
                .Respond("application/json", "[{\"nakesId\":\"n1\",\"namaLengkapDanGelar\":\"dr. Sari\",\"jarak\":1.2}]");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/faskes/terdekat").Respond("application/json", "[{\"id\":\"f1\",\"namaFaskes\":\"Klinik Bunda\",\"jarak\":0.8}]");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/faskes/f1").Respond("application/json", "{\"id\":\"f1\",\"namaFaskes\":\"Klinik Bunda\"}");

            var nakes = await _repo.TatapMukaNakesTerdekat("api/nakes/terdekat");
            var faskes = await _repo.TatapMukaFaskesTerdekat("api/faskes/terdekat");
            var satu = await _repo.FaskesById("api/faskes/f1");

            Assert.Equal((true, 200, "dr. Sari", 1.2), (nakes.isSuccess, nakes.StatusCode, nakes.Isi![0].NamaLengkapDanGelar, nakes.Isi[0].Jarak));
            Assert.Equal((true, 200, "Klinik Bunda"), (faskes.isSuccess, faskes.StatusCode, faskes.Isi![0].NamaFaskes));
            Assert.Equal((true, 200, "Klinik Bunda"), (satu.isSuccess, satu.StatusCode, satu.Isi!.NamaFaskes));
        }

        [Fact]
        public async Task Any_failure_is_400_with_no_content()
        {
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/tidak-ada").Respond(HttpStatusCode.NotFound, "application/json", "[]");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/rusak").Respond(HttpStatusCode.InternalServerError, "application/json", "{}");

            var nakes = await _repo.TatapMukaNakesTerdekat("api/tidak-ada");
            var faskes = await _repo.TatapMukaFaskesTerdekat("api/rusak");
            var satu = await _repo.FaskesById("api/rusak");

            Assert.Equal((false, 400, true), (nakes.isSuccess, nakes.StatusCode, nakes.Isi == null));
            Assert.Equal((false, 400, true), (faskes.isSuccess, faskes.StatusCode, faskes.Isi == null));
            Assert.Equal((false, 400, true), (satu.isSuccess, satu.StatusCode, satu.Isi == null));
        }
    }
}
