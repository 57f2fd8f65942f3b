/*
 * 3D printing catalog and order records. A product has color options, size options and images,
 * each linked back by ThreeD_PrintingId; add-ons link the same way. Ordering runs in two DTO
 * steps. Tahap1DTO copies the chosen color and size through WarnaPilihan and UkuranPilihan and
 * computes BiayaTotal from them. Tahap2DTO holds the chosen photo path. The order model stores
 * copied ids, names and costs as plain values.
 */
using ServiceProxies.Models;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models.ThreeDPrinting
{
    public class ThreeD_PrintingModel:RecordKeepingBaseModel
    {
        public required string Id { get; set; }
        public required string Nama { get; set; }
        public required string Deskripsi { get; set; }
        public required string Jenis { get; set; }
        public string? AlamatFotoUtama { get; set; }
        public decimal Nominal { get; set; }
        public bool IsBestSeller { get; set; }
        /// <summary>
        /// DefaultValue is metadata only and sets nothing; the bool is false by default anyway.
        /// </summary>
        [DefaultValue(false)]
        public bool IsPublish { get; set; } 
        
        /// <summary>
        /// Each collection is filled from rows whose ThreeD_PrintingId equals this Id; all three
        /// may be null when not loaded.
        /// </summary>
        public virtual IList<ThreeD_Printing_PilihanWarnaModel>? PilihanWarnas { get; set; }
        public virtual IList<ThreeD_Printing_PilihanUkuranModel>? PilihanUkurans { get; set; }
        public virtual IList<ThreeD_Printing_ImageModel>? Images { get; set; }
    }

    /// <summary>
    /// Reaches its product through ThreeD_PrintingId, but ThreeD_PrintingModel has no matching
    /// add-on collection.
    /// </summary>
    public class ThreeD_Printing_AddOnModel: RecordKeepingBaseModel
    {
        public required string Id { get; set; }
        public required string ThreeD_PrintingId { get; set; }
        public required string Nama { get; set; }
        public decimal TambahanBiaya { get; set; }
        [ForeignKey("ThreeD_PrintingId")]
        [JsonIgnore]
        public virtual ThreeD_PrintingModel? ThreeD_PrintingModel { get; set; }

        public string TambahanBiayaString
        {
            get
            {
                // N0 drops decimals and uses the current culture's group separator. For example,
                // 25000 gives "Rp. 25,000" under an English culture and "Rp. 25.000" under id-ID.
                return $"Rp. {TambahanBiaya:N0}";
            }
        } 
    }

    public class ThreeD_Printing_ImageModel : RecordKeepingBaseModel
    {
        public required string Id { get; set; }
        public required string ThreeD_PrintingId { get; set; }
        public required string NamaFile { get; set; }
        /// <summary>
        /// A flag only; nothing here limits a product to one image marked Utama.
        /// </summary>
        public bool Utama {  get; set; }
        [ForeignKey("ThreeD_PrintingId")]
        [JsonIgnore]
        public virtual ThreeD_PrintingModel? ThreeD_PrintingModel { get; set; }
    }

    /// <summary>
    /// Color and size are stored as copied id, name and cost values, not as references to the
    /// option rows.
    /// </summary>
    public class ThreeD_Printing_PesananModel : RecordKeepingBaseModel
    {
        public required string Id { get; set; }
        public required string UserId { get; set; }
        public required string NamaPasien{ get; set; }
        public required string Warna_Id { get; set; }
        public required string Warna_Nama { get; set; }
        public required decimal Warna_Biaya { get; set; }
        public required string Ukuran_Id { get; set; }
        public required string Ukuran_Nama { get; set; }
        public required decimal Ukuran_Biaya { get; set; }
        public required string JenisPrinting { get; set; }
        public required string AlamatFotoUtama { get; set; }
        public decimal BiayaDasar { get; set; }
        /// <summary>
        /// A stored value, unlike the computed BiayaTotal on Tahap1DTO.
        /// </summary>
        public decimal BiayaTotal { get; set; }
    }

    public class ThreeD_Printing_Pesanan_Tahap1DTO : ClassHelperBaseModel
    {
        [Required]
        public required string Id { get; set; }
        [Required]
        public string Warna_Id { get; set; }
        [Required]
        public string Warna_Nama { get; set; }
        /// <summary>
        /// These costs are non-nullable decimals, so [Required] is met even when they hold 0.
        /// </summary>
        [Required]
        public decimal Warna_Biaya { get; set; }
        [Required]
        public string Ukuran_Id { get; set; }
        [Required]
        public string Ukuran_Nama { get; set; }
        [Required]
        public decimal Ukuran_Biaya { get; set; }
        [Required]
        public required decimal BiayaDasar { get; set; }
        /// <summary>
        /// Recomputed on every read. With BiayaDasar 150000, color 10000 and size 25000, the result
        /// is 185000. Before WarnaPilihan or UkuranPilihan runs, those costs count as 0.
        /// </summary>
        public decimal BiayaTotal
        {
            get
            {
                return BiayaDasar + Warna_Biaya + Ukuran_Biaya;
            }
        }

        /// <summary>
        /// Copies id, name and surcharge from the chosen color. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public void WarnaPilihan(ThreeD_Printing_PilihanWarnaModel warnaTerpilih)
        {
            this.Warna_Id = warnaTerpilih.Id;
            this.Warna_Nama = warnaTerpilih.NamaWarna;
            this.Warna_Biaya = warnaTerpilih.TambahanBiaya;
        }

        /// <summary>
        /// Copies id, name and surcharge from the chosen size. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public void UkuranPilihan(ThreeD_Printing_PilihanUkuranModel ukuranTerpilih)
        {
            this.Ukuran_Id = ukuranTerpilih.Id;
            this.Ukuran_Nama = ukuranTerpilih.NamaUkuran;
            this.Ukuran_Biaya = ukuranTerpilih.TambahanBiaya;
        }
    }

    public class ThreeD_Printing_Pesanan_Tahap2DTO : ClassHelperBaseModel
    {
        [Required(ErrorMessage = "Harap pilih foto usg yang ingin diproses")]
        public string AlamatFotoUtama { get; set; }
    }

    public class ThreeD_Printing_PilihanUkuranModel : RecordKeepingBaseModel
    {
        public required string Id { get; set; }
        public required string ThreeD_PrintingId { get; set; }
        public required string NamaUkuran { get; set; }
        public int Panjang { get; set; }
        public int Lebar { get; set; }
        public int Tinggi { get; set; }
        public string? KodeUkuran { get; set; }
        public decimal BeratDalamGram { get; set; }
        /// <summary>
        /// UkuranPilihan copies this value into the order DTO's Ukuran_Biaya.
        /// </summary>
        public decimal TambahanBiaya { get; set; }
        [ForeignKey("ThreeD_PrintingId")]
        [JsonIgnore]
        public virtual ThreeD_PrintingModel? ThreeD_PrintingModel { get; set; }
    }

    public class ThreeD_Printing_PilihanWarnaModel : RecordKeepingBaseModel
    {
        public required string Id { get; set; }
        public required string ThreeD_PrintingId { get; set; }
        public required string NamaWarna { get; set; }
        public string? HexKey { get; set; }
        public int Urutan { get; set; }
        /// <summary>
        /// WarnaPilihan copies this value into the order DTO's Warna_Biaya.
        /// </summary>
        public decimal TambahanBiaya { get; set; }
        [ForeignKey("ThreeD_PrintingId")]
        [JsonIgnore]
        public virtual ThreeD_PrintingModel? ThreeD_PrintingModel { get; set; }
    }
}
