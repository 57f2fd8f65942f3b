/*
 * Extends the base repository for LokasiPraktek with a pure in-memory builder that turns a weekly
 * practice schedule into concrete upcoming dates with hourly slots. It makes no HTTP calls.
 */
using Blazored.LocalStorage;
using ServiceProxies.Contracts;
using ServiceProxies.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace ServiceProxies.Services
{
    public class LokasiPraktekRepository : BaseRepository<LokasiPraktek>, ILokasiPraktekRepository
    {
        private readonly HttpClient _client;
        private readonly ILocalStorageService _localStorage;

        public LokasiPraktekRepository(HttpClient client, ILocalStorageService localStorage) : base(client, localStorage)
        {
            this._client = client;
            this._localStorage = localStorage;
        }

        /// <summary>
        /// Returns null when entity or its weekly schedule is null. Otherwise it walks forward day
        /// by day from today and keeps each date whose weekday number (Sunday 0 to Saturday 6)
        /// matches a Posisi_Hari.
        /// </summary>
        public IList<JadwalPraktekTanggalDinamisModel> BuatJadwalDinamis(LokasiPraktek entity)
        {
            if (entity != null && entity.JadwalPraktekGeneralModels != null)
            {
                var jadwal = new List<JadwalPraktekTanggalDinamisModel>();
                var counter = 0;
                // Without at least one Posisi_Hari in 0 to 6, no day could ever match and the loop
                // below would never end, so an empty list is returned first.
                if (!entity.JadwalPraktekGeneralModels.Any(x => x.Posisi_Hari >= 0 && x.Posisi_Hari <= 6))
                {
                    return jadwal;
                }
                // The loop stops once eight dates have been collected. With only Mondays
                // scheduled, that means eight consecutive Mondays, starting today if today is
                // Monday.
                do
                {
                    var tanggal = DateTime.Now.ToLocalTime().AddDays(counter);
                    if (entity.JadwalPraktekGeneralModels.Any(x => x.Posisi_Hari == tanggal.DayOfWeek.GetHashCode()))
                    {
                        var idDinamis = Guid.NewGuid().ToString();
                        jadwal.Add(new JadwalPraktekTanggalDinamisModel
                        {
                            Id = idDinamis,
                            FaskesId = entity.FaskesId,
                            NakesId = entity.NakesId,
                            TanggalPilihan = DateOnly.FromDateTime(tanggal)
                        });
                        // If several entries share a weekday, only the first one's hours are used.
                        var jamMulai = entity.JadwalPraktekGeneralModels.FirstOrDefault(x => x.Posisi_Hari == tanggal.DayOfWeek.GetHashCode()).Waktu_Start.Hour;
                        var jamSelesai = entity.JadwalPraktekGeneralModels.FirstOrDefault(x => x.Posisi_Hari == tanggal.DayOfWeek.GetHashCode()).Waktu_End.Hour;
                        // Hours run inclusively from the start hour to the end hour, ignoring
                        // minutes. For example, 08:30 to 12:00 gives five slots: 8, 9, 10, 11 and
                        // 12.
                        for (var i = jamMulai; i <= jamSelesai; i++)
                        {
                            var waktuCari = new DateTime(tanggal.Year, tanggal.Month, tanggal.Day, i, 0, 0);
                            if (jadwal.FirstOrDefault(x => x.Id == idDinamis).JadwalPraktekjamDinamisModels == null)
                            {
                                jadwal.FirstOrDefault(x => x.Id == idDinamis).JadwalPraktekjamDinamisModels = new List<JadwalPraktekjamDinamisModel>();
                            }
                            var jam = jadwal.FirstOrDefault(x => x.Id == idDinamis).JadwalPraktekjamDinamisModels;
                            // LebihDari24Jam is true when the slot starts more than 24 hours after
                            // now. At 10:00 today, tomorrow's 11:00 slot is true and tomorrow's
                            // 09:00 slot is false.
                            jam.Add(new JadwalPraktekjamDinamisModel
                            {
                                Id = Guid.NewGuid().ToString(),
                                TanggalDinamisId = idDinamis,
                                WaktuPilihan = new TimeOnly(i, 0, 0),
                                LebihDari24Jam = waktuCari > DateTime.Now.ToLocalTime().AddHours(24)
                            });
                        }
                    }
                    counter++;
                } while (jadwal.Count <= 7);

                return jadwal;
            }
            return null;
        }
    }
}
