/*
 * Data shapes for gynecology diary records, with no behaviour. Three entry classes hold one
 * examination each: patient, health worker, blood pressure, findings and the next control date. A
 * flat summary row describes one entry by a type label and id. A container groups per-patient
 * lists of each entry kind.
 */
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.Models.DiaryGinekologi
{
    /// <summary>
    /// Properties match the KeluargaBerencana and Programhamil classes in name and type, one for
    /// one. Only the class itself tells the entry kind apart.
    /// </summary>
    public class DiaryGinekologi_KandunganLainnyaModel
    {
        public string Id { get; set; }
        public string UserId {  get; set; }
        public string PasienId { get; set; }
        public string? PasienName { get; set; }
        public string NakesId { get; set; }
        public string? NakesName { get; set; }
        public string JabatanNakes { get; set; }
        //pemeriksaan gineorgan
        public string? Keluhan { get; set; }
        /// <summary>
        /// Sistolik and Diastolik are nullable ints, so an unrecorded blood pressure stays null and
        /// is not stored as 0.
        /// </summary>
        public int? Sistolik { get; set; }
        public int? Diastolik { get; set; }
        public string? StatusGinekologi { get; set; }
        public string? HasilLaboratorium { get; set; }
        public string? USG { get; set; }
        public string? AlamatUsg { get; set; }
        public string? KondisiJantungDanParu { get; set; }
        public string? Kesimpulan { get; set; }
        public string? SaranAtauTerapi { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the UTC offset the control date was entered with, and null means no
        /// follow-up was set.
        /// </summary>
        public DateTimeOffset? KontrolSelanjutnya { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
    }
    public class DiaryGinekologi_KeluargaBerencanaModel
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string PasienId { get; set; }
        public string? PasienName { get; set; }
        public string NakesId { get; set; }
        public string? NakesName { get; set; }
        public string JabatanNakes { get; set; }
        //pemeriksaan gineorgan
        public string? Keluhan { get; set; }
        public int? Sistolik { get; set; }
        public int? Diastolik { get; set; }
        public string? StatusGinekologi { get; set; }
        public string? HasilLaboratorium { get; set; }
        public string? USG { get; set; }
        public string? AlamatUsg { get; set; }
        public string? KondisiJantungDanParu { get; set; }
        public string? Kesimpulan { get; set; }
        public string? SaranAtauTerapi { get; set; }
        public DateTimeOffset? KontrolSelanjutnya { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
    }
    public class DiaryGinekologi_ProgramhamilModel
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string PasienId { get; set; }
        public string? PasienName { get; set; }
        public string NakesId { get; set; }
        public string? NakesName { get; set; }
        public string JabatanNakes { get; set; }
        //pemeriksaan gineorgan
        public string? Keluhan { get; set; }
        public int? Sistolik { get; set; }
        public int? Diastolik { get; set; }
        public string? StatusGinekologi { get; set; }
        public string? HasilLaboratorium { get; set; }
        public string? USG { get; set; }
        public string? AlamatUsg { get; set; }
        public string? KondisiJantungDanParu { get; set; }
        public string? Kesimpulan { get; set; }
        public string? SaranAtauTerapi { get; set; }
        public DateTimeOffset? KontrolSelanjutnya { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
    }

    /// <summary>
    /// Summary row that carries a type label and a separate id string next to the health worker and
    /// dates. It has no patient fields and none of the examination fields of the entry classes.
    /// </summary>
    public class DiaryGinekologiViewModel
    {
        public string Id { get; set; }
        public string NakesId { get; set; }
        public string? NakesName { get; set; }
        public string? JabatanNakes { get;  set; }
        public string? TipeDiaryGinekologi { get; set; }
        public string? TipeDiaryGinekologi_Id { get; set; }
        /// <summary>
        /// TanggalHPHT and JumlahAnak appear only on this row, not on any of the three entry
        /// classes defined here.
        /// </summary>
        public DateTimeOffset? TanggalHPHT { get; set; }
        public int? JumlahAnak { get; set; }
        public DateTimeOffset? KontrolSelanjutnya { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
    }

    /// <summary>
    /// No list has an initializer, so each stays null until assigned; callers must check for null
    /// before enumerating.
    /// </summary>
    public class DiaryGinekologiPasien_GabunganDataDTO
    {
        public IList<DiaryGinekologi_ProgramhamilModel> ProgramHamils { get; set; }
        public IList<DiaryGinekologi_KandunganLainnyaModel> KandunganLainnyas { get; set; }
        public IList<DiaryGinekologi_KeluargaBerencanaModel> KeluargaBerencanas { get; set; }
        public IList<DiaryGinekologi_RiwayatGinekologiModel> RiwayatGinekologis { get; set; }
    }
}
