namespace ServiceProxies.Models
{
    /// <summary>
    /// Record stamps shared by the models built on it.
    /// </summary>
    public class RecordKeepingBaseModel
    {
        public DateTimeOffset? RecInsert { get; set; }
        public DateTimeOffset? RecUpdate { get; set; }
    }
}
