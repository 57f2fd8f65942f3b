namespace SharedComponent.ModalGeneral.WarningKelengkapanData
{
    /// <summary>
    /// The permission a scan grants: which nakes may transfer data to which patient, and whether
    /// it is granted.
    /// </summary>
    public class CekIjinScannerTransferDataNakesModel
    {
        public string? Id { get; set; }
        public string? NakesId { get; set; }
        public string? PasienId { get; set; }
        public bool IsDiijinkan { get; set; }
    }
}
