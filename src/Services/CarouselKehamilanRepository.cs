/*
 * Typed repository for CarouselKehamilanModel that adds no members of its own: it passes the HTTP
 * client and local storage service to BaseRepository and keeps its own references to both.
 */
using System.Net.Http;
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;

namespace ServiceProxies.Services;

public class CarouselKehamilanRepository : BaseRepository<CarouselKehamilanModel>, ICarouselKehamilanRepository
{
    private readonly HttpClient _client;
    private readonly ILocalStorageService _localStorage;

    public CarouselKehamilanRepository(HttpClient client ,ILocalStorageService localStorage) :base (client, localStorage)
    {
        this._client = client;
        this._localStorage = localStorage;
    } 
}
