/*
 * Registration form checked by data annotations: email format, password strength and confirmation,
 * full name, occupation, education and agreement to terms.
 */
using System.ComponentModel.DataAnnotations;
using static System.Net.Mime.MediaTypeNames;

namespace ServiceProxies.Models
{
    public class RegisterModel
    {
        [Required(ErrorMessage = "Alamat email tidak boleh kosong")]
        [EmailAddress(ErrorMessage = "Harap masukkan alamat email dengan benar")]
        [Display(Name = "Alamat Email")]
        public string? EmailAddress { get; set; }

        [Required(ErrorMessage = "Password tidak boleh kosong")]
        [DataType(DataType.Password)]
        [RegularExpression(@"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d)(?=.*[^\da-zA-Z]).{8,100}$", ErrorMessage = "Format password tidak sesuai")]
        public string Password { get; set; }

        [DataType(DataType.Password)]
        [Compare("Password", ErrorMessage = "Password tidak sama")]
        public string? Password2 { get; set; }

        [Required]
        public string NamaLengkap { get; set; }

        /// <summary>
        /// Setuju starts as true and is the fixed value for the check below, so SetujuSyarat passes
        /// only when it is true.
        /// </summary>
        public bool Setuju { get; set; } = true;

        [Compare("Setuju", ErrorMessage = "Harap menyetujui syarat & ketentuan")]
        public bool SetujuSyarat { get; set; }

        [Required(ErrorMessage = "Pekerjaan harap diisi")]
        public string Pekerjaan { get; set; }

        [Required(ErrorMessage = "Pendidikan terakhir harap diisi")]
        [StringLength(20, MinimumLength = 2, ErrorMessage = "Pendidikan terakhir harap diisi")]
        public string PendidikanTerakhir { get; set; }

    }
}
