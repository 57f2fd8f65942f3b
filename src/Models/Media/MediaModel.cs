/*
 * Media catalog records. Categories and platforms each keep a stored media count. Content items
 * refer to one of each by id and name strings rather than by navigation properties.
 */
namespace ServiceProxies.Models.Media
{
    public class Media_KategoriModel
    {
        public required string Id { get; set; }
        public required string Kategori { get; set; }
        /// <summary>
        /// A stored number; nothing here keeps it in step with the content items.
        /// </summary>
        public int JumlahMedia { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public DateTime RecUpdate_UTC { get; set; }
    }

    public class Media_KontenModel
    {
        public required string Id { get; set; }
        public string? Kategori_Id { get; set; }
        public string? Kategori_Nama { get; set; }
        public string? Platform_Id { get; set; }
        public string? Platform_Nama { get; set; }
        public required string Judul { get; set; }
        public required string Cover { get; set; }
        public required string Link { get; set; }
        public string? Sumber { get; set; }
        /// <summary>
        /// `required` on a nullable type: the initializer must assign it, but null is an accepted
        /// value.
        /// </summary>
        public required DateTime? Platform_PostingDate { get; set; }
        public bool IsPublish { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public DateTime? RecUpdate_UTC { get; set; }
    }

    public class Media_PlatformModel
    {
        public required string Id { get; set; }
        public required string Platform { get; set; }
        public int JumlahMedia { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public DateTime RecUpdate_UTC { get; set; }
    }
}
