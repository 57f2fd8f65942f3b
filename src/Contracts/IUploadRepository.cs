/*
 * Declares file upload: posting a ready multipart body, or validating and uploading a picked file.
 */
using Microsoft.AspNetCore.Components.Forms;
using System.Net.Http;
using System.Threading.Tasks;
using Tewr.Blazor.FileReader;

namespace ServiceProxies.Contracts
{
    public interface IUploadRepository
    {
        Task<string> UploadFile(string url, MultipartFormDataContent konten);
        /// <summary>
        /// The two overloads accept a file from the Tewr file reader or a Blazor IBrowserFile.
        /// </summary>
        Task<isiUploadSukses> AmbilFileLangsungUpload(IFileReference file, string idFile, string EndPoint);
        Task<isiUploadSukses> AmbilFileLangsungUpload(IBrowserFile file, string idFile, string EndPoint);
    }
}
