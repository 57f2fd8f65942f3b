using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;

namespace ServiceProxies.Services
{
    /// <summary>
    /// Binds the older BaseRepository to VoucherModel behind IVoucherRepository. All behaviour is
    /// inherited; the constructor passes both services to the base and stores them again.
    /// </summary>
    public class VoucherRepository : BaseRepository<VoucherModel>, IVoucherRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public VoucherRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
