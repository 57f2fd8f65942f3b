/*
 * Typed repository for DataKehamilanResultModel that hands its HTTP client and local storage
 * service to BaseRepository and keeps its own references to both.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System.Net.Http.Json;

namespace ServiceProxies.Services;

public class DataKehamilanResultRepository : BaseRepository<DataKehamilanResultModel>, IDataKehamilanResultRepository
{
    private readonly HttpClient _client;
    private readonly ILocalStorageService _localStorage;

    public DataKehamilanResultRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
    {
        this._client = client;
        this._localStorage = localStorage;
    }

    /// <summary>
    /// Returns the string stored under the "authToken" key in browser local storage.
    /// </summary>
    private async Task<string> GetBearerToken() =>
       await _localStorage.GetItemAsync<string>("authToken");
}
