/*
 * Extends the base repository for diary entries with a QR-permission data transfer, a fetch of the
 * active diary data and a scanner-permission check.
 */
using ServiceProxies.Models;
using SharedComponent.ModalGeneral.WarningKelengkapanData;

namespace ServiceProxies.Contracts;

public interface IDiaryhamilkuRepository : IBaseRepository<IndexDiaryHamilkuModel>
{
    Task<ResponseCodeCallBackModel> TransferDataNakesKePasien(string url, IjinQRModel entity);
    Task<IList<IndexDiaryHamilkuModel>> TarikDiaryHamilkuBerdasarkanDataAktif(string url);

    Task<CekIjinScannerTransferDataNakesModel> TarikIjinScannerTransferDataNakes(string url);

    /// <summary>
    /// Every detail fetch below needs both the pregnancy record id and its owner's user id.
    /// </summary>
    Task<DiaryHamilkuDataKehamilanModel> TarikDiaryHamilkuDataKehamilan(string url, string dataKehamilanId, string dataKehamilanUserId);
    /// <summary>
    /// The skoring, skrining and ANC fetches each also take the id of the single record to load.
    /// </summary>
    Task<DiaryHamilkuSkoringPujiRohyati> TarikDiarySkoring(string url, string dataKehamilanId, string dataKehamilanUserId, string skoringId);
    Task<DiaryHamilkuSkriningPreeklamsia> TarikDiarySkrining(string url, string dataKehamilanId, string dataKehamilanUserId, string skriningId);
    Task<DiaryHamilkuANC> TarikDiaryANC(string url, string dataKehamilanId, string dataKehamilanUserId, string ancId);
}
