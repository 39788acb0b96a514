/*
 * Tags Exclude (0) with SearchValue e and Include (1) with i.
 */
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Types
{
    public enum IncludeExclude
    {
        [SearchValue("e")]
        Exclude,
        [SearchValue("i")]
        Include
    }
}
