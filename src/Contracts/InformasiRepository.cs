/*
 * Reads the stored language code and falls back to "idn" when none is set.
 */
using Blazored.LocalStorage;
using ServiceProxies.Models;
using ServiceProxies.Services;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ServiceProxies.Contracts
{
    /// <summary>
    /// Inherits the base repository for InformasiDinamis and keeps its own client and local-storage
    /// references.
    /// </summary>
    public class InformasiRepository : BaseRepository<InformasiDinamis>, IInformasiRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;

        public InformasiRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }

        public async Task<string> TarikValue()
        {
            // The "bahasa" key is read as a string, so a stored "eng" is returned unchanged.
            string? hasil = await _localStorage.GetItemAsync<string>("bahasa");

            // A missing key (null) and an empty value both count as unset and give "idn".
            if (hasil == null || hasil == string.Empty)
            {
                return "idn";
            }

            return hasil;
        }
    }
}
