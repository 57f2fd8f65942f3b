/*
 * Binds BaseNewRepository to CekIjinScannerTransferDataNakesModel behind
 * ICekIjinScannerRepository. It declares no operations, so every request comes from the base
 * class, which receives the same HttpClient and local-storage service.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts.Pengecekan;
using ServiceProxies.Models;
using SharedComponent.ModalGeneral.WarningKelengkapanData;

namespace ServiceProxies.Services.Pengecekan
{
    public class CekIjinScannerRepository : BaseNewRepository<CekIjinScannerTransferDataNakesModel>, ICekIjinScannerRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public CekIjinScannerRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
