using Blazored.LocalStorage;
using ServiceProxies.Contracts.ThreeDPrinting;
using ServiceProxies.Models.ThreeDPrinting;

namespace ServiceProxies.Services.ThreeDPrinting
{
    /// <summary>
    /// Binds BaseNewRepository to ThreeD_Printing_AddOnModel behind
    /// IThreeD_Printing_AddOnRepository. It declares no operations, so request paths and token
    /// handling all come from the base class and its injected services.
    /// </summary>
    public class ThreeD_Printing_AddOnRepository : BaseNewRepository<ThreeD_Printing_AddOnModel>, IThreeD_Printing_AddOnRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public ThreeD_Printing_AddOnRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
