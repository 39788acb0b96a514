/*
 * Names ten dominant colors, each tagged with a lowercase SearchValue string equal to its member
 * name.
 */
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Types
{
    /// <summary>
    /// Members carry no explicit numbers, so Yellow is 0 and Brown is 9; reordering changes the
    /// stored integers.
    /// </summary>
    public enum DominantColor
    {
        [SearchValue("yellow")]
        Yellow,
        [SearchValue("green")]
        Green,
        [SearchValue("teal")]
        Teal,
        [SearchValue("blue")]
        Blue,
        [SearchValue("purple")]
        Purple,
        [SearchValue("pink")]
        Pink,
        [SearchValue("white")]
        White,
        [SearchValue("gray")]
        Gray,
        [SearchValue("black")]
        Black,
        [SearchValue("brown")]
        Brown
    }
}
