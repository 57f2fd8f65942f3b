/*
 * Repository contract for CarouselKehamilanModel; it adds no members to IBaseRepository.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts
{
    public interface ICarouselKehamilanRepository : IBaseRepository<CarouselKehamilanModel>
    {
    }
}
