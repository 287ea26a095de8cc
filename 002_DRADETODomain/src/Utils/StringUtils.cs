using System.Globalization;

namespace DRADETO.Domain.Utils
{
    /// <summary>
    /// Text helpers the screens use: the fields of a form-encoded query, and an amount typed with
    /// a comma or a point as its decimal separator.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// The fields of a query such as "?a=1&amp;b=2" (the leading '?' optional), each name and
        /// value URL-decoded; a field given twice keeps its last value.
        /// </summary>
        public static Dictionary<string, string> FormDecode(string query)
        {
            var fields = new Dictionary<string, string>();
            foreach (var part in (query ?? string.Empty).TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = part.Split('=', 2);
                var name = Uri.UnescapeDataString(pair[0].Replace('+', ' '));
                fields[name] = pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : string.Empty;
            }
            return fields;
        }

        /// <summary>The amount the text holds ("12,50" or "12.50"); 0 when it holds none.</summary>
        public static double GetDoubleValue(this string text)
        {
            return double.TryParse((text ?? string.Empty).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                ? value
                : 0;
        }
    }
}
