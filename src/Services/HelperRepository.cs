/*
 * Presentation helpers that turn English relative-time phrases and weekday names into Indonesian
 * text. They also format numbers as whole rupiah amounts with dots as thousands separators, and
 * format dates as day, month name and year in local time. Text is copied through the browser
 * clipboard API. Only CopyToClipboard uses the injected IJSRuntime; the other methods work without
 * it.
 */
using ServiceProxies.Contracts;
using Microsoft.JSInterop;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace ServiceProxies.Services
{
    public class HelperRepository : IHelperRepository
    {
        private readonly IJSRuntime _jsInterop;
        public HelperRepository(IJSRuntime jsInterop)
        {
            _jsInterop = jsInterop;
        }

        /// <summary>
        /// The replacements run in order and are case-sensitive, so "months" comes before "month"
        /// and the final "ago" catches only leftovers. For example, "3 months ago" becomes "3 bulan
        /// ago" and then "3 bulan yang lalu", while "a day ago" becomes "a day yang lalu". A null
        /// input throws.
        /// </summary>
        public string Replace(string isi)
        {
            isi = isi.Replace("yesterday", "kemarin");
            isi = isi.Replace("days ago", "hari yang lalu");
            isi = isi.Replace("hours ago", "jam yang lalu");
            isi = isi.Replace("an hour ago", "satu jam yang lalu");
            isi = isi.Replace("minutes ago", "menit yang lalu");
            isi = isi.Replace("a minute ago", "satu menit yang lalu");
            isi = isi.Replace("seconds ago", "detik yang lalu");
            isi = isi.Replace("one second ago", "satu detik yang lalu");
            isi = isi.Replace("days from now", "hari lagi");
            isi = isi.Replace("now", "baru saja");
            isi = isi.Replace("one", "satu");
            isi = isi.Replace("months", "bulan");
            isi = isi.Replace("month", "bulan");
            isi = isi.Replace("ago", "yang lalu");
            return isi;
        }

        /// <summary>
        /// The value is formatted as en-US currency with no decimals, the leading "$" is cut off,
        /// and commas become dots. For example, 1234567.4 gives "$1,234,567", then "1.234.567", or
        /// "Rp 1.234.567" when GunakanRP is true.
        /// </summary>
        public string ThousandSeparatorString(double isi, bool GunakanRP = false)
        {
            var awalan = "Rp ";
            var panjangIndex = 1;
            var panjangAkhir = 1;
            // For a negative value, two leading characters are cut instead of one, and the sign is
            // put back as "-" or "-Rp ".
            if (isi < 0)
            {
                awalan = "-Rp ";
                panjangIndex = 2;
                panjangAkhir = 2;
            }
            if (GunakanRP)
            {
                return awalan + isi.ToString("C0", CultureInfo.GetCultureInfo("en-US")).Substring(panjangIndex, isi.ToString("C0", CultureInfo.GetCultureInfo("en-US")).Length - panjangAkhir).Replace(",", ".");
            }
            return (isi < 0 ? "-" : "") + isi.ToString("C0", CultureInfo.GetCultureInfo("en-US")).Substring(panjangIndex, isi.ToString("C0", CultureInfo.GetCultureInfo("en-US")).Length - panjangAkhir).Replace(",", ".");
        }

        public async Task CopyToClipboard(string text)
        {
            // Calls the browser's navigator.clipboard.writeText through JS interop; any failure on
            // the browser side reaches the caller as an exception.
            await _jsInterop.InvokeVoidAsync("navigator.clipboard.writeText", text);
        }
        /// <summary>
        /// Switches on the enum name. Each named DayOfWeek value maps to an Indonesian day, so the
        /// fallback text appears only for a number cast outside Sunday to Saturday.
        /// </summary>
        public string ConvertHari(DayOfWeek hari)
        {
            switch (hari.ToString())
            {
                case "Monday":
                    return "Senin";
                case "Tuesday":
                    return "Selasa";
                case "Wednesday":
                    return "Rabu";
                case "Thursday":
                    return "Kamis";
                case "Friday":
                    return "Jumat";
                case "Saturday":
                    return "Sabtu";
                case "Sunday":
                    return "Minggu";
                default:
                    return "hari tidak ditemukan";
            }
        }
        public string FormatDate(DateTimeOffset? date)
        {
            if (!date.HasValue)
            {
                return string.Empty;
            }

            // The offset is dropped and the remaining clock time is read as UTC, then converted to
            // the machine's local zone. The month name follows the current culture.
            var konfersi = TimeZoneInfo.ConvertTimeFromUtc(date.Value.DateTime, TimeZoneInfo.Local);
            return konfersi.ToString("dd MMMM yyyy");
        }
    }
}
