/*
 * Carries image details for a result: a context link, height and width, a byte size, and the
 * thumbnail's link and dimensions.
 */
namespace dalmeTia.Search
{
    public class SearchImage
    {
        public string ContextLink { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int ByteSize { get; set; }
        public string ThumbnailLink { get; set; }
        public int ThumbnailHeight { get; set; }
        public int ThumbnailWidth { get; set; }
    }
}
