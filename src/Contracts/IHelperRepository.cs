/*
 * Declares formatting and UI helpers: thousand separators with an optional RP prefix, day names,
 * dates and clipboard copying.
 */
namespace ServiceProxies.Contracts
{
    public interface IHelperRepository
    {
        string ThousandSeparatorString(double isi, bool GunakanRP = false);
        Task CopyToClipboard(string text);
        string ConvertHari(DayOfWeek hari);
        string FormatDate(DateTimeOffset? date);
    }
}
