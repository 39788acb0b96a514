/*
 * Groups a main image, a thumbnail and meta tags; each is set separately and stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace dalmeTia.Search
{
    public class PageMap
    {
        public PageMapImage Image { get; set; }
        public PageMapImage Thumbnail { get; set; }
        public IEnumerable<MetaTag> MetaTags { get; set; }
    }
}
