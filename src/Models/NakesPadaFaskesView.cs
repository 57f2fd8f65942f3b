/*
 * Flat read model that pairs NakesId and FaskesId with display fields. TarifKonsultasiTatapMuka is
 * a double here, while LokasiPraktek stores it as an int.
 */
namespace ServiceProxies.Models
{
    public class NakesPadaFaskesView
    {
        public string Id { get; set; }
        public string FaskesId { get; set; }
        public string NakesId { get; set; }
        public string NamaLengkapDanGelar { get; set; }
        public string Jabatan { get; set; }
        public string alamatWeb { get; set; }
        public string AlamatFotoDiri { get; set; }
        public bool SetujuOffline { get; set; }
        public double TarifKonsultasiTatapMuka { get; set; }
    }
}
