/*
 * Tests the shared repository base through Artikel_KategoriRepository, and through ForumRepository
 * for a model that refers back to itself. The WithCallback calls turn each HTTP outcome into
 * isSuccess, a status code and Isi. Success gives 200, other responses give the received status
 * and body, and a throwing send gives 500 with the exception message. CancelAll is checked to
 * abandon a pending read without spoiling the next one, and the paged read to map the data and its
 * counts.
 */
using ServiceProxies.Models.Artikel;
using ServiceProxies.Models.Forum;
using ServiceProxies.Services.Forum;
using ServiceProxies.Services.Media;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;

namespace ServiceProxies.Tests
{
    public class BaseNewRepositoryTests
    {
        private readonly Aplikasi _app = new Aplikasi();
        private readonly Artikel_KategoriRepository _repo;

        public BaseNewRepositoryTests()
        {
            _repo = new Artikel_KategoriRepository(_app.Client, _app.LocalStorage);
        }

        [Fact]
        public async Task WithCallback_calls_answer_200_on_success_the_status_and_body_on_failure_and_500_on_an_exception()
        {
            var token = await _app.Masuk();
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/kategori/1")
                .WithHeaders("Authorization", "bearer " + token)
                .Respond("application/json", "{\"id\":\"1\",\"judul\":\"Gizi\"}");
            // 404 with no body, so Isi is expected to be null rather than a parse error.
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/kategori/2").Respond(HttpStatusCode.NotFound);
            // A 202 Accepted counts as success but is reported as 200, not the received code.
            _app.Mock.When(HttpMethod.Put, Aplikasi.Host + "api/kategori/1").Respond(HttpStatusCode.Accepted, "text/plain", "diubah");
            _app.Mock.When(HttpMethod.Put, Aplikasi.Host + "api/kategori/2").Respond(HttpStatusCode.Conflict, "text/plain", "bentrok");
            _app.Mock.When(HttpMethod.Delete, Aplikasi.Host + "api/kategori/1").Respond(HttpStatusCode.NoContent);
            // Delete counts only 204 as success, so this 200 is a failure that still reports 200
            // along with the body.
            _app.Mock.When(HttpMethod.Delete, Aplikasi.Host + "api/kategori/2").Respond(HttpStatusCode.OK, "text/plain", "masih ada");
            // The handler throws HttpRequestException, which DeleteWithCallback is expected to
            // catch and report as 500, with the message at the start of Isi.
            _app.Mock.When(HttpMethod.Delete, Aplikasi.Host + "api/kategori/3").Throw(new HttpRequestException("putus"));
            var kategori = new Artikel_KategoriModel { Id = "1", Judul = "Gizi" };

            var get = await _repo.GetWithCallback("api/kategori/1");
            Assert.True(get.isSuccess);
            Assert.Equal(200, get.StatusCode);
            Assert.Equal("Gizi", get.Isi!.Judul);
            var getGagal = await _repo.GetWithCallback("api/kategori/2");
            Assert.Equal((false, 404), (getGagal.isSuccess, getGagal.StatusCode));
            Assert.Null(getGagal.Isi);

            var update = await _repo.UpdateWithCallback("api/kategori/", kategori, "1");
            Assert.Equal((true, 200, "diubah"), (update.isSuccess, update.StatusCode, update.Isi));
            var updateGagal = await _repo.UpdateWithCallback("api/kategori/", kategori, "2");
            Assert.Equal((false, 409, "bentrok"), (updateGagal.isSuccess, updateGagal.StatusCode, updateGagal.Isi));

            var delete = await _repo.DeleteWithCallback("api/kategori/", "1");
            Assert.Equal((true, 200), (delete.isSuccess, delete.StatusCode));
            var deleteBukan204 = await _repo.DeleteWithCallback("api/kategori/", "2");
            Assert.Equal((false, 200, "masih ada"), (deleteBukan204.isSuccess, deleteBukan204.StatusCode, deleteBukan204.Isi));
            var deletePutus = await _repo.DeleteWithCallback("api/kategori/", "3");
            Assert.Equal((false, 500), (deletePutus.isSuccess, deletePutus.StatusCode));
            Assert.StartsWith("putus", deletePutus.Isi);
        }

        [Fact]
        public async Task CancelAll_stops_a_read_in_flight_and_the_next_read_still_runs()
        {
            // The first request is held open on this task, so the read is still in flight when
            // CancelAll runs.
            var tertahan = new TaskCompletionSource<HttpResponseMessage>();
            var panggilan = 0;
            // The counter sends only the first call to the held task, and later calls get the list
            // at once.
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/kategori").Respond(() => ++panggilan == 1 ? tertahan.Task : Task.FromResult(DaftarKategori()));

            var pertama = _repo.Get("api/kategori");
            await _repo.CancelAll();
            // The held response completes only after cancelling, so the first read must give null
            // instead of the late data.
            tertahan.SetResult(DaftarKategori());

            Assert.Null(await pertama);
            // A second read after CancelAll must still go through, so cancelling must not leave
            // the repository unusable.
            var kedua = await _repo.Get("api/kategori");
            Assert.Equal("Gizi", Assert.Single(kedua).Judul);
        }

        private static HttpResponseMessage DaftarKategori() =>
            new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("[{\"id\":\"1\",\"judul\":\"Gizi\"}]", System.Text.Encoding.UTF8, "application/json") };

        [Fact]
        public async Task Create_sends_a_forum_whose_members_point_back_to_it()
        {
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + "api/forum").WithPartialContent("\"g1\"").Respond(HttpStatusCode.Created);
            var forum = new ForumModel { Id = "f1", Judul = "Trimester 1", Deskripsi = "", AlamatGambar = "" };
            // The member points back to the forum, forming a cycle that serialization must
            // survive; the partial match on "g1" confirms the member reached the body.
            forum.Forum_GabungModels = new List<Forum_GabungModel> { new Forum_GabungModel { Id = "g1", ForumId = "f1", UserId = "u1", RecInsertBy = "u1", ForumModel = forum } };

            Assert.True(await new ForumRepository(_app.Client, _app.LocalStorage).Create("api/forum", forum));
        }

        [Fact]
        public async Task GetWithPagination_reads_the_page_and_its_figures()
        {
            // The page figures come from camel-cased currentPage, totalPages and totalItems
            // alongside data.
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/kategori/halaman/2")
                .Respond("application/json", "{\"data\":[{\"id\":\"3\",\"judul\":\"Nutrisi\"}],\"currentPage\":2,\"totalPages\":5,\"totalItems\":9}");

            var halaman = await _repo.GetWithPagination("api/kategori/halaman/2");

            Assert.Equal("Nutrisi", Assert.Single(halaman.Data).Judul);
            Assert.Equal((2, 5, 9), (halaman.CurrentPage, halaman.TotalPages, halaman.TotalItems));
        }
    }
}
