/*
 * Repository contract for DiaryGinekologi_RiwayatGinekologiModel; it adds no members to
 * IBaseNewRepository.
 */
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Contracts.IDiaryGinekologiRepository
{
    public interface IRiwayatGinekologiRepository : IBaseNewRepository<DiaryGinekologi_RiwayatGinekologiModel>
    {
    }
}
