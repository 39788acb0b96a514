/*
 * Week, Month and Year, tagged with one-letter SearchValue codes w, m and y and a Description
 * label each.
 */
using dalmeTia.Search.Descriptors;
using System.ComponentModel;

namespace dalmeTia.Search.Types
{
    public enum TimeUnit
    {
        [SearchValue("w")]
        [Description("Week")]
        Week,
        [SearchValue("m")]
        [Description("Month")]
        Month,
        [Description("Year")]
        [SearchValue("y")]
        Year
    }
}
