namespace ServiceProxies.Models
{
    /// <summary>
    /// A nakes near the patient, with the facility the nakes practises at and its distance.
    /// </summary>
    public class TatapMukaNakesTerdekatModel
    {
        public string? Id { get; set; }
        public string? NakesId { get; set; }
        public string? NamaLengkapDanGelar { get; set; }
        public string? Jabatan { get; set; }
        public string? AlamatFotoDiri { get; set; }
        public string? FaskesId { get; set; }
        public string? NamaFaskes { get; set; }
        public double TarifKonsultasiTatapMuka { get; set; }
        public double Jarak { get; set; }
    }
}
