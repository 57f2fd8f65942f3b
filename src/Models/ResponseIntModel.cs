namespace ServiceProxies.Models
{
    /// <summary>
    /// Like ResponseModel, with the body read as a number.
    /// </summary>
    public class ResponseIntModel
    {
        public bool Sukses { get; set; }
        public int Isi { get; set; }
    }
}
