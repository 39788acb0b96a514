/*
 * Off (0) and On (1) carry SearchValue strings 0 and 1, matching their integer values.
 */
using dalmeTia.Search.Descriptors;
using System.ComponentModel;

namespace dalmeTia.Search.Types
{
    public enum SwitchState
    {
        [SearchValue("0")]
        [Description("Off")]
        Off,

        [Description("On")]
        [SearchValue("1")]
        On
    }
}
