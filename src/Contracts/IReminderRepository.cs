/*
 * Repository contract for ReminderLogModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models.ReminderDanLog;

namespace ServiceProxies.Contracts
{
    public interface IReminderRepository : IBaseRepository<ReminderLogModel>
    {
    }
}
