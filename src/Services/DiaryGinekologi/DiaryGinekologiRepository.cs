/*
 * Binds the generic BaseNewRepository to DiaryGinekologiViewModel and exposes it through
 * IDiaryGinekologiRepository. All request behaviour comes from the base class, which gets the same
 * HttpClient and local-storage service.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.IDiaryGinekologiRepository;
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Services.DiaryGinekologi
{
    public class DiaryGinekologiRepository : BaseNewRepository<DiaryGinekologiViewModel>, IDiaryGinekologiRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public DiaryGinekologiRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
