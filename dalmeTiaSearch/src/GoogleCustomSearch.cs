using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using dalmeTia.Search.Authentication;
using dalmeTia.Search.Helpers;
using dalmeTia.Search.SearchEngines;
using dalmeTia.Search.Types;

namespace dalmeTia.Search
{
    public class GoogleCustomSearch
    {
        public Authenticator AuthToken { get; private set; }
        public SearchEngine SearchEngine { get; private set; }
        public bool EnforceGooglePageRestriction { get; private set; }

        /// <summary>
        /// The address of the Custom Search JSON service that every client sends its requests to.
        /// </summary>
        public static string ServiceUrl { get; set; } = "https://www.googleapis.com/customsearch/v1";

        /// <summary>
        /// A single serializer instance is shared by every client and by every thread that runs a
        /// search; its instance members are not thread-safe, so each parse holds a lock on it.
        /// </summary>
        private static readonly JavaScriptSerializer JavaScriptSerializer = new JavaScriptSerializer();

        /// <summary>
        /// Initializes a new comsumer Custom Search API client
        /// </summary>
        /// <param name="authToken">An authentication token for a valid Google Custom Search account</param>
        /// <param name="searchEngine">A valid search engine configuration</param>
        /// <param name="enforceGooglePageRestriction">Specifies whether to enforce the re strictions of the free API</param>
        public GoogleCustomSearch(Authenticator authToken, 
                                  SearchEngine searchEngine,
                                  bool enforceGooglePageRestriction = true)
        {
            this.AuthToken = authToken;
            this.SearchEngine = searchEngine;
            this.EnforceGooglePageRestriction = enforceGooglePageRestriction;

        }

        public SearchResult Search(SearchQuery query)
        {
            // validate the query
            if (!query.Validate()) {
                throw new ArgumentException("Invalid search query", "query");
            }

            // enforce page size restrictions
            if (EnforceGooglePageRestriction)
            {
                // With the restriction on, any page size above 10 is lowered to 10 before the URL
                // is built; for example, 25 becomes 10. Smaller sizes pass through unchanged. The
                // change is written back into the caller's query object. A query without a page
                // is left as it is.
                if (query.Page != null && query.Page.PageSize > 10)
                {
                    query.Page.PageSize = 10;
                }
            }

            // build the actual request URL
            var searchUrl = this.BuildSearchUrl(query, this.AuthToken, this.SearchEngine);

            // where we will store the results
            IDictionary<string, object> results;
            string rawJson;

            // main request code
            using (var client = new WebClient())
            {
                // set the encoding
                try
                {
                    // The encoding name comes from the query's RequestEncoding attribute. If that
                    // name can't be resolved or read, the reply is decoded as UTF-8 instead of
                    // failing the search.
                    client.Encoding = Encoding.GetEncoding(query.RequestEncoding.GetSearchValueAttribute());
                }
                catch (Exception)
                {
                    client.Encoding = Encoding.UTF8;
                }

                // execute the API call
                rawJson = client.DownloadString(searchUrl);

                // parse the JSON response
                lock (JavaScriptSerializer)
                    results = JavaScriptSerializer.Deserialize<IDictionary<string, object>>(rawJson);
            }

            // build the result set
            var resultSet = new SearchResult
            {
                SearchQuery = query,
                Items = GetSearchResultItems(results),
                SearchKind = GetSearchKind(results),
                SearchUrl = GetSearchUrl(results),
                SearchContext = GetSearchContext(results),
                SearchInformation = GetSearchInformation(results),
                SearchSpelling = GetSearchSpelling(results),
                JsonResponse = rawJson
            };

            // return our results
            return resultSet;
        }

        public void SearchAsync(SearchQuery query, 
                                Action<SearchResult> onSearchComplete, 
                                bool useThreadPool = false)
        {
            // validate the inputs
            if (onSearchComplete == null)
            {
                throw new ArgumentNullException("onSearchComplete",
                    "A complete delegate must be supplied.");
            }
            // Both a null query and one that fails Validate throw ArgumentNullException here,
            // unlike Search, which throws ArgumentException for an invalid query.
            if(query == null || !query.Validate())
            {
                throw new ArgumentNullException("query",
                    "A Search Query cannot be null or invalid.");
            }

            // execution branch
            if (useThreadPool)
            {
                // use the thread pool
                ThreadPool.QueueUserWorkItem((x) =>
                {
                    // execute the search
                    var result = Search(query);

                    // notify the consumer of the results
                    onSearchComplete(result);
                });
            }
            else
            {
                // execute a new thread
                var newThread = new Thread((x) => {

                    // execute the search
                    var result = Search(query);

                    // notify the consumer
                    onSearchComplete(result);

                });

                // start the thread
                newThread.Start();
            }

        }

