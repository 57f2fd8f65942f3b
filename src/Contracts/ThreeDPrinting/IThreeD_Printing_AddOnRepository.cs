/*
 * Repository contract for ThreeD_Printing_AddOnModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.ThreeDPrinting;

namespace ServiceProxies.Contracts.ThreeDPrinting
{
    public interface IThreeD_Printing_AddOnRepository : IBaseNewRepository<ThreeD_Printing_AddOnModel>
    {
    }
}
