namespace ServiceProxies.Models
{
    /// <summary>
    /// A facility near the patient and its distance.
    /// </summary>
    public class TatapMukaFaskesTerdekatModel
    {
        public string? Id { get; set; }
        public string? NamaFaskes { get; set; }
        public string? Alamat { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Jarak { get; set; }
    }
}
