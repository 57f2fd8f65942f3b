/*
 * Repository contract for Forum_PertanyaanModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Contracts.Forum
{
    public interface IForum_PertanyaanRepository : IBaseNewRepository<Forum_PertanyaanModel>
    {
    }
}
