/*
 * Covers the older repository base through OrderOfflineRepository. It checks reads that take a
 * caller's CancellationTokenSource and the stored bearer token, writes whose success depends on
 * the exact status code, and id-based reads that give null for empty or error bodies. It also
 * covers the local storage helpers. Guards on a null object or an empty id are checked by the
 * absence of any request, since the fallback in Aplikasi throws on an unexpected one.
 */
using ServiceProxies.Models;
using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;

namespace ServiceProxies.Tests
{
    public class BaseRepositoryTests
    {
        /// <summary>
        /// Absolute prefix for the mock routes, while the repository calls take the relative path.
        /// </summary>
        private const string Order = Aplikasi.Host + "api/order/";
        private readonly Aplikasi _app = new Aplikasi();
        private readonly OrderOfflineRepository _repo;
        /// <summary>
        /// Status is 0 here and the read test answers 1, so the asserted status must come from the
        /// response.
        /// </summary>
        private readonly OrderKonsultasiOfflineModel _order = new OrderKonsultasiOfflineModel { Id = "o1", PasienId = "p1", Status = 0 };

        public BaseRepositoryTests()
        {
            _repo = new OrderOfflineRepository(_app.Client, _app.LocalStorage);
        }

        [Fact]
        public async Task Get_sends_the_stored_bearer_token_with_the_callers_token_source_and_reads_the_list()
        {
            var token = await _app.Masuk();
            _app.Mock.When(HttpMethod.Get, Order)
                .WithHeaders("Authorization", "bearer " + token)
                .Respond("application/json", "[{\"id\":\"o1\",\"pasienId\":\"p1\",\"status\":1}]");
            // 500 with no body, for which Get is expected to give null.
            _app.Mock.When(HttpMethod.Get, Order + "rusak").Respond(HttpStatusCode.InternalServerError);

            var hasil = await _repo.Get("api/order/", new CancellationTokenSource());

            Assert.Equal(("o1", "p1", 1), (hasil[0].Id, hasil[0].PasienId, hasil[0].Status));
            Assert.Null(await _repo.Get("api/order/rusak", new CancellationTokenSource()));
        }

        [Fact]
        public async Task Writes_follow_their_status_rules_and_refuse_a_null_object_or_empty_id_without_a_request()
        {
            // Create accepts 201 and 200 but not 204, as the three routes below show.
            _app.Mock.When(HttpMethod.Post, Order + "dibuat").Respond(HttpStatusCode.Created);
            _app.Mock.When(HttpMethod.Post, Order + "ok").Respond(HttpStatusCode.OK);
            _app.Mock.When(HttpMethod.Post, Order + "kosong").Respond(HttpStatusCode.NoContent);
            // Update counts 204 as success and 400 as failure.
            _app.Mock.When(HttpMethod.Put, Order + "o1").Respond(HttpStatusCode.NoContent);
            _app.Mock.When(HttpMethod.Put, Order + "o2").Respond(HttpStatusCode.BadRequest);
            _app.Mock.When(HttpMethod.Delete, Order + "o1").Respond(HttpStatusCode.NoContent);
            _app.Mock.When(HttpMethod.Delete, Order + "o2").Respond(HttpStatusCode.OK);

            Assert.True(await _repo.Create("api/order/dibuat", _order));
            Assert.True(await _repo.Create("api/order/ok", _order));
            Assert.False(await _repo.Create("api/order/kosong", _order));
            Assert.True(await _repo.Update("api/order/", _order, "o1"));
            Assert.False(await _repo.Update("api/order/", _order, "o2"));
            // A null model must return false without sending; the "o1" route exists, so only the
            // guard can explain the false.
            Assert.False(await _repo.Update("api/order/", null!, "o1"));
            Assert.True(await _repo.Delete("api/order/", "o1"));
            Assert.False(await _repo.Delete("api/order/", "o2"));
            // No DELETE route exists for "api/order/" itself, so a request would hit the throwing
            // fallback, and false shows the empty id was refused first.
            Assert.False(await _repo.Delete("api/order/", ""));
        }

