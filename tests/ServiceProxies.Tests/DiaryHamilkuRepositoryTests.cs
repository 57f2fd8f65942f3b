/*
 * Tests the reads of DiaryHamilkuRepository and its QR transfer call. A wildcard route echoes each
 * request path back as the id, so each assertion shows the order in which the repository joins its
 * arguments into the URL. The transfer call is checked to map success to 200 with an empty Isi, a
 * refused status to 400 with the body, and an exception to 500.
 */
using ServiceProxies.Models;
using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;

namespace ServiceProxies.Tests
{
    public class DiaryHamilkuRepositoryTests
    {
        private const string Diary = Aplikasi.Host + "api/diary/";
        private readonly Aplikasi _app = new Aplikasi();
        private readonly DiaryHamilkuRepository _repo;

        public DiaryHamilkuRepositoryTests()
        {
            _repo = new DiaryHamilkuRepository(_app.Client, _app.LocalStorage);
        }

        [Fact]
        public async Task Each_read_puts_its_ids_in_its_own_order_sends_the_token_and_reads_no_error_body()
        {
            var token = await _app.Masuk();
            // The path becomes the result: TarikDiaryANC("api/diary/", "k1", "u1", "anc1") must
            // call /api/diary/anc1/k1/u1, putting its last argument first.
            _app.Mock.When(HttpMethod.Get, Diary + "*").WithHeaders("Authorization", "bearer " + token).Respond(req =>
                new StringContent($"{{\"id\":\"{req.RequestUri!.AbsolutePath}\"}}", System.Text.Encoding.UTF8, "application/json"));
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/aktif").Respond("application/json", "[{\"id\":\"d1\",\"tipeData\":\"ANC\"}]");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/ijin").Respond("application/json", "{\"nakesId\":\"n1\",\"pasienId\":\"p1\",\"isDiijinkan\":true}");
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + "api/tolak/*").Respond(HttpStatusCode.Unauthorized, "application/json", "{\"id\":\"galat\",\"title\":\"Unauthorized\"}");

            Assert.Equal("/api/diary/anc1/k1/u1", (await _repo.TarikDiaryANC("api/diary/", "k1", "u1", "anc1")).Id);
            Assert.Equal("/api/diary/sk1/k1/u1", (await _repo.TarikDiarySkoring("api/diary/", "k1", "u1", "sk1")).Id);
            Assert.Equal("/api/diary/pe1/k1/u1", (await _repo.TarikDiarySkrining("api/diary/", "k1", "u1", "pe1")).Id);
            // Without a third id, the path is just the pregnancy id followed by the user id.
            Assert.Equal("/api/diary/k1/u1", (await _repo.TarikDiaryHamilkuDataKehamilan("api/diary/", "k1", "u1")).Id);
            Assert.Equal("ANC", Assert.Single(await _repo.TarikDiaryHamilkuBerdasarkanDataAktif("api/aktif")).TipeData);
            var ijin = await _repo.TarikIjinScannerTransferDataNakes("api/ijin");
            Assert.Equal(("n1", "p1", true), (ijin.NakesId, ijin.PasienId, ijin.IsDiijinkan));
            Assert.Null(await _repo.TarikDiaryANC("api/tolak/", "k1", "u1", "anc1"));
        }

        [Fact]
        public async Task TransferDataNakesKePasien_answers_200_400_with_the_body_or_500()
        {
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + "api/transfer/ok").Respond(HttpStatusCode.Created);
            // This 403 is expected back as 400, not the received code, while its body is kept.
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + "api/transfer/tolak").Respond(HttpStatusCode.Forbidden, "text/plain", "QR kedaluwarsa");
            _app.Mock.When(HttpMethod.Post, Aplikasi.Host + "api/transfer/putus").Throw(new HttpRequestException("putus"));
            var ijin = new IjinQRModel { PasienId = "p1", NakesId = "n1", IsDiijinkan = true };

            var ok = await _repo.TransferDataNakesKePasien("api/transfer/ok", ijin);
            var tolak = await _repo.TransferDataNakesKePasien("api/transfer/tolak", ijin);
            var putus = await _repo.TransferDataNakesKePasien("api/transfer/putus", ijin);

            // On success Isi is "" and StatusCode is 200, even though 201 was received.
            Assert.Equal((true, 200, ""), (ok.isSuccess, ok.StatusCode, ok.Isi));
            Assert.Equal((false, 400, "QR kedaluwarsa"), (tolak.isSuccess, tolak.StatusCode, tolak.Isi));
            Assert.Equal((false, 500), (putus.isSuccess, putus.StatusCode));
        }
    }
}
