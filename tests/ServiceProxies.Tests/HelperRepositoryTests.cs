using ServiceProxies.Services;
using Xunit;

namespace ServiceProxies.Tests
{
    public class HelperRepositoryTests
    {
        private readonly JSRuntimeLokal _js = new JSRuntimeLokal();
        private readonly HelperRepository _helper;

        public HelperRepositoryTests()
        {
            _helper = new HelperRepository(_js);
        }

        [Fact]
        public void ThousandSeparatorString_writes_dots_and_keeps_every_digit_of_a_negative_amount()
        {
            Assert.Equal("1.234.567", _helper.ThousandSeparatorString(1234567));
            Assert.Equal("Rp 1.500", _helper.ThousandSeparatorString(1500, true));
            Assert.Equal("-Rp 1.500", _helper.ThousandSeparatorString(-1500, true));
        }
    }
}
