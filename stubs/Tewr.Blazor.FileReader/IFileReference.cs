// Stand-in for the Tewr.Blazor.FileReader package, which no registry here serves.
// Only what ServiceProxies calls: a file picked in the browser, read whole into memory.
namespace Tewr.Blazor.FileReader
{
    public interface IFileReference
    {
        Task<IFileInfo> ReadFileInfoAsync();

        Task<MemoryStream> CreateMemoryStreamAsync(int bufferSize);
    }
}
