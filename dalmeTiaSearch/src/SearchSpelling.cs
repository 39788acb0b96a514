/*
 * Holds a corrected query in both plain and HTML form.
 */
namespace dalmeTia.Search
{
    public class SearchSpelling
    {
        public string CorrectedQuery { get; set; }
        public string HtmlCorrectedQuery { get; set; }
    }
}
