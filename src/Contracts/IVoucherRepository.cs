/*
 * Repository contract for VoucherModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface IVoucherRepository : IBaseRepository<VoucherModel>
    {
    }
}
