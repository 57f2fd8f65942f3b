/*
 * Binds BaseNewRepository to DiaryGinekologi_KandunganLainnyaModel behind
 * IKandunganLainnyaRepository. All requests come from the base class; this constructor only
 * forwards the HttpClient and local-storage service and stores them again.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.IDiaryGinekologiRepository;
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Services.DiaryGinekologi
{
    public class KandunganLainnyaRepository : BaseNewRepository<DiaryGinekologi_KandunganLainnyaModel>, IKandunganLainnyaRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public KandunganLainnyaRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
