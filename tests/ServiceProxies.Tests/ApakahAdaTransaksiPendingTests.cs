/*
 * Renders ApakahAdaTransaksiPending with bUnit, with the OrderPending endpoint answered through
 * MockHttp. The constructor registers the client from _app, Blazored local storage and
 * OrderOfflineRepository. It also sets JS interop to loose, so local-storage calls made through JS
 * get default answers with no setup. One test checks that a non-empty pending list shows the
 * banner, reports true through AdaPendingChanged and navigates on click; the other checks that an
 * empty list and a server error both leave the banner hidden.
 */
using Blazored.LocalStorage;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ServiceProxies.Components;
using ServiceProxies.Contracts;
using ServiceProxies.Services;
using RichardSzalay.MockHttp;
using System.Net;
using Xunit;
using EndPoint = SharedComponent.Static.EndPoint;

namespace ServiceProxies.Tests
{
    public class ApakahAdaTransaksiPendingTests : BunitContext
    {
        private readonly Aplikasi _app = new Aplikasi();

        public ApakahAdaTransaksiPendingTests()
        {
            JSInterop.Mode = JSRuntimeMode.Loose;
            Services.AddSingleton(_app.Client);
            Services.AddBlazoredLocalStorage();
            Services.AddScoped<IOrderOfflineRepository, OrderOfflineRepository>();
        }

        [Fact]
        public void Pending_orders_show_the_banner_tell_the_parent_and_a_click_goes_to_OrderPending()
        {
            // A single item is enough for the list to count as non-empty.
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + EndPoint.OrderPendingEndPoint).Respond("application/json", "[{\"id\":\"o1\",\"status\":0}]");
            bool? dilaporkan = null;

            var cut = Render<ApakahAdaTransaksiPending>(p => p.Add(x => x.AdaPendingChanged, (bool ada) => dilaporkan = ada));

            cut.WaitForAssertion(() => Assert.Contains("Ada Transaksi Menunggu", cut.Markup));
            Assert.True(dilaporkan);
            cut.Find(".infoPesananSingkat").Click();
            Assert.Equal("http://localhost/OrderPending", Services.GetRequiredService<NavigationManager>().Uri);
        }

        [Fact]
        public void An_empty_list_or_an_error_leaves_the_banner_hidden()
        {
            var panggilan = 0;
            // The counter makes the first request get an empty list and the second a 500, so the
            // two renders in the loop meet those cases in that order.
            _app.Mock.When(HttpMethod.Get, Aplikasi.Host + EndPoint.OrderPendingEndPoint).Respond(() => Task.FromResult(++panggilan == 1
                ? new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("[]", System.Text.Encoding.UTF8, "application/json") }
                : new HttpResponseMessage(HttpStatusCode.InternalServerError)));

            foreach (var _ in new[] { "kosong", "galat" })
            {
                var cut = Render<ApakahAdaTransaksiPending>();
                // The check re-renders once it has its answer.
                cut.WaitForState(() => cut.RenderCount == 2);
                Assert.DoesNotContain("Ada Transaksi Menunggu", cut.Markup);
            }
            // Exactly two calls show that each render asked once; an extra or skipped request
            // would change the count.
            Assert.Equal(2, panggilan);
        }
    }
}
