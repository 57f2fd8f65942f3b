namespace ServiceProxies.Models
{
    /// <summary>
    /// A patient's QR permission for a nakes to transfer the patient's data.
    /// </summary>
    public class IjinQRModel
    {
        public string? Id { get; set; }
        public string? PasienId { get; set; }
        public string? PasienName { get; set; }
        public string? NakesId { get; set; }
        public string? NakesName { get; set; }
        public bool IsDiijinkan { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
    }
}
