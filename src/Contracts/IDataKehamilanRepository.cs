/*
 * Extends the base repository for DataKehamilanModel with a dashboard fetch that returns a
 * separate DTO.
 */
using ServiceProxies.Models;


namespace ServiceProxies.Contracts
{
    public interface IDataKehamilanRepository : IBaseRepository<DataKehamilanModel>
    {
        Task<IndexDataKehamilanGetDashboardDTO> TarikDataKehamilanDashboard(string url);
    }
}
