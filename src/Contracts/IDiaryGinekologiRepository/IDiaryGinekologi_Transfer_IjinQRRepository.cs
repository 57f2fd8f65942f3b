/*
 * Repository contract for IjinQRModel records; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts.IDiaryGinekologiRepository
{
    public interface IDiaryGinekologi_Transfer_IjinQRRepository : IBaseNewRepository<IjinQRModel>
    {
    }
}
