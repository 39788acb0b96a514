/*
 * Pairs a DataFormat for results with a search template string.
 */
using dalmeTia.Search.Types;

namespace dalmeTia.Search
{
    public class SearchUrl
    {
        public DataFormat SearchResultFormat { get; set; }
        public string SearchTemplate { get; set; }
    }
}
