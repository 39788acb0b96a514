/*
 * Width, height and URL of one image, used twice by PageMap.
 */
namespace dalmeTia.Search
{
    public class PageMapImage
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public string ImageUrl { get; set; }
    }
}
