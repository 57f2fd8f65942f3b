// Stand-in for the Tewr.Blazor.FileReader package, which no registry here serves.
// Only what ServiceProxies reads of a picked file: its name, size in bytes and MIME type.
namespace Tewr.Blazor.FileReader
{
    public interface IFileInfo
    {
        string Name { get; }

        long Size { get; }

        string Type { get; }
    }
}
