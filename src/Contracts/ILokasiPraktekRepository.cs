/*
 * Extends the base repository for LokasiPraktek with a synchronous builder of dated schedule
 * entries.
 */
using ServiceProxies.Models;
namespace ServiceProxies.Contracts
{
    public interface ILokasiPraktekRepository : IBaseRepository<LokasiPraktek>
    {
        IList<JadwalPraktekTanggalDinamisModel> BuatJadwalDinamis(LokasiPraktek entity);
    }
}
