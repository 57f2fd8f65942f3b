/*
 * Repository contract for Media_PlatformModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.Media;

namespace ServiceProxies.Contracts.Media
{
    public interface IMedia_PlatformRepository : IBaseNewRepository<Media_PlatformModel>
    {
    }
}
