/*
 * Binds BaseNewRepository to Forum_GabungModel behind IForum_GabungRepository. It adds no
 * operations; the constructor only passes both services to the base and stores them again.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Forum;
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Services.Forum
{
    public class Forum_GabungRepository : BaseNewRepository<Forum_GabungModel>, IForum_GabungRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public Forum_GabungRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
