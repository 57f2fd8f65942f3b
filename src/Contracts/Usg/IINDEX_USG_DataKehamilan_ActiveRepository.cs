/*
 * Repository contract for INDEX_USG_DataKehamilan_ActiveView; it adds nothing to
 * IBaseNewRepository.
 */
using ServiceProxies.Models.Usg;

namespace ServiceProxies.Contracts.Usg
{
    public interface IINDEX_USG_DataKehamilan_ActiveRepository : IBaseNewRepository<INDEX_USG_DataKehamilan_ActiveView>
    {
    }
}
