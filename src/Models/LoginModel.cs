/*
 * Sign-in form input; validation rejects a missing or malformed email and a missing password, with
 * Indonesian messages.
 */
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.Models
{
    public class LoginModel
    {
        [Required(ErrorMessage = "Alamat email tidak boleh kosong")]
        [EmailAddress(ErrorMessage = "Harap masukkan alamat email dengan benar")]
        [Display(Name = "Alamat Email")]
        public string? EmailAddress { get; set; }

        [Required(ErrorMessage = "Password tidak boleh kosong")]
        [DataType(DataType.Password)]
        public string? Password { get; set; }
    }
}
