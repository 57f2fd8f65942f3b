/*
 * Binds BaseNewRepository to Forum_Pertanyaan_JawabanModel behind
 * IForum_Pertanyaan_JawabanRepository. No members are added; the constructor forwards the
 * HttpClient and local-storage service to the base and keeps private references.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Forum;
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Services.Forum
{
    public class Forum_Pertanyaan_JawabanRepository : BaseNewRepository<Forum_Pertanyaan_JawabanModel>, IForum_Pertanyaan_JawabanRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public Forum_Pertanyaan_JawabanRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
