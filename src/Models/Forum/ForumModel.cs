/*
 * Forum records and DTOs. A forum keeps stored counters and a JSON string of profile-picture
 * entries, which forumPP parses on read. Membership rows, questions, answers and answer likes
 * point to their parent through [ForeignKey] navigation properties. Each child-to-parent
 * navigation is [JsonIgnore], so serializing a parent with its children does not loop back. The
 * question and answer DTOs carry the fields a post needs and mark the mandatory ones [Required].
 */
using ServiceProxies.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ServiceProxies.Models.Forum
{
    public class ForumModel
    {
        /// <summary>
        /// C# required members: any object initializer must set Id, Judul, Deskripsi and
        /// AlamatGambar, or the code does not compile.
        /// </summary>
        public required string Id { get; set; }
        public required string Judul { get; set; }
        public required string Deskripsi { get; set; }
        public required string AlamatGambar { get; set; }
        public bool IsPublish { get; set; }

        /// <summary>
        /// Counters are plain stored ints, not counted from Forum_GabungModels or any other list
        /// here.
        /// </summary>
        public int TotalMember { get; set; }
        public int TotalLike { get; set; }
        public int TotalPertanyaan { get; set; }
        public int TotalJawaban { get; set; }
        public string? KumpulanPP { get; set; }
        public bool IsSubscribe { get; set; }

        public DateTimeOffset? TanggalPublish { get; set; }
        public DateTimeOffset? RecInsert { get; set; }
        public DateTimeOffset? RecUpdate { get; set; }
        public virtual IList<Forum_GabungModel>? Forum_GabungModels { get; set; }
        /// <summary>
        /// Get-only and computed, so it is written on serialization but never read back. Every read
        /// parses KumpulanPP again and returns a new list. Null or "" gives null, "[]" gives an
        /// empty list, and a JSON null literal also gives null.
        /// </summary>
        public IList<Forum_PPDTO>? forumPP
        {
            get
            {
                // Any() on a string enumerates its characters, so it is false only for "". That
                // case returns null here instead of reaching the parser, which would throw on
                // empty input.
                if(KumpulanPP == null  || !KumpulanPP.Any())
                {
                    return null;
                }
                // Default options match property names case-sensitively, so keys must be exactly
                // UserId, AlamatPP and RecInsert. Text that is not valid JSON, including
                // whitespace only, throws JsonException.
                return JsonSerializer.Deserialize<IList<Forum_PPDTO>>(KumpulanPP);
            }
        }
    }

    public class Forum_GabungModel
    {
        public string Id { get; set; }
        public string ForumId { get; set; }
        public string?  ForumNama { get; set; }
        public string UserId { get; set; }
        public string? UserNama { get; set; }
        public string? UserSumberData { get; set; }
        public DateTime TanggalDaftar_UTC { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public string RecInsertBy { get; set; }
        /// <summary>
        /// Ties this navigation to the ForumId string. JsonIgnore keeps the parent out of output,
        /// so ForumModel -&gt; Forum_GabungModels -&gt; ForumModel does not recurse.
        /// </summary>
        [ForeignKey("ForumId")]
        [JsonIgnore]
        public virtual ForumModel? ForumModel { get; set; }
    }

    public class Forum_PertanyaanModel
    {
        public string Id { get; set; }
        public string ForumId { get; set; }
        public string? ForumNama { get; set; }
        public string UserId { get; set; }
        public string? UserNama { get; set; }
        public string? UserSumberData { get; set; }
        public int TotalLike { get; set; }
        public int TotalJawaban { get; set; }
        public string? AlamatPP { get; set; }
        public string Pertanyaan { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public string RecInsertBy { get; set; }
        public bool IsLove { get; set; }
        [ForeignKey("ForumId")]
        [JsonIgnore]
        public virtual ForumModel? ForumModel { get; set; }
    }

    /// <summary>
    /// Id, ForumId and Pertanyaan are validated as [Required], which rejects null, "" and
    /// whitespace-only strings. User fields are nullable and unchecked.
    /// </summary>
    public class Forum_PertanyaanDTO
    {
        [System.ComponentModel.DataAnnotations.Required]
        public string Id { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string ForumId { get; set; }
        public string? ForumNama { get; set; }
        public string? UserId { get; set; }
        public string? UserNama { get; set; }
        public string? UserSumberData { get; set; }
        public string? AlamatPP { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string Pertanyaan { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public string RecInsertBy { get; set; }
    }

    /// <summary>
    /// Maps to the table name given here instead of one derived from the class name.
    /// </summary>
    [Table("forumPertanyaanJawaban")]
    public class Forum_Pertanyaan_JawabanModel
    {
        public string Id { get; set; }
        public string? ForumId { get; set; }
        public string? ForumNama { get; set; }
        public string ForumPertanyaanId { get; set; }
        public string UserId { get; set; }
        public string? UserNama { get; set; }
        public string? UserSumberData { get; set; }
        public string? JabatanNakes { get; set; }
        public int TotalLike { get; set; }
        public string? AlamatPP { get; set; }
        public string Jawaban { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public DateTime? RecUpdate_UTC { get; set; }
        public string RecInsertBy { get; set; }
        /// <summary>
        /// Links the answer to its question through ForumPertanyaanId. ForumId is a nullable copy
        /// with no navigation of its own.
        /// </summary>
        [ForeignKey("ForumPertanyaanId")]
        [JsonIgnore]
        public virtual Forum_PertanyaanModel Forum_PertanyaanModel { get; set; }
        /// <summary>
        /// Holds the likes whose Forum_Pertanyaan_JawabanId matches this answer's Id.
        /// </summary>
        public virtual IList<Forum_Pertanyaan_Jawaban_LikeModel> Forum_Pertanyaan_Jawaban_LikeModels { get; set; }
        public bool IsLove { get; set; }
    }

    public class Forum_Pertanyaan_JawabanDTO
    {
        [System.ComponentModel.DataAnnotations.Required]
        public string Id { get; set; }
        /// <summary>
        /// The property is declared nullable, but [Required] still fails validation on null or
        /// empty.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string? ForumId { get; set; }
        public string? ForumNama { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string ForumPertanyaanId { get; set; }
        public string? UserId { get; set; }
        public string? UserNama { get; set; }
        public string? UserSumberData { get; set; }
        public int TotalLike { get; set; }
        public string? AlamatPP { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string Jawaban { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public DateTime? RecUpdate_UTC { get; set; }
        public string RecInsertBy { get; set; }
    }

    /// <summary>
    /// Like rows are stored under the table named here.
    /// </summary>
    [Table("forumPertanyaanJawabanLike")]
    public class Forum_Pertanyaan_Jawaban_LikeModel
    {
        public string Id { get; set; }
        /// <summary>
        /// Only Forum_Pertanyaan_JawabanId drives a navigation; this question id has no
        /// [ForeignKey] attached.
        /// </summary>
        public string Forum_PertanyaanId { get; set; }
        public string Forum_Pertanyaan_JawabanId { get; set; }
        public string UserId { get; set; }
        public string? UserNama { get; set; }
        public string? UserSumberData { get; set; }
        public DateTime RecInsert_UTC { get; set; }
        public string RecInsertBy { get; set; }
        [ForeignKey("Forum_Pertanyaan_JawabanId")]
        [JsonIgnore]
        public virtual Forum_Pertanyaan_JawabanModel Forum_Pertanyaan_JawabanModel { get; set; }
    }

    /// <summary>
    /// Shape of each element in the JSON array held by ForumModel.KumpulanPP.
    /// </summary>
    public class Forum_PPDTO
    {
        public string? UserId { get; set; }
        public string? AlamatPP { get; set; }
        public DateTime RecInsert { get; set; }
    }
}
