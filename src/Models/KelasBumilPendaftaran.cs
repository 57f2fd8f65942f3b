/*
 * Holds one registration row that references both a KelasBumil and one of its KelasBumilHarga
 * rows, with timestamps, transfer fields and a Status int, plus a three-id DTO. Required
 * attributes mark the values that model validation demands. Both navigations are JsonIgnore'd, so
 * JSON output carries only the ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models
{
    public class KelasBumilPendaftaran
    {
        [Required]
        public string Id { set; get; }
        [Required]
        public string PasienId { set; get; }
        public string? MemberId { set; get; }
        [Required]
        public string Nama { set; get; }
        [Required]
        public string KelasBumilId { set; get; }
        [ForeignKey("KelasBumilId")]
        [JsonIgnore]
        public virtual KelasBumil KelasBumil { get; set; }
        [Required]
        public string KelasBumilHargaId { set; get; }
        [ForeignKey("KelasBumilHargaId")]
        [JsonIgnore]
        public virtual KelasBumilHarga KelasBumilHarga { get; set; }
        [Required]
        public DateTime WaktuDaftar { set; get; }
        /// <summary>
        /// These two stay null until they are set, unlike WaktuDaftar, which is Required and
        /// non-nullable.
        /// </summary>
        public DateTime? WaktuKonfirmasi { set; get; }
        public DateTime? WaktuValidasi { set; get; }
        public decimal NominalTransfer { set; get; }
        public int KodeUnik { set; get; }
        public string? BuktiTransfer { set; get; }
        /// <summary>
        /// Status is a bare int, and its allowed values are not defined here.
        /// </summary>
        public int Status { set; get; }
        public DateTime rec_insert { set; get; }
    }

    public class KelasBumilPendaftaranKonfirmasiPembayaranDTO
    {
        [Required]
        public string Id { set; get; }
        [Required]
        public string PasienId { set; get; }
        [Required]
        public string kelasBumilId { set; get; }
    }
}
