namespace ServiceProxies.Models
{
    /// <summary>
    /// A patient's booked offline consultation with a nakes at a facility, on the chosen date and
    /// hour.
    /// </summary>
    public class OrderKonsultasiOfflineModel
    {
        public string? Id { get; set; }
        public string? PasienId { get; set; }
        public string? PasienName { get; set; }
        public string? NakesId { get; set; }
        public string? NakesName { get; set; }
        public string? FaskesId { get; set; }
        public DateOnly TanggalPilihan { get; set; }
        public TimeOnly WaktuPilihan { get; set; }
        public int Status { get; set; }
        public decimal Nominal { get; set; }
        public DateTime rec_insert { get; set; }
    }
}
