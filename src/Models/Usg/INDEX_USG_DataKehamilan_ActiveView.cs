/*
 * Flat row pairing a pregnancy record id and user id with a URL, the health worker's name and
 * title, and an optional insert time.
 */
namespace ServiceProxies.Models.Usg
{
    public class INDEX_USG_DataKehamilan_ActiveView
    {
        public string Id { get; set; }
        public string DataKehamilanId { get; set; }
        public string UserId { get; set; }
        public string NamaNakes { get; set; }
        public string JabatanNakes { get; set; }
        public string Url { get; set; }
        public DateTime? Rec_insert { get; set; }
    }
}
