/*
 * Repository contract for ArtikelCounterModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IArtikelCounterRepository : IBaseRepository<ArtikelCounterModel>
    {
    }
}
