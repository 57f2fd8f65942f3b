/*
 * Repository contract for ListPopUp records; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IListPopup : IBaseRepository<ListPopUp>
    {
    }
}
