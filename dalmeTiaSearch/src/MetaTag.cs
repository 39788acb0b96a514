/*
 * Holds one key and value pair; PageMap exposes a sequence of these.
 */
namespace dalmeTia.Search
{
    public class MetaTag
    {
        public string Key;
        public string Value;
    }
}
