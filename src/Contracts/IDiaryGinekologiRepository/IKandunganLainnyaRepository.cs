/*
 * Repository contract for DiaryGinekologi_KandunganLainnyaModel; it adds no members to
 * IBaseNewRepository.
 */
using ServiceProxies.Models.DiaryGinekologi;

namespace ServiceProxies.Contracts.IDiaryGinekologiRepository
{
    public interface IKandunganLainnyaRepository : IBaseNewRepository<DiaryGinekologi_KandunganLainnyaModel>
    {
    }
}
