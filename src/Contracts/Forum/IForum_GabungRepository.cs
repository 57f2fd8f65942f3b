/*
 * Repository contract for Forum_GabungModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Contracts.Forum
{
    public interface IForum_GabungRepository : IBaseNewRepository<Forum_GabungModel>
    {
    }
}
