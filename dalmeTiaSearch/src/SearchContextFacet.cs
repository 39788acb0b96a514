/*
 * One facet entry of a SearchContext, carrying a label and an anchor.
 */
namespace dalmeTia.Search
{
    public class SearchContextFacet
    {
        public string Label { get; set; }
        public string Anchor { get; set; }
    }
}
