/*
 * Binds BaseNewRepository to DiaryGinekologi_RiwayatGinekologiModel behind
 * IRiwayatGinekologiRepository. No members are added; the injected HttpClient and local-storage
 * service go to the base class and are kept here too.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.IDiaryGinekologiRepository;
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Services.DiaryGinekologi
{
    public class RiwayatGinekologiRepository : BaseNewRepository<DiaryGinekologi_RiwayatGinekologiModel>, IRiwayatGinekologiRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public RiwayatGinekologiRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
