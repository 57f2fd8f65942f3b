/*
 * Declares the account operations: login, registration, email confirmation and its check, and
 * password reset request and completion, each returning a ResponseModel. It also declares two URL
 * helpers returning int or string responses, and logout.
 */
using ServiceProxies.Models;


namespace ServiceProxies.Contracts
{
    public interface IAuthenticationRepository
    {
        Task<ResponseModel> Login(LoginModel user);
        Task<ResponseModel> Register(RegisterModel user);
        Task<ResponseModel> ConfirmEmail(string id, string token);
        Task<ResponseModel> CekConfirmEmail(string id, string email);
        Task<ResponseModel> PengajuanResetPassword(string email);
        Task<ResponseModel> ResetPassword(ResetPassUserModel user);

        Task<ResponseModel> FalsePertamaKali();
        Task<ResponseIntModel> KembaliOkDanIntEndPoint(string url);
        Task<ResponseModel> KembaliOkDanStringEndPoint(string url);

        Task Logout();
    }
}
