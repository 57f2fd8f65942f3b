using ServiceProxies.Models;
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.DataAnnotation
{
    /// <summary>
    /// Cross-field check on DataKehamilanPostDTO: both HPHT and HPL must be set, HPL must fall 240
    /// to 300 days after HPHT, and HPL must not be in the past.
    /// </summary>
    public class DataKehamilanCreateTaksiranPersalinanAttribute : ValidationAttribute
    {
        public DataKehamilanCreateTaksiranPersalinanAttribute()
        {

        }

        protected override ValidationResult IsValid(object? value, ValidationContext validationContext)
        {
            // The cast ties this attribute to properties of DataKehamilanPostDTO; on any other
            // class it throws InvalidCastException.
            DataKehamilanPostDTO dataKehamilanModel = (DataKehamilanPostDTO)validationContext.ObjectInstance;

            if (dataKehamilanModel.HPHT == null)
            {
                return new ValidationResult("Tanggal HPHT Harus ada", new[] { validationContext.MemberName });
            }

            if (dataKehamilanModel.HPL == null)
            {
                return new ValidationResult("Tanggal HPHT Harus ada", new[] { validationContext.MemberName });
            }

            // The order of the checks matters: the null checks come before any use of .Value, and
            // a negative span is rejected here before the range checks.
            if ((dataKehamilanModel.HPL < dataKehamilanModel.HPHT))
            {
                return new ValidationResult("Taksiran Kehamilan Tidak Boleh Dibawah Tanggal HPHT", new[] { validationContext.MemberName });
            }

            // Example: HPL 280 days after HPHT gives lama 280 and passes. 239 days fails as too
            // early, and 301 days fails as too late. Both 240 and 300 are allowed.
            TimeSpan? hasil = dataKehamilanModel.HPL.Value - dataKehamilanModel.HPHT.Value;
            double lama = hasil.Value.TotalDays;

            if (lama < 240)
            {
                return new ValidationResult("Taksiran Kehamilan Terlalu Cepat", new[] { validationContext.MemberName });
            }


            if (lama > 300)
            {
                return new ValidationResult("Taksiran Kehamilan Terlalu Lama", new[] { validationContext.MemberName });
            }

            // Compared with local time, so an estimated date that has already passed is rejected
            // even when the span is valid.
            if (dataKehamilanModel.HPL.Value < DateTime.Now)
            {
                return new ValidationResult("usia kandungan terlalu lama", new[] { validationContext.MemberName });
            }

            return ValidationResult.Success;
        }
    }
}
