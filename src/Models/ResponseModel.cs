namespace ServiceProxies.Models
{
    /// <summary>
    /// Result of an account call: Sukses follows the status code, Isi carries the response body.
    /// </summary>
    public class ResponseModel
    {
        public bool Sukses { get; set; }
        public string? Isi { get; set; }
    }
}
