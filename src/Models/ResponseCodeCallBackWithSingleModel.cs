namespace ServiceProxies.Models
{
    /// <summary>
    /// Same as ResponseCodeCallBackModel, with the body read as one object.
    /// </summary>
    public class ResponseCodeCallBackWithSingleModel<T>
    {
        public bool isSuccess { get; set; }
        public int StatusCode { get; set; }
        public T? Isi { get; set; }
    }
}
