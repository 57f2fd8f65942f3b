using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.DataAnnotation
{
    /// <summary>
    /// Takes "OtherProperty,value". While the other property reads as that value, ignoring case, a
    /// null or empty value fails; otherwise the value passes.
    /// </summary>
    public sealed class RequiredIfAttribute : ValidationAttribute
    {
        private readonly string _propertyLain;
        private readonly string _nilaiPropertyLain;

        public RequiredIfAttribute(string kondisi)
        {
            var bagian = kondisi.Split(',');
            _propertyLain = bagian[0].Trim();
            _nilaiPropertyLain = bagian[1].Trim();
        }

        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var nilaiLain = validationContext.ObjectType.GetProperty(_propertyLain)?.GetValue(validationContext.ObjectInstance);

            if (string.Equals(nilaiLain?.ToString(), _nilaiPropertyLain, StringComparison.OrdinalIgnoreCase)
                && string.IsNullOrEmpty(value?.ToString()))
            {
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
            }

            return ValidationResult.Success;
        }
    }
}
