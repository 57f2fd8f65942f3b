namespace ServiceProxies.Models
{
    /// <summary>
    /// A nearest nakes together with the examination type chosen for the visit.
    /// </summary>
    public class TatapMukaNakesTerdekatPlusJenisPemeriksaanModel : TatapMukaNakesTerdekatModel
    {
        public string? JenisPemeriksaan { get; set; }
    }
}
