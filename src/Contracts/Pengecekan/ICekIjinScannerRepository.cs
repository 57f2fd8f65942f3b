/*
 * Repository contract for scanner permission records; it adds nothing to IBaseNewRepository.
 */
using SharedComponent.ModalGeneral.WarningKelengkapanData;

namespace ServiceProxies.Contracts.Pengecekan
{
    public interface ICekIjinScannerRepository : IBaseNewRepository<CekIjinScannerTransferDataNakesModel>
    {
    }
}
