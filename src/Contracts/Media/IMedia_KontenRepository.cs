/*
 * Repository contract for Media_KontenModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.Media;

namespace ServiceProxies.Contracts.Media
{
    public interface IMedia_KontenRepository : IBaseNewRepository<Media_KontenModel>
    {
    }
}
