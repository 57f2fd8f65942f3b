/*
 * Holds one schedule slot, with Hari_Praktek, Posisi_Hari and start and end DateTimeOffset values,
 * tied to a LokasiPraktek through LokasiPraktekId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models
{
    public class JadwalPraktekGeneralModel
    {
        public string Id { get; set; }
        /// <summary>
        /// JsonIgnore stops JSON output from following this link back to the parent LokasiPraktek,
        /// whose own list contains this entry.
        /// </summary>
        [ForeignKey("LokasiPraktekId")]
        [JsonIgnore]
        public virtual LokasiPraktek LokasiPraktek { get; set; }
        public string NakesId { get; set; }
        public string LokasiPraktekId { get; set; }
        public string Hari_Praktek { get; set; }
        public int Posisi_Hari { get; set; }
        public DateTimeOffset Waktu_Start { get; set; }
        public DateTimeOffset Waktu_End { get; set; }
    }
}
