// Stand-in for the Tewr.Blazor.FileReader package, which no registry here serves.
// Only what ServiceProxies calls: UploadRepository takes the service in its constructor.
namespace Tewr.Blazor.FileReader
{
    public interface IFileReaderService
    {
    }
}
