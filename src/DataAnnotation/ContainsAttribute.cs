/*
 * Validation attribute that accepts a value only when its invariant-culture string form is one of
 * a fixed set of allowed strings.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace ServiceProxies.DataAnnotation
{
	public sealed class ContainsAttribute : ValidationAttribute
	{
		/// <summary>
		/// All three constructors reduce the allowed values to strings, so an int value 3 matches a
		/// string list containing "3".
		/// </summary>
		private readonly IEnumerable<string> _values;

		public ContainsAttribute(string[] values) => _values = values;

		public ContainsAttribute(int[] values) => _values = values.Select(x => x.ToString());

		/// <summary>
		/// Doubles use the invariant culture, so 1.5 is stored as "1.5" and matches a submitted 1.5
		/// whatever the current culture is.
		/// </summary>
		public ContainsAttribute(double[] values) => _values =
			values.Select(x => x.ToString(CultureInfo.InvariantCulture));

		protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
		{

            // A null value always passes; requiring a value is left to other attributes.
            if (value == null)
            {
				return ValidationResult.Success;
			}

			if (_values != null && !_values.Contains(Convert.ToString(value, CultureInfo.InvariantCulture)))
			{
				// For allowed values {1, 2} the message reads "Harap input seperti contoh : '1',
				// '2'."; the text has no {0}, so the display name does not appear in it.
				string contents = string.Join(", ", _values.Select(x => "'" + x + "'"));

				string pesanError = $"Harap input seperti contoh : {contents}.";
				return new ValidationResult(
					string.Format(pesanError, validationContext.DisplayName),
					new[] { validationContext.MemberName });
			}
			else
			{
				return ValidationResult.Success;
			}
		}
	}
}
