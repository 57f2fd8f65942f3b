/*
 * Repository contract for NakesPadaFaskesView records; it adds nothing to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface INakesPadaFaskesRepository : IBaseRepository<NakesPadaFaskesView>
    {
    }
}
