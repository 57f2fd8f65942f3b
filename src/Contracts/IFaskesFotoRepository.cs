/*
 * Repository contract for FaskesFotoModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IFaskesFotoRepository : IBaseRepository<FaskesFotoModel>
    {
    }
}
