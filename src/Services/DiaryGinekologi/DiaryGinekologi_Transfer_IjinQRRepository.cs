/*
 * Binds BaseNewRepository to IjinQRModel behind IDiaryGinekologi_Transfer_IjinQRRepository, adding
 * no members. The constructor hands both injected services to the base and also keeps its own
 * references to them.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.IDiaryGinekologiRepository;
using ServiceProxies.Models;

namespace ServiceProxies.Services.DiaryGinekologi
{
    public class DiaryGinekologi_Transfer_IjinQRRepository : BaseNewRepository<IjinQRModel>, IDiaryGinekologi_Transfer_IjinQRRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public DiaryGinekologi_Transfer_IjinQRRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
