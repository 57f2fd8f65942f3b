/*
 * Article category with an id and title, plus record-keeping base fields.
 */
namespace ServiceProxies.Models.Artikel
{
	public class Artikel_KategoriModel : RecordKeepingBaseModel
	{
		public string? Id { get; set; }
		public string? Judul { get; set; }
	}
}
