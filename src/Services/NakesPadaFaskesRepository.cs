/*
 * Binds BaseRepository to NakesPadaFaskesView and exposes it as INakesPadaFaskesRepository. It
 * adds no methods, so its behaviour comes from the base class.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net.Http;

namespace ServiceProxies.Services
{
    public class NakesPadaFaskesRepository : BaseRepository<NakesPadaFaskesView>, INakesPadaFaskesRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;

        public NakesPadaFaskesRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            this._client = client;
            this._localStorage = localStorage;
        }
    }
}
