/*
 * Maps three image color modes to SearchValue strings and Description labels.
 */
using dalmeTia.Search.Descriptors;
using System.ComponentModel;

namespace dalmeTia.Search.Types
{
    public enum ImageColor
    {
        [SearchValue("mono")]
        [Description("Black and White")]
        BlackAndWhite,
        /// <summary>
        /// The order of the two attributes differs between members, but that has no effect on the
        /// values each member carries.
        /// </summary>
        [Description("Grayscale")]
        [SearchValue("gray")]
        GrayScale,
        [Description("Color")]
        [SearchValue("color")]
        Color
    }
}
