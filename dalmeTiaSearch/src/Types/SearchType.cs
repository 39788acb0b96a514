/*
 * Two search kinds with SearchValue strings and Description labels; WebPages is 0 and the default.
 */
using dalmeTia.Search.Descriptors;
using System.ComponentModel;

namespace dalmeTia.Search.Types
{
    public enum SearchType
    {
        [SearchValue("")]
        [Description("Web Pages")]
        WebPages,
        [SearchValue("image")]
        [Description("Images")]
        Images
    }
}
