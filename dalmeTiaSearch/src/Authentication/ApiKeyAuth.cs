using dalmeTia.Search.Descriptors;
using dalmeTia.Search.Helpers;

namespace dalmeTia.Search.Authentication
{
    /// <summary>
    /// Authenticates with the API key of a Google Custom Search account.
    /// </summary>
    public class ApiKeyAuth : Authenticator
    {
        /// <summary>
        /// Initializes a <see cref="ApiKeyAuth" /> object instance.
        /// </summary>
        /// <param name="apiKey">The API key.</param>
        public ApiKeyAuth(string apiKey)
        {
            ApiKey = apiKey;
        }

        /// <summary>
        /// Gets the API key.
        /// </summary>
        [SearchKey("key")]
        public string ApiKey { get; private set; }

        /// <summary>
        /// Returns the search arguments used within the query of the Google Custom Search API.
        /// </summary>
        public override string GetSearchArguments()
        {
            // For key abc this produces "key=abc"; the key is inserted without URL encoding.
            var key = ApiKey.GetSearchKeyAttribute<ApiKeyAuth>(() => NameOf<ApiKeyAuth>.Member(x => x.ApiKey));
            return SearchArgument.GetSearchArgument(key, ApiKey);
        }

        /// <summary>
        /// Returns the string representation of the API key.
        /// </summary>
        /// <returns>The API key.</returns>
        public override string ToString()
        {
            return ApiKey;
        }
    }
}
