/*
 * Holds a health worker's profile as plain settable properties: identity and address, practice
 * location, three fees, education, bank details, a token string and the time of the last reminder,
 * with no logic of its own.
 */
using System;
namespace ServiceProxies.Models
{
    public class ExtendDokterModel
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string Jabatan { get; set; }
        public string NamaLengkapDanGelar { get; set; }
        public string ProfilSingkat { get; set; }
        public string alamatWeb { get; set; }
        public string TempatLahir { get; set; }
        public DateTime? TanggalLahir { get; set; }
        public string AlamatSesuaiKTP { get; set; }
        public string Kecamatan { get; set; }
        public string Kabupaten { get; set; }
        public string Provinsi { get; set; }
        public string NomerKTP { get; set; }
        public string Handphone { get; set; }
        public string Profesi { get; set; }
        public string AlamatSIP { get; set; }
        public string AlamatSTR { get; set; }
        public string AlamatFotoDiri { get; set; }
        public string LokasiPraktekId { get; set; }
        public string TipePraktek { get; set; }
        public string NamaLokasiPraktek { get; set; }
        /// <summary>
        /// The three fees are plain ints with no range checks, so any value, including a negative
        /// one, is kept unchanged.
        /// </summary>
        public int TarifKonsultasiTatapMuka { get; set; }
        public int TarifKonsultasiOnline { get; set; }
        public int TarifUSG { get; set; }
        public string AsalUniversitas { get; set; }
        public string NamaBank { get; set; }
        public string NoRekening { get; set; }
        public string NamaPemilikRekening { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Nullable, so a profile that has never had a reminder recorded holds null here rather
        /// than a default date.
        /// </summary>
        public DateTime? LastDateNotifReminder { get; set; }
    }

}
