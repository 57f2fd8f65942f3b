/*
 * Repository contract for ExtendDokterModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IExtendDokterRepository : IBaseRepository<ExtendDokterModel>
    {
    }
}
