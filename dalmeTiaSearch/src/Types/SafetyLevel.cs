/*
 * Three safety levels, Off (0) through High (2), each with a lowercase SearchValue.
 */
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Types
{
    public enum SafetyLevel
    {
        [SearchValue("off")]
        Off,
        [SearchValue("medium")]
        Medium,
        [SearchValue("high")]
        High
    }
}
