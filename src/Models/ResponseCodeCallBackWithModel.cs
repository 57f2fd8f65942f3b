namespace ServiceProxies.Models
{
    /// <summary>
    /// Same as ResponseCodeCallBackModel, with the body read as a list.
    /// </summary>
    public class ResponseCodeCallBackWithModel<T>
    {
        public bool isSuccess { get; set; }
        public int StatusCode { get; set; }
        public IList<T>? Isi { get; set; }
    }
}
