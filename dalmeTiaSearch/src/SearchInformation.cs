/*
 * Holds the search time and the result count; TotalResults is unsigned, so it cannot be negative.
 */
namespace dalmeTia.Search
{
    public class SearchInformation
    {
        public double SearchTime { get; set; }
        public uint TotalResults { get; set; }
    }
}
