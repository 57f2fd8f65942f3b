/*
 * Log entry for one sent reminder: its kind, text, channel, success and read flags. It can be tied
 * to a pregnancy record through DatakehamilanId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models.ReminderDanLog
{
    public class ReminderLogModel
    {
        public string Id { get; set; }
        public string? JenisReminder { get; set; }
        public string? UserId { get; set; }
        public string? DatakehamilanId { get; set; }
        public string? IsiReminder { get; set; }
        public string? Melalui { get; set; }
        /// <summary>
        /// New entries start with IsSukses true and IsRead false unless the creator overrides them.
        /// </summary>
        public bool? IsSukses { get; set; } = true;
        public bool? IsRead { get; set; } = false;
        public DateTimeOffset Rec_Insert { get; set; }
        /// <summary>
        /// The foreign key is nullable, so a log row can exist without a pregnancy record.
        /// JsonIgnore keeps that record out of serialized logs.
        /// </summary>
        [ForeignKey("DatakehamilanId")]
        [JsonIgnore]
        public virtual DataKehamilanModel? DataKehamilanModel { get; set; }
    }
}
