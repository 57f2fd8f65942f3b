namespace ServiceProxies.Models
{
    /// <summary>
    /// A piece of information shown in the app, in one language.
    /// </summary>
    public class InformasiDinamis
    {
        public string? Id { get; set; }
        public string? Bahasa { get; set; }
        public string? Judul { get; set; }
        public string? Isi { get; set; }
    }
}
