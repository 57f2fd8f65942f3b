/*
 * Child row of KelasBumil that holds a decimal Harga and an int Kuota, and is itself the parent of
 * KelasBumilPendaftaran rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models
{
    public class KelasBumilHarga
    {
        public string Id { get; set; }
        public string KelasBumilId { get; set; }
        [ForeignKey("KelasBumilId")]
        [JsonIgnore]
        public virtual KelasBumil KelasBumil { get; set; }
        public string Jabatan { get; set; }
        public string Peruntukan { get; set; }
        public string Keterangan { get; set; }
        public string KeteranganSetelahHarga { get; set; }
        public decimal Harga { get; set; }
        public int Kuota { get; set; }
        /// <summary>
        /// Hidden from JSON, so output for a KelasBumilHarga never includes its registrations,
        /// while the KelasBumil list still carries them.
        /// </summary>
        [JsonIgnore]
        public virtual IList<KelasBumilPendaftaran> KelasBumilPendaftarans { get; set; }
    }
}
