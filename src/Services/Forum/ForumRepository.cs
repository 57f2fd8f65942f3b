/*
 * Binds BaseNewRepository to ForumModel behind IForumRepository. Every request comes from the base
 * class, which receives the injected HttpClient and local-storage service.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Forum;
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Services.Forum
{
    public class ForumRepository : BaseNewRepository<ForumModel>, IForumRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public ForumRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
