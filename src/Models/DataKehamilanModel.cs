/*
 * Data holder for a record tied to a user: two optional dates, week and day counts, and two
 * display strings. No code here derives any of them from the others.
 */
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.Models
{
    public class DataKehamilanModel 
    {
        public string? Id { get; set; }
        public string? UserId { get; set; }
        public string? Nama_Anak { get; set; }
        public DateTime? HPHT { get; set; }
        public DateTime? HPL { get; set; }
        /// <summary>
        /// These non-nullable fields default to 0 and false when incoming data omits them, so an
        /// absent value cannot be told apart from a real zero or false.
        /// </summary>
        public int Jenis_Kelamin { get; set; }
        public bool Data_Terpilih { get; set; }
        public DateTime? rec_insert { get; set; }
        public int Minggu { get; set; }
        public int hari { get; set; } 
        public string Usia_Kehamilan_String { get; set; }
        public string Keterangan_Singkat { get; set; }
    }
}
