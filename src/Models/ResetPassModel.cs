/*
 * Two password-reset forms: the first asks only for an email, and the second submits the email, a
 * token and the new password twice.
 */
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.Models
{
    public class PengajuanResetPassModel
    {
        [Required(ErrorMessage = "Alamat email tidak boleh kosong")]
        [EmailAddress(ErrorMessage = "Harap masukkan alamat email dengan benar")]
        [Display(Name = "Alamat Email")]
        public string? EmailAddress { get; set; }
    }

    public class ResetPassUserModel
    {
        [Required(ErrorMessage = "Alamat email tidak boleh kosong")]
        [EmailAddress(ErrorMessage = "Harap masukkan alamat email dengan benar")]
        [Display(Name = "Alamat Email")]
        public string? EmailAddress { get; set; }

        /// <summary>
        /// Validation fails when the token is null, empty or whitespace.
        /// </summary>
        [Required(ErrorMessage = "Token harap diisi")]
        public string? Token { get; set; }

        [Required(ErrorMessage = "Password tidak boleh kosong")]
        [DataType(DataType.Password)]
        [RegularExpression(@"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d)(?=.*[^\da-zA-Z]).{8,100}$", ErrorMessage = "Format password tidak sesuai")]
        public string? Password { get; set; }

        [DataType(DataType.Password)]
        [Compare("Password", ErrorMessage = "Password anda tidak sama")]
        public string? Password2 { get; set; }
    }
}
