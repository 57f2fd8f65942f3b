/*
 * Repository contract for DiaryGinekologi_ProgramhamilModel; it adds no members to
 * IBaseNewRepository.
 */
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Contracts.IDiaryGinekologiRepository
{
    public interface IProgramHamilRepository : IBaseNewRepository<DiaryGinekologi_ProgramhamilModel>
    {
    }
}
