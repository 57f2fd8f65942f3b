/*
 * Extends the base repository for class registrations with an update that sends a
 * payment-confirmation DTO.
 */
using ServiceProxies.Models;


namespace ServiceProxies.Contracts
{
    public interface IKelasBumilPendaftaranRepository : IBaseRepository<KelasBumilPendaftaran>
    {
        Task<bool> UpdateKonfirmasiPendaftaran(string url, KelasBumilPendaftaranKonfirmasiPembayaranDTO obj);
    }
}
