/*
 * Plain data holder linking an article id to a user and an insert time, with no behaviour.
 */
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.Models
{
    public class ArtikelCounterModel
    {
        public string? Id { get; set; }
        public string? ArtikelId { get; set; }
        public string? user { get; set; }
        public DateTime rec_insert { get; set; }
    }
}
