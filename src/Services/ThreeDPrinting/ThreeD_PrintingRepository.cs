using Blazored.LocalStorage;
using ServiceProxies.Contracts.ThreeDPrinting;
using ServiceProxies.Models.ThreeDPrinting;

namespace ServiceProxies.Services.ThreeDPrinting
{
    /// <summary>
    /// Binds BaseNewRepository to ThreeD_PrintingModel behind IThreeD_PrintingRepository. Every
    /// request is inherited, and the constructor forwards both services to the base while keeping
    /// private references.
    /// </summary>
    public class ThreeD_PrintingRepository : BaseNewRepository<ThreeD_PrintingModel>, IThreeD_PrintingRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public ThreeD_PrintingRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
