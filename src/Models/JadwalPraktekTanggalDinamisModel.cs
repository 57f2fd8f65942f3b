/*
 * Models a date-based schedule as a parent row holding one DateOnly and a list of child rows, each
 * with a TimeOnly and a flag, linked by TanggalDinamisId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models
{
    public class JadwalPraktekTanggalDinamisModel
    {
        public string Id { get; set; }
        public string NakesId { get; set; }
        public string FaskesId { get; set; }
        public DateOnly TanggalPilihan { get; set; }
        public virtual IList<JadwalPraktekjamDinamisModel> JadwalPraktekjamDinamisModels { get; set; }
    }
    #region Child

    public class JadwalPraktekjamDinamisModel
    {
        public string Id { get; set; }
        /// <summary>
        /// ForeignKey binds this navigation to TanggalDinamisId, and JsonIgnore keeps a serialized
        /// parent's children from pointing back to the parent.
        /// </summary>
        [ForeignKey("TanggalDinamisId")]
        [JsonIgnore]
        public virtual JadwalPraktekTanggalDinamisModel JadwalPraktekTanggalDinamisModel { get; set; }
        public string TanggalDinamisId { get; set; }
        public TimeOnly WaktuPilihan { get; set; }
        public bool LebihDari24Jam { get; set; }
    }

    #endregion
}
