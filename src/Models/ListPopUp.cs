/*
 * Pairs a popup name with an integer order position.
 */
namespace ServiceProxies.Models
{
    public class ListPopUp
    {
        public int urutan { get; set; }
        public string namaPopup { get; set; }
    }
}
