/*
 * Checks ArtikelRepository over the shared Aplikasi harness. The first test expects the tagged
 * POST to be matched only when both the bearer token stored by Masuk and the exact camel-cased
 * JSON of the tags arrive. The second round-trips the dashboard list through browser storage, and
 * passing null is expected to clear it.
 */
using ServiceProxies.Models;
using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;

namespace ServiceProxies.Tests
{
    public class ArtikelRepositoryTests
    {
        private readonly Aplikasi _app = new Aplikasi();
        private readonly ArtikelRepository _repo;

        public ArtikelRepositoryTests()
        {
            _repo = new ArtikelRepository(_app.Client, _app.LocalStorage);
        }

        [Fact]
        public async Task GetWithBody_posts_the_tags_and_reads_the_data_array_or_gives_null_on_another_status()
        {
            // Masuk must run before the route is set up, because the header the route demands
            // contains the token it stores.
            var token = await _app.Masuk();
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + "api/artikel/tag")
                .WithHeaders("Authorization", "bearer " + token)
                .WithContent("[{\"id\":\"t1\",\"namaTag\":\"gizi\"}]")
                .Respond("application/json", "{\"total\":1,\"data\":[{\"Id\":\"a1\",\"Judul\":\"Makan sehat\"}]}");
            // The 400 response has a body that would parse, yet the test expects null, so the
            // status decides the result rather than the content.
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + "api/artikel/rusak").Respond(HttpStatusCode.BadRequest, "application/json", "{\"data\":[]}");
            var tags = new List<Tags> { new Tags { Id = "t1", NamaTag = "gizi" } };

            var artikel = await _repo.GetWithBody("api/artikel/tag", tags);

            Assert.Equal(("a1", "Makan sehat"), (artikel[0].Id, artikel[0].Judul));
            Assert.Null(await _repo.GetWithBody("api/artikel/rusak", tags));
        }

        [Fact]
        public async Task The_dashboard_copy_round_trips_and_null_clears_it()
        {
            await _repo.UbahDataLokal(new List<ArtikelModel> { new ArtikelModel { Id = "a1", Judul = "Makan sehat" } });
            Assert.Equal("Makan sehat", Assert.Single(await _repo.AmbilDataArtikelDariLokal()).Judul);

            // Null is expected to remove the stored copy, so the following read yields null rather
            // than an empty list.
            await _repo.UbahDataLokal(null!);
            Assert.Null(await _repo.AmbilDataArtikelDariLokal());
        }
    }
}
