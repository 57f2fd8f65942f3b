/*
 * Binds BaseNewRepository to Forum_PertanyaanModel behind IForum_PertanyaanRepository. All
 * behaviour is inherited, and the injected HttpClient and local-storage service are shared with
 * the base class.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Forum;
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Services.Forum
{
    public class Forum_PertanyaanRepository : BaseNewRepository<Forum_PertanyaanModel>, IForum_PertanyaanRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public Forum_PertanyaanRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
