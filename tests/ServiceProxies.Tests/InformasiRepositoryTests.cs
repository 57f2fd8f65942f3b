using ServiceProxies.Contracts;
using Xunit;

namespace ServiceProxies.Tests
{
    public class InformasiRepositoryTests
    {
        [Fact]
        public async Task TarikValue_gives_the_stored_language_or_idn_when_none_or_empty_is_stored()
        {
            var app = new Aplikasi();
            var repo = new InformasiRepository(app.Client, app.LocalStorage);

            Assert.Equal("idn", await repo.TarikValue());
            await app.LocalStorage.SetItemAsync("bahasa", "");
            Assert.Equal("idn", await repo.TarikValue());
            await app.LocalStorage.SetItemAsync("bahasa", "eng");
            Assert.Equal("eng", await repo.TarikValue());
        }
    }
}
