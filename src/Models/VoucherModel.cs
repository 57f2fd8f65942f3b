/*
 * Voucher record with a code, display text, a filter name/value pair, three free-form data slots,
 * discount type and amounts, a usage limit, status flags and an expiry time.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models
{
    public class VoucherModel
    {
        public required string Id { get; set; }
        public required string Kode { get; set; }
        public string? Judul { get; set; }
        public string? Deskripsi { get; set; }
        public string? LinkGambar { get; set; }
        public string? AreaPenggunaan { get; set; }
        public string? FilterBy { get; set; }
        public string? FilterValue { get; set; }
        public string? DataVoucher1 { get; set; }
        public string? DataVoucher2 { get; set; }
        public string? DataVoucher3 { get; set; }
        /// <summary>
        /// The discount type is free text beside integer value and cap fields; nothing here
        /// computes a discount from them.
        /// </summary>
        public string? JenisPotongan { get; set; }
        public int? NilaiPotongan { get; set; }
        public int? MaksimalPotongan { get; set; }
        public int? Limit { get; set; }
        /// <summary>
        /// Nullable bools, so each status can also be unknown (null) besides true or false.
        /// </summary>
        public bool? IsTerpakai { get; set; }
        public bool? IsBerakhir { get; set; }
        public bool? IsTerpilih { get; set; }
        public string? CreatedBy { get; set; }
        public DateTimeOffset? TanggalExpired { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
        public DateTimeOffset? RecUpdate { get; set; }

        /// <summary>
        /// A plain settable bool, not derived here from TanggalExpired, IsBerakhir or the other
        /// flags.
        /// </summary>
        public bool IsValid { get; set; }
    }
}
