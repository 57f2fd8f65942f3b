/*
 * Binds the older BaseRepository to ReminderLogModel behind IReminderRepository. No members are
 * added; both injected services are passed to the base and stored here again.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models.ReminderDanLog;

namespace ServiceProxies.Services.Reminder
{
    public class ReminderRepository : BaseRepository<ReminderLogModel>, IReminderRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;
        public ReminderRepository(HttpClient client, ILocalStorageService localStorage)
            : base(client, localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }
    }
}
