using Blazored.LocalStorage;
using ServiceProxies.Contracts.Usg;
using ServiceProxies.Models.Usg;

namespace ServiceProxies.Services.ThreeDPrinting
{
    /// <summary>
    /// Binds BaseNewRepository to INDEX_USG_DataKehamilan_ActiveView behind
    /// IINDEX_USG_DataKehamilan_ActiveRepository. No members are added; the injected HttpClient and
    /// local-storage service go to the base class and are kept here too.
    /// </summary>
    public class INDEX_USG_DataKehamilan_ActiveRepository : BaseNewRepository<INDEX_USG_DataKehamilan_ActiveView>, IINDEX_USG_DataKehamilan_ActiveRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public INDEX_USG_DataKehamilan_ActiveRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
