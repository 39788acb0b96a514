/*
 * Holds a single identifier string, with no other data or behavior.
 */
namespace dalmeTia.Search
{
    public class SearchKind
    {
        public string UniqueId { get; set; }
    }
}
