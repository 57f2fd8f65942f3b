/*
 * Repository contract for offline consultation orders, registered in the client against
 * OrderOfflineRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IOrderOfflineRepository : IBaseRepository<OrderKonsultasiOfflineModel>
    {
    }
}
