/*
 * Binds BaseNewRepository to DiaryGinekologi_ProgramhamilModel behind IProgramHamilRepository. The
 * constructor forwards the HttpClient and local-storage service to the base and also keeps private
 * references to both.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.IDiaryGinekologiRepository;
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Services.DiaryGinekologi
{
    public class ProgramHamilRepository : BaseNewRepository<DiaryGinekologi_ProgramhamilModel>, IProgramHamilRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public ProgramHamilRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
