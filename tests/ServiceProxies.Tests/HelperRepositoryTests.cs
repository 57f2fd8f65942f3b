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
        public void ThousandSeparatorString_writes_dots_and_keeps_the_sign_and_every_digit_of_a_negative_amount()
        {
            Assert.Equal("1.234.567", _helper.ThousandSeparatorString(1234567));
            Assert.Equal("Rp 1.500", _helper.ThousandSeparatorString(1500, true));
            Assert.Equal("-Rp 1.500", _helper.ThousandSeparatorString(-1500, true));
            Assert.Equal("-1.500", _helper.ThousandSeparatorString(-1500));
        }

        [Fact]
        public void Day_names_are_Indonesian_and_an_unknown_day_is_reported()
        {
            var hari = Enum.GetValues<DayOfWeek>().Select(_helper.ConvertHari);

            Assert.Equal(new[] { "Minggu", "Senin", "Selasa", "Rabu", "Kamis", "Jumat", "Sabtu" }, hari);
            Assert.Equal("hari tidak ditemukan", _helper.ConvertHari((DayOfWeek)7));
        }

        [Fact]
        public void FormatDate_of_no_date_is_empty_and_Replace_turns_relative_time_into_Indonesian()
        {
            Assert.Equal(string.Empty, _helper.FormatDate(null));
            Assert.Equal("kemarin", _helper.Replace("yesterday"));
            Assert.Equal("satu jam yang lalu", _helper.Replace("an hour ago"));
            Assert.Equal("5 menit yang lalu", _helper.Replace("5 minutes ago"));
            Assert.Equal("2 bulan yang lalu", _helper.Replace("2 months ago"));
            Assert.Equal("3 hari lagi", _helper.Replace("3 days from now"));
        }

        [Fact]
        public async Task CopyToClipboard_hands_the_text_to_the_browser_clipboard()
        {
            await _helper.CopyToClipboard("KODE123");

            var panggilan = Assert.Single(_js.Panggilan);
            Assert.Equal("navigator.clipboard.writeText", panggilan.Identifier);
            Assert.Equal(new object?[] { "KODE123" }, panggilan.Args);
        }
    }
}
