/*
 * Links a NakesId to a FaskesId with an int TarifKonsultasiTatapMuka and a flag, and owns the
 * JadwalPraktekGeneralModel rows that reference it by LokasiPraktekId.
 */
using System;
using System.Collections.Generic;

namespace ServiceProxies.Models
{
    public class LokasiPraktek
    {
        public string Id { get; set; }
        public string NakesId { get; set; }
        public string FaskesId { get; set; }
        public int TarifKonsultasiTatapMuka { get; set; }
        public bool SetujuOffline { get; set; }
        public DateTime rec_insert { get; set; }
        public virtual IList<JadwalPraktekGeneralModel> JadwalPraktekGeneralModels { get; set; }
    }
}
