using dalmeTia.Search.Descriptors;
using dalmeTia.Search.Helpers;

namespace dalmeTia.Search.SearchEngines
{
    /// <summary>
    /// Represents the ID of a custom search engine if no <i>URL</i> should be defined.
    /// </summary>
    public class SearchEngineIdBased : SearchEngine
    {
        /// <summary>
        /// Initializes a <see cref="SearchEngineIdBased" /> object instance.
        /// </summary>
        /// <param name="searchEngineId">The custom search engine ID.</param>
        public SearchEngineIdBased(string searchEngineId)
        {
            // Not validated; a null ID breaks ToString-based hashing and equality.
            SearchEngineId = searchEngineId;
        }

        /// <summary>
        /// Gets the custom search engine ID.
        /// </summary>
        [SearchKey("cx")]
        public string SearchEngineId { get; private set; }
        
        /// <summary>
        /// Returns the search arguments used within the query of the Google Custom Search API.
        /// </summary>
        public override string GetSearchArguments()
        {
            // Resolves the SearchKey attribute of SearchEngineId, giving "cx".
            var key = SearchEngineId.GetSearchKeyAttribute<SearchEngineIdBased>(()=>NameOf<SearchEngineIdBased>.Member(x=>x.SearchEngineId));
            // For ID abc this produces "cx=abc"; the ID is inserted without URL encoding.
            return SearchArgument.GetSearchArgument(key, SearchEngineId);
        }

        /// <summary>
        /// Returns the string representation of the search engine id.
        /// </summary>
        /// <returns>The string representation of the search engine id.</returns>
        public override string ToString()
        {
            return SearchEngineId;
        }
    }
}