        private string BuildSearchUrl(SearchQuery search, Authenticator authToken, SearchEngine searchEngine)
        {
            // The arguments are joined in this order: credentials, engine, query, then the fixed
            // alt=json and client flags. Each part's GetSearchArguments must return text without a
            // leading "&".
            var queryInput = new[]
            {
                                    authToken.GetSearchArguments(),
                                    searchEngine.GetSearchArguments(),
                                    search.GetSearchArguments(),
                                    "alt=json","client=google-csbe"
                                  };

            // build the query string
            var queryString = string.Join(SearchArgument.ArgumentSeparator.ToString(), queryInput);

            // build the final URL
            var searchUrl = new UriBuilder(ServiceUrl)
            {
                Query = queryString
            };

            return searchUrl.ToString();
        }

        private IList<SearchItem> GetSearchResultItems(IDictionary<string, object> results)
        {
            // transform the results
            var items = results.Where(x => String.Compare(x.Key, "items", StringComparison.OrdinalIgnoreCase) == 0).ToArray();

            // get the real items
            if (items.Length > 0)
            {
                // The dictionary holds only one "items" key, so Single sees one array (object[] on
                // .NET, ArrayList on Mono, so it is read as IList). Each element is cast to a
                // dictionary; a null element becomes a null entry in the returned list.
                var castedItems = items.Select(x => x.Value).Cast<IList>().Single().Cast<object>().Select(x => (IDictionary<string, object>)x).ToArray();
                return castedItems.Select(x =>
                {
                    if (x == null)
                    {
                        return null;
                    }

                    // create and return the object
                    return new SearchItem
                    {
                        Title = x.ContainsKey("title") ? (string)x["title"] : null,
                        HtmlTitle = x.ContainsKey("htmlTitle") ? (string)x["htmlTitle"] : null,
                        Link = x.ContainsKey("link") ? (string)x["link"] : null,
                        DisplayLink = x.ContainsKey("displayLink") ? (string)x["displayLink"] : null,
                        Snippet = x.ContainsKey("snippet") ? (string)x["snippet"] : null,
                        HtmlSnippet = x.ContainsKey("htmlSnippet") ? (string)x["htmlSnippet"] : null,
                        CacheId = x.ContainsKey("cacheId") ? (string)x["cacheId"] : null,
                        FormattedUrl = x.ContainsKey("formattedUrl") ? (string)x["formattedUrl"] : null,
                        HtmlFormattedUrl = x.ContainsKey("htmlFormattedUrl") ? (string)x["htmlFormattedUrl"] : null,
                        FileFormat = x.ContainsKey("fileFormat") ? (string)x["fileFormat"] : null,
                        Mime = x.ContainsKey("mime") ? (string)x["mime"] : null,
                        Image = x.ContainsKey("image") ? 
                                new SearchImage
                                {
                                    ContextLink = ((IDictionary<string, object>)x["image"]).ContainsKey("contextLink") ? ((IDictionary<string, object>)x["image"])["contextLink"].ToString() : null,
                                    Height = ((IDictionary<string, object>)x["image"]).ContainsKey("height") ? int.Parse(((IDictionary<string, object>)x["image"])["height"].ToString()) : 0,
                                    Width = ((IDictionary<string, object>)x["image"]).ContainsKey("width") ? int.Parse(((IDictionary<string, object>)x["image"])["width"].ToString()) : 0,
                                    ByteSize = ((IDictionary<string, object>)x["image"]).ContainsKey("byteSize") ? int.Parse(((IDictionary<string, object>)x["image"])["byteSize"].ToString()) : 0,
                                    ThumbnailLink = ((IDictionary<string, object>)x["image"]).ContainsKey("thumbnailLink") ? ((IDictionary<string, object>)x["image"])["thumbnailLink"].ToString() : null,
                                    ThumbnailHeight = ((IDictionary<string, object>)x["image"]).ContainsKey("thumbnailHeight") ? int.Parse(((IDictionary<string, object>)x["image"])["thumbnailHeight"].ToString()) : 0,
                                    ThumbnailWidth = ((IDictionary<string, object>)x["image"]).ContainsKey("thumbnailWidth") ? int.Parse(((IDictionary<string, object>)x["image"])["thumbnailWidth"].ToString()) : 0,
                                } : null,
                        PageMap = x.ContainsKey("pagemap") ? GetPageMap(x) : null,
                    };
                }).ToArray();
            }

            // return an empty list as the default
            return new List<SearchItem>();
        }

        private PageMap GetPageMap(IDictionary<string, object> item)
        {
            // transform the item into a page map collection
            var pageMap = (IDictionary<string, object>)item["pagemap"];
            // Only the first entry of each pagemap array (cse_image, cse_thumbnail, metatags) is
            // read; any further entries are ignored.
            var image = pageMap.ContainsKey("cse_image") ? (IDictionary<string, object>)((IList)pageMap["cse_image"])[0] : null;
            var thumbnail = pageMap.ContainsKey("cse_thumbnail") ? (IDictionary<string, object>)((IList)pageMap["cse_thumbnail"])[0] : null;
            var metaTags = pageMap.ContainsKey("metatags") ? (IDictionary<string, object>)((IList)pageMap["metatags"])[0] : null;

            // create the page map object
            return new PageMap
            {
                Image = image != null ? new PageMapImage
                {
                    ImageUrl = image.ContainsKey("src") ? image["src"].ToString() : null,
                    Width = image.ContainsKey("width") ? int.Parse(image["width"].ToString()) : 0,
                    Height = image.ContainsKey("height") ? int.Parse(image["height"].ToString()) : 0,
                } : null,
                Thumbnail = thumbnail != null ? new PageMapImage
                {
                    ImageUrl = thumbnail.ContainsKey("src") ? thumbnail["src"].ToString() : null,
                    Width = thumbnail.ContainsKey("width") ? int.Parse(thumbnail["width"].ToString()) : 0,
                    Height = thumbnail.ContainsKey("height") ? int.Parse(thumbnail["height"].ToString()) : 0,
                } : null,
                MetaTags = metaTags != null ? metaTags.Select(y => new MetaTag
                {
                    Key = y.Key,
                    Value = y.Value.ToString()
                }) : null
            };
        }

