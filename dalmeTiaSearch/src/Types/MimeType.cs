using System;
using System.Collections.Generic;
using System.Linq;

namespace dalmeTia.Search.Types
{
    /// <summary>
    /// File types the search can be restricted to, by extension and by MIME type.
    /// </summary>
    public static class MimeType
    {
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "pdf", "application/pdf" }, { "ps", "application/postscript" }, { "doc", "application/msword" },
            { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" }, { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "ppt", "application/vnd.ms-powerpoint" }, { "pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" },
            { "odt", "application/vnd.oasis.opendocument.text" }, { "ods", "application/vnd.oasis.opendocument.spreadsheet" },
            { "odp", "application/vnd.oasis.opendocument.presentation" }, { "rtf", "application/rtf" },
            { "swf", "application/x-shockwave-flash" }, { "kml", "application/vnd.google-earth.kml+xml" },
            { "kmz", "application/vnd.google-earth.kmz" }, { "txt", "text/plain" }, { "csv", "text/csv" },
            { "htm", "text/html" }, { "html", "text/html" }, { "xml", "text/xml" }, { "svg", "image/svg+xml" }
        };

        /// <summary>
        /// True for a known file extension, with or without a leading dot, or a known MIME type;
        /// the case is ignored. False for null or empty text.
        /// </summary>
        public static bool IsValid(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            return Types.ContainsKey(value.TrimStart('.')) || Types.Values.Contains(value, StringComparer.OrdinalIgnoreCase);
        }
    }
}
