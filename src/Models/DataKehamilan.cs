/*
 * Defines the records for a pregnancy and its outcome, plus two validation attributes that check
 * the outcome form. DataKehamilanPostDTO works out the estimated due date and a weeks-and-days
 * gestational age whenever HPHT is given a date. It also maps two boolean choices onto a single
 * -1/0/1 code in Jenis_Kelamin. DataKehamilanResultModel and DataKehamilanResultCreateDTO expose
 * tri-state booleans parsed from matching string properties. On the create DTO, the IsLahir flag
 * decides which fields are required or forbidden: birth fields must be null when it is false, and
 * miscarriage fields must be null when it is true.
 */
using ServiceProxies.DataAnnotation;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ServiceProxies.Models
{
    public class DataKehamilanPostDTO
    {
        [Required]
        public string Id { get; set; }
        public string Nama_Anak { get; set; }

        /// <summary>
        /// Public backing field for HPHT, so writing it directly skips the due-date and age
        /// calculation that the HPHT setter triggers.
        /// </summary>
        public DateTime? _hpht;

        [Required(ErrorMessage = "Harap Masukkan Perkiraan Hari Pertama Haid Terakhir")]
        [DataAnnotation.TanggalSekarang(ErrorMessage = "Tanggal tidak boleh lebih dari hari ini")]
        public DateTime? HPHT
        {
            get
            {
                return _hpht;
            }

            // Assigning null clears the stored date but leaves HPL and Usia_Kehamilan_String as
            // they were; only a real date recomputes them.
            set
            {
                _hpht = value;
                if (value.HasValue)
                {
                    _hpht = value;
                    BuatTanggalTaksiran();
                }
            }
        }

        [Required]
        [DataAnnotation.DataKehamilanCreateTaksiranPersalinan]
        public DateTime? HPL { get; set; }

        [Range(-1, 1)]
        public int Jenis_Kelamin { get; set; }

        public string Usia_Kehamilan_String { get; set; }
        public int _Jenis_Kelamin;
        public bool _PilihanJenisKelamin;
        /// <summary>
        /// This overwrites Jenis_Kelamin with 1 or 0 even if jenisKelaminBelumDiketahui has already
        /// set -1, so when both are bound, whichever is assigned last decides the code.
        /// </summary>
        public bool PilihanjenisKelamin
        {
            get { return _PilihanJenisKelamin; }
            set
            {
                _PilihanJenisKelamin = value;
                if (_PilihanJenisKelamin) { Jenis_Kelamin = 1; }
                else { Jenis_Kelamin = 0; }
            }
        }


        public bool _jenisKelaminBelumDiketahui;
        /// <summary>
        /// True forces Jenis_Kelamin to -1; false falls back to the stored PilihanjenisKelamin
        /// choice and gives 1 or 0, which stays inside the Range(-1, 1) check on Jenis_Kelamin.
        /// </summary>
        public bool jenisKelaminBelumDiketahui
        {
            get { return _jenisKelaminBelumDiketahui; }
            set
            {
                _jenisKelaminBelumDiketahui = value;
                if (_jenisKelaminBelumDiketahui) { Jenis_Kelamin = -1; }
                else if (_PilihanJenisKelamin) { Jenis_Kelamin = 1; }
                else { Jenis_Kelamin = 0; }
            }
        }


        public string UserId { get; set; } = "kosongkan";

        /// <summary>
        /// Public, so callers can rerun it after writing _hpht directly; it returns at once when
        /// there is no date.
        /// </summary>
        public void BuatTanggalTaksiran()
        {
            if (!_hpht.HasValue) return;
            DateTime hpt = _hpht.Value;
            // The due date is HPHT plus nine calendar months plus seven days; AddMonths moves to
            // the target month's last day when the day does not exist there, so an HPHT on the
            // 31st can land on the 30th or earlier before the seven days are added.
            hpt = hpt.AddMonths(9);
            HPL = hpt.AddDays(7);

            // A future HPHT still gets a due date but no gestational age, so Usia_Kehamilan_String
            // keeps its earlier value.
            if (_hpht > DateTime.Now) return;
            var selisih = DateTime.Now - _hpht.Value;
            // TotalDays is truncated to whole days, and the division by 7 is integer division done
            // before the decimal cast, so Minggu is already whole; for example, 100 days gives 14
            // weeks and 100 - 98 = 2 days, "14 Minggu 2 Hari".
            var jumlahHari = (int)selisih.TotalDays;
            var Minggu = Math.Floor((decimal)(jumlahHari / 7));

            var Hari = jumlahHari - (Minggu * 7);
            Usia_Kehamilan_String = $"{Minggu.ToString()} Minggu {Hari} Hari";
        }
    }

    public class IndexDataKehamilanGetDashboardDTO
    {
        public string Id { get; set; }
        public string Nama_Anak { get; set; }
        public DateTime? HPHT { get; set; }
        public DateTime? HPL { get; set; }
        public int Jenis_Kelamin { get; set; }
        public int Minggu { get; set; }
        public int hari { get; set; }
        public string Usia_Kehamilan_String { get; set; }
        public string Keterangan_Singkat { get; set; }
    }

    public class DataKehamilanResultModel
    {
        public string Id { get; set; }
        public string DataKehamilanId { get; set; }

        public bool? IsLahir { get; set; }
        public string MetodePersalinan { get; set; }
        public string NamaAnak { get; set; }
        public int? BeratBayi { get; set; }
        public int? PanjangBayi { get; set; }
        public bool? IsLakiLaki { get; set; }
        /// <summary>
        /// Parses IsLangsungMenangisString: exactly "true" (case-sensitive) gives true, any other
        /// non-empty text gives false, and null or empty gives null; IsDikuret below uses the same
        /// rule on its own string.
        /// </summary>
        public bool? IsLangsungMenangis
        {
            get
            {
                if (IsLangsungMenangisString != string.Empty && IsLangsungMenangisString != null)
                {
                    return IsLangsungMenangisString == "true" ? true : false;
                }
                return null;
            }

        }
        public DateTime? TanggalPersalinan { get; set; }
        public DateTime? TanggalHPHT { get; set; }
        public string TempatPersalinan { get; set; }
        public string JabatanNakesPenolong { get; set; }
        public string NamaNakesPenolong { get; set; }
        public bool? IsDikuret
        {
            get
            {
                if (IsDikuretString != string.Empty && IsDikuretString != null)
                {
                    return IsDikuretString == "true" ? true : false;
                }
                return null;
            }

        }
        public DateTime? TanggalKeguguran { get; set; }
        public int? UsiaKehamilanSaatKeguguran { get; set; }
        public DateTime? Rec_Insert { get; set; }
        public string IsDikuretString { get; set; }
        public string IsLangsungMenangisString { get; set; }
        public string IsLakiLakiString { get; set; }
        /// <summary>
        /// Sort key for an outcome: the miscarriage date wins when both dates are present,
        /// otherwise the delivery date is used, otherwise null.
        /// </summary>
        public DateTime? TanggalUrut
        {
            get
            {
                if (TanggalKeguguran != null)
                {
                    return TanggalKeguguran.Value;

                }
                else if (TanggalPersalinan != null)
                {
                    return TanggalPersalinan.Value;
                }
                return null;
            }
        }


        public string StringUsiaSaatKelahiran { get; set; }

        /// <summary>
        /// Links to the parent pregnancy by DataKehamilanId; JsonIgnore keeps the parent object out
        /// of serialized output.
        /// </summary>
        [ForeignKey(nameof(DataKehamilanId))]
        [JsonIgnore]
        public DataKehamilanModel DataKehamilanModel { get; set; }

    }

    public class DataKehamilanResultCreateDTO
    {

        /// <summary>
        /// Only "normal" or "cesar" pass the Contains check; the field is required when IsLahir is
        /// true and must stay null when it is false.
        /// </summary>
        [RequiredIf("IsLahir,true", ErrorMessage = "{0} harap diisi")]
        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        [DataAnnotation.Contains(new string[] { "normal", "cesar" })]
        [Display(Name = "Metode Persalinan")]
        public string MetodePersalinan { get; set; }

        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        public string NamaAnak { get; set; }

        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        public int? BeratBayi { get; set; }

        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        public int? PanjangBayi { get; set; }

        /// <summary>
        /// Read-only, so validation sees the value parsed from IsLakiLakiString and clients set it
        /// through that string; a missing or empty string yields null, which fails RequiredIf when
        /// IsLahir is true.
        /// </summary>
        [RequiredIf("IsLahir,true", ErrorMessage = "{0} harap diisi")]
        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        [Display(Name = "Jenis Kelamin")]
        public bool? IsLakiLaki { get => IsLakiLakiString != null && IsLakiLakiString != string.Empty ? (IsLakiLakiString == "true" ? true : false) : null; }

        [RequiredIf("IsLahir,true", ErrorMessage = "{0} harap diisi")]
        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        [Display(Name = "Langsung Menangis")]
        public bool? IsLangsungMenangis {
            get => IsLangsungMenangisString != null && IsLangsungMenangisString != string.Empty ? (IsLangsungMenangisString == "true" ? true : false) : null;
        }

        [RequiredIf("IsLahir,true", ErrorMessage = "{0} harap diisi")]
        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        public DateTime? TanggalPersalinan { get; set; }

        [RequiredIf("IsLahir,true", ErrorMessage = "{0} harap diisi")]
        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        [Display(Name = "tempat Persalinan")]
        public string TempatPersalinan { get; set; }


        [RequiredIf("IsLahir,true", ErrorMessage = "{0} harap diisi")]
        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        [DataAnnotation.Contains(new string[] { "bidan", "dokter", "obgyn" })]
        [Display(Name = "Jabatan Nakes")]
        public string JabatanNakesPenolong { get; set; }


        [JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajib]
        public string NamaNakesPenolong { get; set; }

        /// <summary>
        /// Miscarriage branch: required when IsLahir is false and, through the attribute below,
        /// rejected when IsLahir is true.
        /// </summary>
        [RequiredIf("IsLahir,false", ErrorMessage = "{0} harap diisi")]
        [JikaStatusLahirJanganIsiSebaliknyaTidakWajib]
        [Display(Name = "Proses Kuret")]
        public bool? IsDikuret { get => IsDikuretString != null && IsDikuretString != string.Empty ? (IsDikuretString == "true" ? true : false) : null; }



        [RequiredIf("IsLahir,false", ErrorMessage = "{0} harap diisi")]
        [JikaStatusLahirJanganIsiSebaliknyaTidakWajib]
        [Display(Name = "Tanggal Keguguran")]
        public DateTime? TanggalKeguguran { get; set; }

        //extends
        public bool IsLahir { get; set; } = true;
        /// <summary>
        /// These raw strings feed the three read-only booleans and carry no attributes themselves,
        /// so only the parsed values are validated; IsLahir above defaults to true, so a request
        /// that omits it is checked as a live birth.
        /// </summary>
        public string IsDikuretString { get; set; }
        public string IsLangsungMenangisString { get; set; }
        public string IsLakiLakiString { get; set; }
    }

    public class JikaStatusTidakLahirJanganIsiSebaliknyaTidakWajibAttribute : ValidationAttribute
    {
        /// <summary>
        /// Casts the validated object to DataKehamilanResultCreateDTO, so the attribute only works
        /// on that DTO's properties; anywhere else the cast throws InvalidCastException. When
        /// IsLahir is false, any non-null value fails, including an empty string; null always
        /// passes. The error lists the member name so it attaches to that field.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var model = (DataKehamilanResultCreateDTO)validationContext.ObjectInstance;

            if (!model.IsLahir && value != null)
            {
                return new ValidationResult(string.Format("Jangan diisi jika status Batal", validationContext.DisplayName), new[] { validationContext.MemberName });
            }

            return ValidationResult.Success;
        }
    }

    public class JikaStatusLahirJanganIsiSebaliknyaTidakWajibAttribute : ValidationAttribute
    {
        /// <summary>
        /// Mirror of the attribute above: any non-null value fails when IsLahir is true, so
        /// miscarriage fields must be left null on a birth record.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var model = (DataKehamilanResultCreateDTO)validationContext.ObjectInstance;

            if (model.IsLahir && value != null)
            {
                return new ValidationResult(string.Format("Jangan diisi jika status Lahir", validationContext.DisplayName), new[] { validationContext.MemberName });
            }

            return ValidationResult.Success;
        }
    }


}
