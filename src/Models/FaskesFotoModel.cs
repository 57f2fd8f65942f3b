/*
 * Plain data holder for one photo entry linked by FaskesId, with a flag, a source, an Alamat value
 * and an insert time.
 */
using System;

namespace ServiceProxies.Models
{
    public class FaskesFotoModel
    {
        public string Id { get; set; }
        public string FaskesId { get; set; }
        public bool Utama { get; set; }
        public string Sumber { get; set; }
        public string Alamat { get; set; }//urlnya foto
        public DateTime rec_insert { get; set; }
    }
}
