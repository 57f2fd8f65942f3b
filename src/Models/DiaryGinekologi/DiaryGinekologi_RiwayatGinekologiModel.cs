/*
 * Gynecology history record: patient and health-worker identity, pregnancy and miscarriage counts,
 * last menstrual date, illness and surgery history, contraception use by method, pap smear and HPV
 * vaccination. It also has a derived flag for never having used contraception.
 */
namespace ServiceProxies.Models.DiaryGinekologi
{
    public class DiaryGinekologi_RiwayatGinekologiModel
    {
        public string? Id { get; set; }
        public string? UserId { get; set; }
        public string? PasienId { get; set; }
        public string? PasienName { get; set; }
        public string? NakesId { get; set; }
        public string? NakesName { get; set; }
        public string? JabatanNakes { get; set; }
        public int? JumlahAnak { get; set; }
        public int? jumlahKeguguran { get; set; }
        public DateTimeOffset? TanggalHPHT { get; set; }
        public string? RiwayatPenyakit { get; set; }
        public string? RiwayatOperasi { get; set; }
        public int? TahunOperasi { get; set; }
        public bool? IsKB_Pil { get; set; }
        public bool? IsKB_Suntik1Bulan { get; set; }
        public bool? IsKB_Suntik3Bulan { get; set; }
        public bool? IsKB_IUD { get; set; }
        public bool? IsKB_Implan { get; set; }
        public int? TahunKBTerakhir { get; set; }
        public bool? IsPapSmear { get; set; }
        public int? TahunPapSmearTerakhir { get; set; }
        public bool? IsVaksinHPVTerakhir { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
        /// <summary>
        /// TidakPernahKB is computed on every read from the five IsKB flags and is not stored.
        /// </summary>
        public bool TidakPernahKB
        {
            get
            {
                // Only an explicit true counts as use; null and false are treated alike. So all
                // five flags null gives true, while IsKB_IUD true alone gives false.
                if ((IsKB_Pil == true) || (IsKB_Suntik1Bulan == true) || (IsKB_Suntik3Bulan == true) || (IsKB_IUD == true) || (IsKB_Implan == true))
                {
                    return false;
                }
                return true;
            }
        }

    }
}
