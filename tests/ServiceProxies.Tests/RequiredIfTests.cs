using ServiceProxies.Models;
using Xunit;

namespace ServiceProxies.Tests
{
    public class RequiredIfTests
    {
        [Fact]
        public void RequiredIf_asks_for_a_birth_field_only_while_IsLahir_is_true()
        {
            var helper = new ClassHelperBaseModel();

            Assert.Equal("Metode Persalinan harap diisi", helper.ValidateModel(new DataKehamilanResultCreateDTO { IsLahir = true }));
            Assert.Null(helper.ValidateModel(new DataKehamilanResultCreateDTO
            {
                IsLahir = false,
                IsDikuretString = "true",
                TanggalKeguguran = new DateTime(2026, 3, 1)
            }));
        }
    }
}