        private SearchInformation GetSearchInformation(IDictionary<string, object> results)
        {
            // transform the results
            return results.Where(x => String.Compare(x.Key, "searchInformation", StringComparison.OrdinalIgnoreCase) == 0)
                          .Select(x => x.Value).Cast<IDictionary<string, object>>().Select(x =>
                          {
                              return new SearchInformation
                              {
                                  SearchTime = x.ContainsKey("searchTime") ? double.Parse(x["searchTime"].ToString()) : 0,
                                  TotalResults = x.ContainsKey("totalResults") ? uint.Parse(x["totalResults"].ToString()) : 0
                              };
                          }).SingleOrDefault();
        }

        private SearchContext GetSearchContext(IDictionary<string, object> results)
        {
            // the default title
            string ctxTitle = null;

            // create the facets
            var facets = new List<SearchContextFacet>();

            // get the context
            var context = results.Where(x => String.Compare(x.Key, "context", StringComparison.OrdinalIgnoreCase) == 0)
                                 .Select(x => x.Value).Cast<IDictionary<string, object>>().SingleOrDefault();

            // check the context for values
            if (context != null && context.ContainsKey("title"))
            {
                ctxTitle = context["title"].ToString();
            }

            // process the facets
            if (context != null && context.ContainsKey("facets"))
            {
                // The facets value is cast to the concrete Dictionary type, not the interface.
                // Each facet value must itself be a dictionary, or the Cast throws.
                facets = ((Dictionary<string, object>)context["facets"]).Select(x => x.Value).Cast<IDictionary<string, object>>().Select(x => new SearchContextFacet
                {
                    Label = x.ContainsKey("label") ? x["label"].ToString() : null,
                    Anchor = x.ContainsKey("anchor") ? x["anchor"].ToString() : null
                }).ToList();
            }

            // return the results
            return new SearchContext
            {
                Title = ctxTitle,
                Facets = facets
            };
        }

        private SearchUrl GetSearchUrl(IDictionary<string, object> results)
        {
            // transform the results
            var searchUrl = results.Where(x => String.Compare(x.Key, "url", StringComparison.OrdinalIgnoreCase) == 0).Select(x => x.Value)
                                    .Select(x => x as Dictionary<string, object>).SingleOrDefault();
            
            // check the results
            if (searchUrl != null)
            {
                // determine the format
                var format = DataFormat.Unknown;
                string template = null;
                
                // check the type
                if (searchUrl.ContainsKey("type"))
                {
                    if (String.Compare(searchUrl["type"].ToString(), "application/json", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        format = DataFormat.Json;
                    }
                    else if (String.Compare(searchUrl["type"].ToString(), "application/atom+xml", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        format = DataFormat.Atom;
                    }
                }

                // get the template
                if (searchUrl.ContainsKey("template"))
                {
                    template = searchUrl["template"].ToString();
                }

                // return the results
                return new SearchUrl
                {
                    SearchResultFormat = format,
                    SearchTemplate = template
                };
            }

            // return null as the default
            return null;
        }

        private SearchKind GetSearchKind(IDictionary<string, object> results)
        {
            // transform the input
            return results.Where(x => String.Compare(x.Key, "kind", StringComparison.OrdinalIgnoreCase) == 0)
                          .Select(x => {

                              // check the results
                              if(x.Value == null)
                              {
                                  return null;
                              }

                              return new SearchKind 
                              {
                                  UniqueId = x.Value.ToString()
                              };
                          }).SingleOrDefault();
        }

        private SearchSpelling GetSearchSpelling(IDictionary<string, object> results)
        {
            // transform the query
            return results.Where(x => String.Compare(x.Key, "spelling", StringComparison.OrdinalIgnoreCase) == 0).Select(x => x.Value).Cast<IDictionary<string, object>>()
                                   .Select(x => new SearchSpelling
                                   {
                                       CorrectedQuery = x.ContainsKey("correctedQuery") ? x["correctedQuery"].ToString() : String.Empty,
                                       HtmlCorrectedQuery = x.ContainsKey("htmlCorrectedQuery") ? x["htmlCorrectedQuery"].ToString() : String.Empty
                                   }).SingleOrDefault();
        }
    }
}
