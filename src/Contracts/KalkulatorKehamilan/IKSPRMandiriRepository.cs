/*
 * Repository contract for KSPRMandiriModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts.KalkulatorKehamilan
{
    public interface IKSPRMandiriRepository : IBaseRepository<KSPRMandiriModel>
    {
    }
}
