using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.DataAnnotation
{
    /// <summary>
    /// Validation attribute that accepts only date-time values earlier than the current time in
    /// UTC+7.
    /// </summary>
    public sealed class TanggalSekarangAttribute : ValidationAttribute
    {
        public TanggalSekarangAttribute()
        {
        }

        public override bool IsValid(object? value)
        {
            // The value is compared with UTC now plus 7 hours. With UTC 10:00, a value of 16:59
            // passes and 17:00 fails.
            if (((DateTime)value) >= DateTime.UtcNow.AddHours(7))
            {
                return false;
            }

            return true;
        }
    }
}
