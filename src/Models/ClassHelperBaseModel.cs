/*
 * Runs data-annotation validation over any object and reduces the outcome to one message string,
 * or null when there is nothing to report.
 */
using System.ComponentModel.DataAnnotations;

namespace ServiceProxies.Models
{
    public class ClassHelperBaseModel
    {
        public string ValidateModel(object obj)
        {
            var validationResults = new List<ValidationResult>();
            var ctx = new ValidationContext(obj, null, null);
            // Passing true checks every attribute on every property, not only Required. On failure
            // the list has at least one entry, so First is safe, and only the first message is
            // returned.
            if (!Validator.TryValidateObject(obj, ctx, validationResults,
               true))
            {
                return validationResults.First().ErrorMessage;
            }
            return null;
        }
    }
}
