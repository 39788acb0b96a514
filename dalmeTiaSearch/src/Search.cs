namespace dalmeTia.Search
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Types;

    public class SearchItem
    {
        //
        // Summary:
        //     A text title which is identical to the title written in HTML.
        public string Title { get; set; }
        //
        // Summary:
        //     A title which potentially includes HTML code.
        public string HtmlTitle { get; set; }
        //
        // Summary:
        //     The direct URL of the found document.
        public string Link { get; set; }
        //
        // Summary:
        //     A domain name and can be included in a String formatted using a URL.
        public string DisplayLink { get; set; }
        //
        // Summary:
        //     Delivers a simple text description of the found document. A user's search term
        //     can be shown in bold in the results.
        public string Snippet { get; set; }
        //
        // Summary:
        //     This property has the same features as the Snippet property and -- unlike Snippet
        //     -- potentially contains HTML code instead of plain text
        public string HtmlSnippet { get; set; }
        //
        // Summary:
        //     Google’s internal identifier for the document.
        public string CacheId
        {
            get;
            set;
        }
        //
        // Summary:
        //     A shortened version of the URL for displaying as text on a Web page.
        public string FormattedUrl
        {
            get;
            set;
        }
        //
        // Summary:
        //     A complete, possibly shortened version of the URL for displaying as text on
        //     a Web page.
        public string HtmlFormattedUrl
        {
            get;
            set;
        }
        //
        // Summary:
        //     The file's formatting if it is not an HTML/XHTML page. ("Portable Document Format"
        //     is returned as "PDF", for example.)
        public string FileFormat
        {
            get;
            set;
        }
        //
        // Summary:
        //     The result's MIME type, for example "application/pdf".
        public string Mime
        {
            get;
            set;
        }
        //
        // Summary:
        //     Retrieves page map information, useful for some applications.
        public PageMap PageMap
        {
            get;
            set;
        }
        //
        // Summary:
        //     Contained in case image search option has been used.
        public SearchImage Image
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds one page of results plus the query that produced it, so paging can build follow-up
    /// queries.
    /// </summary>
    [Serializable]
    public class SearchResult
    {
        public SearchResult()
        {
            // Items starts empty, never null, unless a caller assigns null.
            Items = new List<SearchItem>();
        }

        /// <summary>
        /// The search query used to invoke the search. Used to be able
        /// to determine e.g. the next page of search results for the
        /// search.
        /// </summary>
        public SearchQuery SearchQuery { get; set; }

        /// <summary>
        /// A collection containing the actual search results.
        /// </summary>
        public IList<SearchItem> Items { get; set; }

        /// <summary>
        /// Requires SearchQuery and its Page to be set, otherwise this throws. Each read clones, so
        /// the stored query is never changed; page 3 yields a new query for page 4.
        /// </summary>
        public SearchQuery NextPageQuery
        {
            get
            {
                var nextPageQuery = SearchQuery.Clone();
                nextPageQuery.Page.PageNumber += 1;

                return nextPageQuery;
            }
        }
        
        /// <summary>
        /// Clamped at the first page: page 1 stays 1 and page 2 gives 1. Like NextPageQuery, it needs
        /// SearchQuery and Page to be non-null.
        /// </summary>
        public SearchQuery PreviousPageQuery
        {
            get
            {
                var searchQuery = SearchQuery.Clone();
                searchQuery.Page.PageNumber = searchQuery.Page.PageNumber > 1 ? searchQuery.Page.PageNumber - 1 : 1;

                return searchQuery;
            }
        }

        /// <summary>
        /// Metadata about the search results like e.g. available search kinds.
        /// </summary>
        public SearchKind SearchKind { get; set; }

        /// <summary>
        /// URL templates for accessing the google search API.
        /// </summary>
        public SearchUrl SearchUrl { get; set; }

        /// <summary>
        /// If present, this object shows all supported facets that are associated with the search
        ///results and also the labels and anchors associated with these facets. Note: to access
        ///customized search results on CSE, you must register them on the page of your search engine
        ///though the Submit Results link.
        /// </summary>
        public SearchContext SearchContext { get; set; }

        /// <summary>
        /// Some statistics about the search result.
        /// Includes the search time and results found.
        /// </summary>
        public SearchInformation SearchInformation { get; set; }

        /// <summary>
        /// If search returns misspelled words, <see cref="SearchSpelling"/> will contain alternative suggestions for searches for the user.
        /// </summary>
        public SearchSpelling SearchSpelling { get; set; }

        #region Custom Members

        /// <summary>
        /// Holds the raw response text alongside the parsed members; the parsed members are not
        /// filled from this property.
        /// </summary>
        public string JsonResponse { get; set; }

        #endregion
    }
}
