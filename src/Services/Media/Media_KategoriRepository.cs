/*
 * Binds BaseNewRepository to Media_KategoriModel behind IMedia_KategoriRepository. The constructor
 * forwards the HttpClient and local-storage service to the base and keeps its own references to
 * them.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Media;
using ServiceProxies.Models.Media;

namespace ServiceProxies.Services.Media
{
    public class Media_KategoriRepository : BaseNewRepository<Media_KategoriModel>, IMedia_KategoriRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public Media_KategoriRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
