using ServiceProxies.Models;
using ServiceProxies.Services;
using Xunit;

namespace ServiceProxies.Tests
{
    public class LokasiPraktekRepositoryTests
    {
        private readonly LokasiPraktekRepository _repo;

        public LokasiPraktekRepositoryTests()
        {
            var app = new Aplikasi();
            _repo = new LokasiPraktekRepository(app.Client, app.LocalStorage);
        }

        private static JadwalPraktekGeneralModel Jadwal(DayOfWeek hari, int jamMulai, int jamSelesai) => new JadwalPraktekGeneralModel
        {
            Posisi_Hari = (int)hari,
            Waktu_Start = new DateTimeOffset(2026, 1, 1, jamMulai, 15, 0, TimeSpan.Zero),
            Waktu_End = new DateTimeOffset(2026, 1, 1, jamSelesai, 40, 0, TimeSpan.Zero)
        };

        [Fact]
        public void BuatJadwalDinamis_gives_eight_dates_on_the_weekdays_with_hourly_slots_from_start_to_end()
        {
            var hariIni = DateTime.Now.DayOfWeek;
            var besok = (DayOfWeek)(((int)hariIni + 1) % 7);
            var lokasi = new LokasiPraktek
            {
                NakesId = "n1",
                FaskesId = "f1",
                JadwalPraktekGeneralModels = new List<JadwalPraktekGeneralModel> { Jadwal(hariIni, 0, 0), Jadwal(besok, 0, 2) }
            };

            var jadwal = _repo.BuatJadwalDinamis(lokasi);

            Assert.Equal(8, jadwal.Count);
            Assert.Equal(DateOnly.FromDateTime(DateTime.Now), jadwal[0].TanggalPilihan);
            Assert.All(jadwal, j => Assert.Equal(("n1", "f1"), (j.NakesId, j.FaskesId)));
            Assert.Equal(new[] { hariIni, besok }, jadwal.Select(j => j.TanggalPilihan.DayOfWeek).Distinct());
            Assert.All(jadwal.Where(j => j.TanggalPilihan.DayOfWeek == besok),
                j => Assert.Equal(new[] { 0, 1, 2 }, j.JadwalPraktekjamDinamisModels.Select(w => w.WaktuPilihan.Hour)));
            // Today's slot and tomorrow's midnight slot are within 24 hours; from a week on, every
            // slot is further.
            Assert.False(Assert.Single(jadwal[0].JadwalPraktekjamDinamisModels).LebihDari24Jam);
            Assert.False(jadwal[1].JadwalPraktekjamDinamisModels[0].LebihDari24Jam);
            Assert.All(jadwal.Skip(2).SelectMany(j => j.JadwalPraktekjamDinamisModels), w => Assert.True(w.LebihDari24Jam));
        }

        [Fact]
        public void BuatJadwalDinamis_is_empty_without_a_weekday_from_0_to_6_and_null_without_a_location()
        {
            var lokasi = new LokasiPraktek { JadwalPraktekGeneralModels = new List<JadwalPraktekGeneralModel> { new JadwalPraktekGeneralModel { Posisi_Hari = 7 } } };

            Assert.Empty(_repo.BuatJadwalDinamis(lokasi));
            Assert.Null(_repo.BuatJadwalDinamis(null!));
        }
    }
}
