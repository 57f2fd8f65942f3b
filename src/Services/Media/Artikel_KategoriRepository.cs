/*
 * Binds BaseNewRepository to Artikel_KategoriModel behind IArtikel_KategoriRepository. No members
 * are added; all requests and token handling come from the base class, which receives the injected
 * services.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Artikel;
using ServiceProxies.Models.Artikel;

namespace ServiceProxies.Services.Media
{
    public class Artikel_KategoriRepository : BaseNewRepository<Artikel_KategoriModel>, IArtikel_KategoriRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public Artikel_KategoriRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
