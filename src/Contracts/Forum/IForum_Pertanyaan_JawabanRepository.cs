/*
 * Repository contract for Forum_Pertanyaan_JawabanModel; it adds nothing to IBaseNewRepository.
 */
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Contracts.Forum
{
    public interface IForum_Pertanyaan_JawabanRepository : IBaseNewRepository<Forum_Pertanyaan_JawabanModel>
    {
    }
}
