/*
 * Fetches articles by posting tags to an endpoint with the stored bearer token, and caches a
 * dashboard article list in local storage under a fixed key. GetWithBody sets the Authorization
 * header from the "authToken" item and posts the tags as JSON. On 200 or 201 it unwraps the body's
 * data array, and on any other status it returns null. AmbilDataArtikelDariLokal and UbahDataLokal
 * read and replace the same stored list.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using Newtonsoft.Json;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;

namespace ServiceProxies.Services
{
    public class ArtikelRepository : BaseRepository<ArtikelModel>, IArtikelRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public ArtikelRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }

        /// <summary>
        /// Maps the response's "data" array onto artikels; other fields in the body are ignored.
        /// </summary>
        private class JSONMapperObj
        {
            [JsonProperty("data")]
            public IList<ArtikelModel> artikels { get; set; } = new List<ArtikelModel>();
        }

        public async Task<IList<ArtikelModel>> GetWithBody(string url, IList<Tags> entities)
        {

            // The header goes on the client's default headers, so it also stays on later requests
            // sent through the same HttpClient.
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", await GetBearerToken());
            using HttpResponseMessage responseMessage = await _client.PostAsJsonAsync(url, entities);

            if (responseMessage.StatusCode == HttpStatusCode.Created || responseMessage.StatusCode == HttpStatusCode.OK)
            {
                var jsonString = await responseMessage.Content.ReadAsStringAsync();
                var jsonObj = JsonConvert.DeserializeObject<JSONMapperObj>(jsonString);

                return jsonObj.artikels;

            }
            else
            {
                return null;
            }
        }

        public async Task<IList<ArtikelModel>> AmbilDataArtikelDariLokal()
        {
            return await _localStorage.GetItemAsync<IList<ArtikelModel>>("ArtikelDashboard");
        }

        public async Task UbahDataLokal(IList<ArtikelModel> artikelDashboard)
        {
            // Removing the item first means a null argument clears the cache instead of leaving
            // the old list behind.
            await _localStorage.RemoveItemAsync("ArtikelDashboard");

            if (artikelDashboard != null)
            {
                await _localStorage.SetItemAsync("ArtikelDashboard", artikelDashboard);
            }
        }

        private async Task<string> GetBearerToken() =>
            await _localStorage.GetItemAsync<string>("authToken");

    }
}
