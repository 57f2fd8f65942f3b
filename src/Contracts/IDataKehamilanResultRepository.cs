/*
 * Repository contract for DataKehamilanResultModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IDataKehamilanResultRepository : IBaseRepository<DataKehamilanResultModel>
    {
    }
}
