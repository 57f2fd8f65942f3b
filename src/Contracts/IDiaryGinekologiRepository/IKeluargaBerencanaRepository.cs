/*
 * Repository contract for DiaryGinekologi_KeluargaBerencanaModel; it adds no members to
 * IBaseNewRepository.
 */
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Contracts.IDiaryGinekologiRepository
{
    public interface IKeluargaBerencanaRepository : IBaseNewRepository<DiaryGinekologi_KeluargaBerencanaModel>
    {
    }
}
