/*
 * Parent record with text fields, two start/end DateTime pairs and lists of KelasBumilHarga and
 * KelasBumilPendaftaran rows, which refer back to it through their KelasBumilId.
 */
using System;
using System.Collections.Generic;

namespace ServiceProxies.Models
{
    public class KelasBumil
    {
        public string Id { get; set; }
        public string Seri { get; set; }
        public string Judul { get; set; }
        public string Peruntukan { get; set; }
        public string Lokasi { get; set; }
        public string Isi { get; set; }
        public string Benefit { get; set; }
        public string AlamatHeader { get; set; }
        public string Jabatan { get; set; }
        /// <summary>
        /// Nothing here checks that each start comes before its end or how the two pairs relate.
        /// </summary>
        public DateTime TanggalAcaraStart { get; set; }
        public DateTime TanggalAcaraEnd { get; set; }
        public DateTime TanggalRegistrasiStart { get; set; }
        public DateTime TanggalRegistrasiEnd { get; set; }
        public virtual IList<KelasBumilHarga> KelasBumilHargas { get; set; }
        public virtual IList<KelasBumilPendaftaran> KelasBumilPendaftarans { get; set; }
    }
}
