/*
 * Binds BaseNewRepository to DiaryGinekologi_KeluargaBerencanaModel behind
 * IKeluargaBerencanaRepository. It declares no operations of its own, so every request path and
 * token handling lives in the base class.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.IDiaryGinekologiRepository;
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Services.DiaryGinekologi
{
    public class KeluargaBerencanaRepository : BaseNewRepository<DiaryGinekologi_KeluargaBerencanaModel>, IKeluargaBerencanaRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public KeluargaBerencanaRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
