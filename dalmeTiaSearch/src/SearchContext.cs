/*
 * Pairs a title with a sequence of facets, each a label and an anchor.
 */
using System.Collections.Generic;

namespace dalmeTia.Search
{
    public class SearchContext
    {
        public string Title { get; set; }
        public IEnumerable<SearchContextFacet> Facets { get; set; }
    }
}
