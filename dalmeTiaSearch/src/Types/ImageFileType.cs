/*
 * Lists five image file extensions as SearchValue strings; Bmp is 0 and Svg is 4.
 */
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Types
{
    public enum ImageFileType
    {
        [SearchValue("bmp")]
        Bmp,
        [SearchValue("gif")]
        Gif,
        [SearchValue("png")]
        Png,
        [SearchValue("jpg")]
        Jpg,
        [SearchValue("svg")]
        Svg
    }
}
