/*
 * Data holder for one carousel entry: an integer Id and five string fields, with status kept as
 * free text.
 */
namespace ServiceProxies.Models
{
    public class CarouselKehamilanModel
    {
        public int Id { get; set; }
        public string Judul { get; set; }
        public string Keterangan { get; set; }
        public string Sumber { get; set; }
        public string Gambar { get; set; }
        public string status { get; set; }
    }
}
