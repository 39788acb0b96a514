/*
 * Orders seven image sizes from Icon (0) to Huge (6), each tagged with a lowercase SearchValue
 * string.
 */
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Types
{
    public enum ImageSize
    {
        [SearchValue("icon")]
        Icon,
        [SearchValue("small")]
        Small,
        [SearchValue("medium")]
        Medium,
        [SearchValue("large")]
        Large,
        [SearchValue("xlarge")]
        XLarge,
        [SearchValue("xxlarge")]
        XXlarge,
        [SearchValue("huge")]
        Huge
    }
}
