/*
 * Repository contract for DiaryGinekologiViewModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Contracts.IDiaryGinekologiRepository
{
    public interface IDiaryGinekologiRepository : IBaseNewRepository<DiaryGinekologiViewModel>
    {
    }
}
