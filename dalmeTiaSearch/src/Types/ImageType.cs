/*
 * Five image categories, each paired with a lowercase SearchValue; ClipArt is 0, Photo is 4.
 */
using dalmeTia.Search.Descriptors;

namespace dalmeTia.Search.Types
{
    public enum ImageType
    {
        [SearchValue("clipart")]
        ClipArt,
        [SearchValue("face")]
        Face,
        [SearchValue("lineart")]
        LineArt,
        [SearchValue("news")]
        News,
        [SearchValue("photo")]
        Photo
    }
}
