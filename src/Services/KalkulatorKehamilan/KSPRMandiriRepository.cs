/*
 * Binds the older BaseRepository, not BaseNewRepository, to KSPRMandiriModel behind
 * IKSPRMandiriRepository. The inherited request behaviour therefore follows that base class's
 * rules.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.KalkulatorKehamilan;
using ServiceProxies.Models;

namespace ServiceProxies.Services.KalkulatorKehamilan
{
    public class KSPRMandiriRepository : BaseRepository<KSPRMandiriModel>, IKSPRMandiriRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public KSPRMandiriRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
