/*
 * Repository contract for ForumModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.Forum;

namespace ServiceProxies.Contracts.Forum
{
    public interface IForumRepository : IBaseNewRepository<ForumModel>
    {
    }
}
