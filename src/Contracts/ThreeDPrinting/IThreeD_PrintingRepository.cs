/*
 * Repository contract for ThreeD_PrintingModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.ThreeDPrinting;

namespace ServiceProxies.Contracts.ThreeDPrinting
{
    public interface IThreeD_PrintingRepository : IBaseNewRepository<ThreeD_PrintingModel>
    {
    }
}
