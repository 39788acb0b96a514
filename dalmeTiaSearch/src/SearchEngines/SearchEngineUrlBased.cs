using dalmeTia.Search.Descriptors;
using dalmeTia.Search.Helpers;

namespace dalmeTia.Search.SearchEngines
{
    /// <summary>
    /// Represents a search engine which will perform a query at a configured search engine. 
    /// </summary>
    public class SearchEngineUrlBased : SearchEngine
    {
        /// <summary>
        /// Initializes a <see cref="SearchEngineUrlBased" /> object instance.
        /// </summary>
        /// <param name="linkedCustomSearchEngine">The URL of a search engine returned by the <see cref="ListPublicSearchEnginesLink" /> method.</param>
        public SearchEngineUrlBased(string linkedCustomSearchEngine)
        {
            // Not validated; a null value breaks the ToString-based hash and equality of the base
            // class.
            LinkedCustomSearchEngine = linkedCustomSearchEngine;
        }

        /// <summary>
        /// Gets the URL of a search engine returned by the <see cref="ListPublicSearchEnginesLink" /> method.
        /// </summary>
        [SearchKey("cref")]
        public string LinkedCustomSearchEngine { get; private set; }

        /// <summary>
        /// Returns the search arguments used within the query of the Google Custom Search API.
        /// </summary>
        public override string GetSearchArguments()
        {
            // Resolves the SearchKey attribute of LinkedCustomSearchEngine, giving "cref".
            var key = LinkedCustomSearchEngine.GetSearchKeyAttribute<SearchEngineUrlBased>(()=>NameOf<SearchEngineUrlBased>.Member(x=>x.LinkedCustomSearchEngine));
            // The URL is inserted as given with no encoding, so characters like "&" or "=" in it
            // become part of the query text.
            return SearchArgument.GetSearchArgument(key, LinkedCustomSearchEngine);
        }
        
        /// <summary>
        /// Returns the string representation of the search engine <c>URL</c>.
        /// </summary>
        /// <returns>The string representation of the search engine <c>URL</c>.</returns>
        public override string ToString()
        {
            return LinkedCustomSearchEngine;
        }
    }
}
