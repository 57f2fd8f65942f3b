/*
 * Data shapes for an article and its tags. The Required attribute on Id is the only validation
 * rule, and ClassHelperBaseModel.ValidateModel returns its message as-is.
 */
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.Models
{
    public class ArtikelModel
    {
        /// <summary>
        /// Required rejects a null, empty or whitespace-only Id, because AllowEmptyStrings is left
        /// at false.
        /// </summary>
        [Required(ErrorMessage = "Id Harap Diotomatisasi")]
        public string Id { get; set; }
        public string Judul { get; set; }
        public string KategoriId { get; set; }
        public string Kategori { get; set; }
        public string AreaPostingId { get; set; }
        public string AreaPosting { get; set; }
        public string alamatHeader { get; set; }
        public string Isi { get; set; }
        public string Penulis { get; set; }
        public string Kampus { get; set; }
        public string Faskes { get; set; }
        public string Tags { get; set; }
        public bool Status_Publish { get; set; }
        public int Ranking { get; set; }
        public string Admin { get; set; }
        public bool isMasihAda { get; set; }
        public DateTime rec_insert { get; set; }
        /// <summary>
        /// TagList holds tag objects apart from the Tags string property, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        public IList<Tags> TagList { get; set; }
    }
    /// <summary>
    /// Only NamaTag is marked nullable; Id is non-nullable but carries no validation attribute.
    /// </summary>
    public class Tags
    {
        public string Id { get; set; }
        public string? NamaTag { get; set; }
    }
}
