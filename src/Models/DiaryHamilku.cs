/*
 * Models a pregnancy diary: a pregnancy record that owns three lists of entries (antenatal
 * check-ups, Puji Rohyati risk scoring and preeclampsia screening), plus a flat row for listings.
 * Each entry type maps to its own table and links back through DataKehamilanId. Several setters
 * fill derived fields as a side effect. Setting HPHT fills the due date and gestational-age text,
 * setting weight or height recomputes BMI and its category text, and setting Lama_Menikah builds
 * the marriage-duration text from Tanggal_Pernikahan. Because of that last step,
 * Tanggal_Pernikahan must be assigned before Lama_Menikah, or the text is measured from DateTime's
 * default date.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ServiceProxies.Models
{
    /// <summary>
    /// Flat listing row that carries fields also found on the visit and scoring entries (blood
    /// pressure, BMI, risk counts and score), so entries of different kinds can share one list.
    /// </summary>
    public class IndexDiaryHamilkuModel
    {
        public string Id { get; set; }
        public string TipeData { get; set; }
        public string DataKehamilanId { get; set; }
        public string DataKehamilanUserId { get; set; }
        public string PasienId { get; set; }
        public string PasienName { get; set; }
        public string NakesId { get; set; }
        public string Jabatan { get; set; }
        public string NakesName { get; set; }
        /// <summary>
        /// Public backing field; writing it directly skips the due-date calculation.
        /// </summary>
        public DateTime? _hpht;
        public DateTime? Tanggal_HPHT
        {
            get
            {
                return _hpht;
            }
            // Null is ignored here, so the previous date and its derived values stay. A real date
            // recomputes Taksiran_Persalinan and, if the date is not in the future,
            // Usia_Kehamilan_String, using the same nine-months-plus-seven-days and whole-week
            // rule as DataKehamilanPostDTO.
            set
            {
                if (value.HasValue)
                {
                    _hpht = value;
                    BuatTanggalTaksiran();
                }
            }
        }
        public DateTime? Taksiran_Persalinan { get; set; }
        public int Kategori_Sedang { get; set; }
        public int Kategori_Tinggi { get; set; }
        public int Total_Skor { get; set; }
        public string Kelompok_Resiko { get; set; }
        public bool Anjuran_Rujuk { get; set; }

        public decimal BMI { get; set; }
        public int Sistolik { get; set; }
        public int Diastolik { get; set; }
        public DateTime Rec_Insert { get; set; }
        public string Usia_Kehamilan_String { get; set; }
        public string BMI_String { get; set; }
        /// <summary>
        /// Reads _hpht.Value without a check, so it relies on the setter calling it only after
        /// storing a non-null date.
        /// </summary>
        private void BuatTanggalTaksiran()
        {
            DateTime hpt = _hpht.Value;
            hpt = hpt.AddMonths(9);
            Taksiran_Persalinan = hpt.AddDays(7);

            if (_hpht > DateTime.Now) return;
            var selisih = DateTime.Now - _hpht.Value;
            var jumlahHari = (int)selisih.TotalDays;
            // Example: an HPHT 45 days ago gives 45 / 7 = 6 weeks in integer division and 45 - 42
            // = 3 days, "6 Minggu 3 Hari".
            var Minggu = Math.Floor((decimal)(jumlahHari / 7));

            var Hari = jumlahHari - (Minggu * 7);
            Usia_Kehamilan_String = $"{Minggu.ToString()} Minggu {Hari} Hari";

        }
    }


    public class DiaryHamilkuDataKehamilanModel
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string DataKehamilanUserId { get; set; }
        public string PasienId { get; set; }
        public string PasienName { get; set; }
        public string NakesId { get; set; }
        public string NakesName { get; set; }
        public int Kehamilan_Urutan { get; set; }

        public int Persalinan_Cukup_Bulan { get; set; }
        public int Persalinan_Kurang_Bulan { get; set; }
        public int Jumlah_Keguguran { get; set; }

        public bool Riwayat_Komplikasi_Preeklamsia { get; set; }
        public bool Riwayat_Komplikasi_Pendarahan_Hebat { get; set; }
        public bool Riwayat_Komplikasi_Infeksi { get; set; }

        /// <summary>
        /// Backing fields for pre-pregnancy weight and height; as bytes they can only hold 0 to
        /// 255.
        /// </summary>
        public byte _bb;
        public byte _tb;

        public DateTime _tanggalPernikahan;

        /// <summary>
        /// Stored by Lama_Menikah, but the duration text reads only _tanggalPernikahan and the
        /// current date.
        /// </summary>
        public int _usiaPernikahan;

        public DateTime _hpht;

        public DateTime Tanggal_HPHT { get { return _hpht; } set { _hpht = value; } }
        public DateTime Taksiran_Persalinan { get; set; }
        public DateTime Tanggal_Pernikahan { get { return _tanggalPernikahan; } set { _tanggalPernikahan = value; } }
        /// <summary>
        /// The setter stores the number and then rebuilds Lama_Menikah_String from
        /// Tanggal_Pernikahan; the number itself does not appear in the text.
        /// </summary>
        public int Lama_Menikah { get { return _usiaPernikahan; } set { _usiaPernikahan = value; BuatUsiaPernikahanBerbandingKehamilan(); } }
        public bool Riwayat_KB_Pil { get; set; }
        public bool Riwayat_KB_Suntik { get; set; }
        public bool Riwayat_KB_IUD { get; set; }
        public bool Riwayat_KB_Implan { get; set; }
        /// <summary>
        /// Weight and height each recompute BMI when assigned, so the value is final only after
        /// both are set; while either one is 0, BMI is 0.
        /// </summary>
        public Byte BB_Sebelum_Hamil { get { return _bb; } set { _bb = value; BuatBMI(); } }
        public Byte TB_Sebelum_Hamil { get { return _tb; } set { _tb = value; BuatBMI(); } }
        public decimal BMI_Sebelum_Hamil { get; set; }
        public bool Riwayat_Penyakit_Diabetes_Melitus { get; set; }
        public bool Riwayat_Penyakit_Hipertensi { get; set; }
        public bool Riwayat_Penyakit_Jantung { get; set; }
        public string Riwayat_Penyakit_Lainnya { get; set; }
        public bool Riwayat_Penyakit_Keluarga_Diabetes_Melitus { get; set; }
        public bool Riwayat_Penyakit_Keluarga_Hipertensi { get; set; }
        public bool Riwayat_Penyakit_Keluarga_Jantung { get; set; }
        public string Riwayat_Penyakit_Keluarga_Lainnya { get; set; }
        public bool Status_Selesai { get; set; }
        public DateTime rec_insert { get; set; }

        /// <summary>
        /// This parent link is keyed on DataKehamilanUserId; the child entry types below use
        /// DataKehamilanId instead.
        /// </summary>
        [ForeignKey(nameof(DataKehamilanUserId))]
        [JsonIgnore]
        public virtual DataKehamilanModel DataKehamilanModel { get; set; }
        /// <summary>
        /// Child lists; each child type points back to this record through its own DataKehamilanId
        /// foreign key.
        /// </summary>
        public virtual IList<DiaryHamilkuANC> DiaryHamilkuANCs { get; set; }
        public virtual IList<DiaryHamilkuSkoringPujiRohyati> DiaryHamilkuSkoringPujiRohyatis { get; set; }
        public virtual IList<DiaryHamilkuSkriningPreeklamsia> DiaryHamilkuSkriningPreeklamsias { get; set; }

        //extends
        public string BMI_String { get; set; }
        public string Lama_Menikah_String { get; set; }
        public string Lama_Menikah_Berbanding_HPHT_String { get; set; }

        /// <summary>
        /// Public, so it can be rerun after writing _bb or _tb directly.
        /// </summary>
        public void BuatBMI()
        {
            // With zero weight or height, BMI becomes 0 and the method returns before the category
            // step, so BMI_String is not touched on this path.
            if (_bb <= 0 || _tb <= 0)
            {
                BMI_Sebelum_Hamil = 0;
                return;
            }

            // Height is divided by 100 and squared, then weight is divided by that and rounded to
            // two places; for example, 60 and 160 give 60 / 2.56 = 23.4375, which rounds to 23.44.
            BMI_Sebelum_Hamil = ((decimal)_tb / 100) * ((decimal)_tb / 100);

            BMI_Sebelum_Hamil = (decimal)_bb / BMI_Sebelum_Hamil;
            BMI_Sebelum_Hamil = Math.Round(BMI_Sebelum_Hamil, 2);
            #region rule BB,TB

            // Bands are below 18.5, below 22.9, below 30, and 30 and up; the 23.44 from the
            // example falls in the third band, and so does exactly 22.9.
            if (BMI_Sebelum_Hamil < 18.5m)
            {
                BMI_String = "Berat Badan Kurang";
                return;
            }

            if (BMI_Sebelum_Hamil < 22.9m)
            {
                BMI_String = "Berat Badan Normal";
                return;
            }

            // Thresholds are checked in order on the rounded value.
            if (BMI_Sebelum_Hamil < 30m)
            {
                BMI_String = "Berat Badan Berlebih (Kecenderungan Obesitas)";
                return;
            }

            // Any value that reaches this test is already 30 or more, so it always passes and the
            // method ends with Obesitas.
            if (BMI_Sebelum_Hamil >= 30m)
            {
                BMI_String = "Obesitas";
                return;
            }
            #endregion
        }

        private void BuatUsiaPernikahanBerbandingKehamilan()
        {
            // Subtracts the year, month and day parts separately, then borrows: a negative day
            // count takes one month and adds the length of the previous calendar month, and a
            // negative month count takes one year and adds 12.
            int tahun = DateTime.Now.ToLocalTime().Year - _tanggalPernikahan.Year;
            int bulan = DateTime.Now.ToLocalTime().Month - _tanggalPernikahan.Month;
            int hari = DateTime.Now.ToLocalTime().Day - _tanggalPernikahan.Day;

            // Example: on the 5th of a March in a non-leap year, with a wedding on the 20th of the
            // previous November, the parts are 1 year, -8 months and -15 days. Borrowing gives -9
            // months and -15 + 28 = 13 days, then 0 years and 3 months, so the text is "0 tahun, 3
            // bulan, 13 hari".
            if (hari < 0)
            {
                bulan--;
                // In January the previous month is taken as December; in other months it is month
                // - 1 of the current year, so a March date borrows February's 28 or 29 days.
                hari = hari + DateTime.DaysInMonth(DateTime.Now.ToLocalTime().Year, DateTime.Now.ToLocalTime().Month == 1 ? 12 : DateTime.Now.ToLocalTime().Month - 1);
            }

            if (bulan < 0)
            {
                tahun--;
                bulan += 12;
            }

            Lama_Menikah_String = $"{tahun} tahun, {bulan} bulan, {hari} hari";
        }


    }

    /// <summary>
    /// Antenatal check-up entry in table Diary_Hamilku_ANC; BMI and BMIString are stored as given,
    /// with no calculation in this class.
    /// </summary>
    [Table("Diary_Hamilku_ANC")]
    public class DiaryHamilkuANC
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string DataKehamilanUserId { get; set; }
        public string DataKehamilanId { get; set; }
        public string PasienId { get; set; }
        public string PasienName { get; set; }
        public string NakesId { get; set; }
        public string NamaNakes { get; set; }
        public string JabatanNakes { get; set; }
        public int BB { get; set; }
        public int TB { get; set; }
        public string Keluhan { get; set; }
        public decimal BMI { get; set; }
        public string BMIString { get; set; }
        public int Sistolik { get; set; }
        public int Diastolik { get; set; }
        public int TinggiFundus { get; set; }
        public int DJJ { get; set; }
        public string LetakJanin { get; set; }
        public string Laboratorium { get; set; }
        public string USG { get; set; }
        public string AlamatUsg { get; set; }
        public string FaskesId { get; set; }
        public string NamaFaskes { get; set; }
        public string TipeFaskes { get; set; }
        public string KesimpulanPemeriksaan { get; set; }
        public string PemeriksaanFisikLainnya { get; set; }
        public string Saran { get; set; }
        public DateTime? TanggalKontrolBerikutnya { get; set; }
        public DateTime rec_insert { get; set; }

        /// <summary>
        /// Navigation to the owning pregnancy via DataKehamilanId; JsonIgnore keeps the parent from
        /// being serialized inside each entry.
        /// </summary>
        [ForeignKey(nameof(DataKehamilanId))]
        [JsonIgnore]
        public virtual DiaryHamilkuDataKehamilanModel DiaryHamilkuDataKehamilan { get; set; }

    }

    /// <summary>
    /// Risk-scoring entry in Diary_Hamilku_Skoring_Puji_Rohyati: 26 yes/no risk factors plus stored
    /// Total_Skor, Kelompok_Resiko and Anjuran_Rujuk results, which this class does not compute
    /// from the flags.
    /// </summary>
    [Table("Diary_Hamilku_Skoring_Puji_Rohyati")]
    public class DiaryHamilkuSkoringPujiRohyati
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string DataKehamilanUserId { get; set; }
        public string DataKehamilanId { get; set; }
        public string PasienId { get; set; }
        public string PasienName { get; set; }
        public string NakesId { get; set; }
        public string NamaNakes { get; set; }
        public string JabatanNakes { get; set; }
        public int Trimester { get; set; }

        public bool Terlalu_Muda_Dibawah_16 { get; set; }
        public bool Lambat_Hamil_Diatas_4_Tahun_Perkawinan { get; set; }
        public bool Terlalu_Tua_Hamil_Pertama_Diatas_35 { get; set; }
        public bool Terlalu_Cepat_Hamil_Selisih_Dibawah_2 { get; set; }
        public bool Terlalu_Lama_Hamil_Selisih_10 { get; set; }
        public bool Terlalu_Banyak_Anak_Diatas_4 { get; set; }
        public bool Terlalu_Tua_Umur_Diatas_35 { get; set; }
        public bool Terlalu_Pendek_Dibawah_145 { get; set; }
        public bool Pernah_Gagal_Hamil { get; set; }
        public bool Pernah_Melahirkan_Dengan_Tang_Vakum { get; set; }
        public bool Pernah_Melahirkan_Dengan_Uri_Dirogoh { get; set; }
        public bool Pernah_Melahirkan_Dengan_Diberi_Infus { get; set; }
        public bool Pernah_Sesar { get; set; }
        public bool Kurang_Darah_Malaria { get; set; }
        public bool TBC_Payah_Jantung { get; set; }
        public bool Kencing_Manis { get; set; }
        public bool Penyakit_Menular_Seksual { get; set; }
        public bool Bengkak_Tungkai_Muka_Darah_Tinggi { get; set; }
        public bool Hamil_Kembar { get; set; }
        public bool Hamil_Kembar_Air { get; set; }
        public bool Bayi_Mati_Dalam_Kandungan { get; set; }
        public bool Kehamilan_Lebih_Bulan { get; set; }
        public bool Letak_Sungsang { get; set; }
        public bool Letak_Lintang { get; set; }
        public bool Pendarahan_Dalam_Kehamilan_Ini { get; set; }
        public bool Preeklamsia_Berat_Atau_Kejang_Kejang { get; set; }
        public int Total_Skor { get; set; }
        public string Kelompok_Resiko { get; set; }
        public bool Anjuran_Rujuk { get; set; }
        public DateTime rec_insert { get; set; }

        [ForeignKey(nameof(DataKehamilanId))]
        [JsonIgnore]
        public virtual DiaryHamilkuDataKehamilanModel DiaryHamilkuDataKehamilan { get; set; }
    }

    /// <summary>
    /// Preeclampsia screening entry in Diary_Hamilku_Skrining_Preeklamsia; the counts in
    /// Kategori_Sedang and Kategori_Tinggi and the Anjuran_Rujuk flag are stored values, not
    /// derived here from the flags.
    /// </summary>
    [Table("Diary_Hamilku_Skrining_Preeklamsia")]
    public class DiaryHamilkuSkriningPreeklamsia
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string DataKehamilanUserId { get; set; }
        public string DataKehamilanId { get; set; }
        public string PasienId { get; set; }
        public string PasienName { get; set; }
        public string NakesId { get; set; }
        public string NamaNakes { get; set; }
        public string JabatanNakes { get; set; }

        //kategori sedang
        public bool Multipara_Pasangan_Baru { get; set; }
        public bool Kehamilan_dengan_teknologi_berbantu { get; set; }
        public bool Umur_35_atau_lebih { get; set; }
        public bool Nulipara { get; set; }
        public bool Multipara_Jarak_Lebih_10_Tahun { get; set; }
        public bool Riwayat_preeklampsia_pada_keluarga_kandung { get; set; }
        public bool Obesitas_Sebelum_Hamil { get; set; }

        //kategori tinggi
        public bool Multipara_dengan_riwayat_preeklamsia { get; set; }
        public bool Kehamilan_multiple { get; set; }
        public bool Diabetes_dalam_kehamilan { get; set; }
        public bool Hipertensi_kronik { get; set; }
        public bool Penyakit_ginjal { get; set; }
        public bool Penyakit_autoimun { get; set; }
        public bool Keguguran_berulang_riwayat_IUFD { get; set; }

        //hasilPemeriksaan
        public bool Mean_arterial_pressure { get; set; }
        public bool Proteinuria { get; set; }


        public int Kategori_Sedang { get; set; }
        public int Kategori_Tinggi { get; set; }
        public bool Anjuran_Rujuk { get; set; }
        public DateTime rec_insert { get; set; }

        [ForeignKey(nameof(DataKehamilanId))]
        [JsonIgnore]
        public virtual DiaryHamilkuDataKehamilanModel DiaryHamilkuDataKehamilan { get; set; }
    }
}
