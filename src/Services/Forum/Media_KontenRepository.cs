/*
 * Binds BaseNewRepository to Media_KontenModel behind IMedia_KontenRepository. Every request is
 * inherited from the base class, which receives the same HttpClient and local-storage service.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Media;
using ServiceProxies.Models.Media;

namespace ServiceProxies.Services.Forum
{
    public class Media_KontenRepository : BaseNewRepository<Media_KontenModel>, IMedia_KontenRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public Media_KontenRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
