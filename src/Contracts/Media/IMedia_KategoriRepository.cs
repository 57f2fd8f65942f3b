/*
 * Repository contract for Media_KategoriModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.Media;

namespace ServiceProxies.Contracts.Media
{
    public interface IMedia_KategoriRepository : IBaseNewRepository<Media_KategoriModel>
    {
    }
}
