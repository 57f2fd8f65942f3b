/*
 * Serves as the article-counter repository: it defines no methods of its own and passes the HTTP
 * client and local storage to BaseRepository<ArtikelCounterModel>, whose inherited members serve
 * the IArtikelCounterRepository contract.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net.Http.Headers;
using System.Net.Http.Json;

namespace ServiceProxies.Services
{
    public class ArtikelCounterRepository : BaseRepository<ArtikelCounterModel>, IArtikelCounterRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public ArtikelCounterRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
