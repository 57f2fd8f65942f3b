/*
 * Pairs a week count and a day count with a name string.
 */
namespace ServiceProxies.Models
{
    public class WaktuKehamilanModel
    {
        public int Minggu { get; set; }
        public int Hari { get; set; }
        public string Nama { get; set; }
    }
}
