namespace ServiceProxies.Models
{
    /// <summary>
    /// Result of a WithCallback call: the outcome, the status code reported, and the body text.
    /// </summary>
    public class ResponseCodeCallBackModel
    {
        public bool isSuccess { get; set; }
        public int StatusCode { get; set; }
        public string? Isi { get; set; }
    }
}
