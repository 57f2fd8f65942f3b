using ServiceProxies.DataAnnotation;
using System.ComponentModel.DataAnnotations;
using Xunit;

namespace ServiceProxies.Tests
{
    public class FormRuleTests
    {
        private static string? Periksa(ValidationAttribute atribut, object? nilai) =>
            atribut.GetValidationResult(nilai, new ValidationContext(new object()) { MemberName = "Isian" })?.ErrorMessage;

        [Fact]
        public void Contains_accepts_listed_numbers_and_strings_and_names_the_list_otherwise()
        {
            Assert.Null(Periksa(new ContainsAttribute(new[] { 1, 2 }), 2));
            Assert.Null(Periksa(new ContainsAttribute(new[] { 0.5, 1.5 }), 1.5));
            Assert.Null(Periksa(new ContainsAttribute(new[] { "normal", "cesar" }), "cesar"));
            Assert.Null(Periksa(new ContainsAttribute(new[] { 1, 2 }), null));
            Assert.Equal("Harap input seperti contoh : '1', '2'.", Periksa(new ContainsAttribute(new[] { 1, 2 }), 3));
        }
    }
}
