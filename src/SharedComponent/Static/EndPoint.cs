namespace SharedComponent.Static
{
    /// <summary>
    /// Paths of the backend API, relative to the HttpClient's BaseAddress. A path that callers
    /// extend with more segments ends with a slash.
    /// </summary>
    public static class EndPoint
    {
        public const string LoginEndPoint = "api/Account/Login";
        public const string RegisterEndPoint = "api/Account/Register";
        public const string ConfirmEmailEndPoint = "api/Account/ConfirmEmail/";
        public const string CekStatusConfirmEmailEndPoint = "api/Account/CekStatusConfirmEmail/";
        public const string PengajuanResetPasswordEndPoint = "api/Account/PengajuanResetPassword/";
        public const string ResetPasswordEndPoint = "api/Account/ResetPassword";
        public const string FalsePertamaKaliEndPoint = "api/Account/FalsePertamaKali";
        public const string OrderPendingEndPoint = "api/OrderKonsultasiOffline/Pending";

        /// <summary>
        /// MIME types a browser file may have to be uploaded: the images .jpg, .jpeg, .png and
        /// .bmp.
        /// </summary>
        public static readonly string[] extYgDiijinkan = new string[] { "image/jpeg", "image/png", "image/bmp" };
    }
}