        [Fact]
        public async Task Get_by_id_appends_the_id_and_reads_no_error_body_and_GetString_reports_any_non_200_as_400_Gagal()
        {
            _app.Mock.When(HttpMethod.Get, Order + "o1").Respond("application/json", "{\"id\":\"o1\",\"nakesId\":\"n1\"}");
            // An empty body with 200 must give null, not a parse exception.
            _app.Mock.When(HttpMethod.Get, Order + "o2").Respond("application/json", "");
            // 404 with a problem-details body that would partly fit the model, so null shows the
            // status is checked before reading.
            _app.Mock.When(HttpMethod.Get, Order + "o3").Respond(HttpStatusCode.NotFound, "application/json", "{\"title\":\"Not Found\",\"status\":404}");
            _app.Mock.When(HttpMethod.Get, Order + "jumlah").Respond("text/plain", "3");
            // 201 is not 200, so GetString reports 400 with "Gagal" and leaves out the body.
            _app.Mock.When(HttpMethod.Get, Order + "dibuat").Respond(HttpStatusCode.Created, "text/plain", "rahasia server");

            Assert.Equal("n1", (await _repo.Get("api/order/", "o1", new CancellationTokenSource())).NakesId);
            Assert.Null(await _repo.Get("api/order/", "o2", new CancellationTokenSource()));
            Assert.Null(await _repo.Get("api/order/", "o3", new CancellationTokenSource()));
            var jumlah = await _repo.GetString("api/order/jumlah");
            Assert.Equal((true, 200, "3"), (jumlah.isSuccess, jumlah.StatusCode, jumlah.Isi));
            var gagal = await _repo.GetString("api/order/dibuat");
            Assert.Equal((false, 400, "Gagal"), (gagal.isSuccess, gagal.StatusCode, gagal.Isi));
        }

        [Fact]
        public async Task CreateWithCallback_reports_200_the_received_status_and_body_or_500_on_an_exception()
        {
            _app.Mock.When(HttpMethod.Post, Order + "dibuat").Respond(HttpStatusCode.Created, "text/plain", "o1");
            _app.Mock.When(HttpMethod.Post, Order + "bentrok").Respond(HttpStatusCode.Conflict, "text/plain", "sudah ada");
            _app.Mock.When(HttpMethod.Post, Order + "putus").Throw(new HttpRequestException("putus"));

            var dibuat = await _repo.CreateWithCallback("api/order/dibuat", _order);
            var bentrok = await _repo.CreateWithCallback("api/order/bentrok", _order);
            var putus = await _repo.CreateWithCallback("api/order/putus", _order);

            Assert.Equal((true, 200, "o1"), (dibuat.isSuccess, dibuat.StatusCode, dibuat.Isi));
            Assert.Equal((false, 409, "sudah ada"), (bentrok.isSuccess, bentrok.StatusCode, bentrok.Isi));
            Assert.Equal((false, 500), (putus.isSuccess, putus.StatusCode));
            Assert.StartsWith("putus", putus.Isi);
        }

        [Fact]
        public async Task Local_copies_round_trip_and_an_empty_or_null_value_removes_the_key()
        {
            // An absent key reads as "0", and storing "" removes the key, so "0" comes back
            // afterwards.
            Assert.Equal("0", await _repo.AmbilDataLocalStringOnly("jumlahOrder"));
            await _repo.UbahDataLokalStringOnly("4", "jumlahOrder");
            Assert.Equal("4", await _repo.AmbilDataLocalStringOnly("jumlahOrder"));
            await _repo.UbahDataLokalStringOnly("", "jumlahOrder");
            Assert.Equal("0", await _repo.AmbilDataLocalStringOnly("jumlahOrder"));

            await _repo.UbahDataLokalWithClass(_order, "order");
            Assert.Equal("p1", (await _repo.AmbilDataLocalWithClass("order")).PasienId);
            await _repo.UbahDataLokalWithClass(null!, "order");
            Assert.Null(await _repo.AmbilDataLocalWithClass("order"));

            await _repo.UbahDataLokalWithClassList(new[] { _order }, "orders");
            Assert.Equal("o1", Assert.Single(await _repo.AmbilDataLocalWithClassList("orders")).Id);
            await _repo.UbahDataLokalWithClassList(null!, "orders");
            // Every key is gone here: the null list removed "orders", the null object removed
            // "order", and "" removed "jumlahOrder".
            Assert.Empty(_app.Js.Isi);
        }
    }
}
