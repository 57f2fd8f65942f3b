/*
 * Result of a file upload: success flag, generated file name and server response.
 */
namespace ServiceProxies.Contracts
{
    public class isiUploadSukses
    {
        public bool isSukses { get; set; }
        public string? namaFileBaru { get; set; }
        public string? namaFileLengkap { get; set; }
    }
}
