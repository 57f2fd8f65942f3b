/*
 * Repository contract for KelasBumil records; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IKelasBumilRepository : IBaseRepository<KelasBumil>
    {
    }
}
