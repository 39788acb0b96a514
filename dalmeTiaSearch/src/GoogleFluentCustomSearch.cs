using System;
using System.Net;
using dalmeTia.Search.Authentication;
using dalmeTia.Search.SearchEngines;
using dalmeTia.Search.Types;

namespace dalmeTia.Search
{
    /// <summary>
    /// Fluent Search interface for Google Custom Search API.
    /// </summary>
    public class GoogleFluentCustomSearch
    {
        /// <summary>
        /// Created eagerly so every setter can write to it without a null check; SetSearchQuery
        /// keeps it non-null.
        /// </summary>
        private SearchQuery m_query = new SearchQuery();

        private SearchEngine m_searchEngine;
        private Authenticator m_authenticator;
        /// <summary>
        /// Rebuilt on every Search or SearchAsync, so authenticator, engine and page restriction
        /// changes made between calls take effect.
        /// </summary>
        private GoogleCustomSearch m_googleCustomSearch;
        private bool m_enforceGooglePageRestriction;
        private Action<SearchResult> m_onSearchComplete;
        /// <summary>
        /// Defaults to false until UseThreadPool is called.
        /// </summary>
        private bool m_useThreadPool;

        /// <summary>
        /// Performs a search.
        /// </summary>
        /// <returns>The result of the search encapsulated in a <see cref="SearchResult" />-object.</returns>
        public SearchResult Search()
        {
            // A new GoogleCustomSearch is built from the current settings on each call, so nothing
            // from an earlier search is reused.
            m_googleCustomSearch = new GoogleCustomSearch(m_authenticator, m_searchEngine, m_enforceGooglePageRestriction);
            return m_googleCustomSearch.Search(m_query);
        }

        /// <summary>
        /// Performs a search.
        /// </summary>
        public void SearchAsync()
        {
            // The query object is passed by reference; setters called while the asynchronous
            // search is still running modify the same SearchQuery.
            m_googleCustomSearch = new GoogleCustomSearch(m_authenticator, m_searchEngine, m_enforceGooglePageRestriction);
            m_googleCustomSearch.SearchAsync(m_query, m_onSearchComplete, m_useThreadPool);
        }

        /// <summary>
        /// Declares the callback to be executed when asynchronous search is completed.
        /// </summary>
        /// <param name="onSearchComplete">The callback which will be executed.</param>
        public GoogleFluentCustomSearch OnSearchComplete(Action<SearchResult> onSearchComplete)
        {
            // Stored only; it is read when SearchAsync runs, so it must be set before that call.
            m_onSearchComplete = onSearchComplete;
            return this;
        }

        /// <summary>
        /// Enables the .NET Thread Pool for asynchronous search.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch UseThreadPool()
        {
            m_useThreadPool = true;
            return this;
        }

        /// <summary>
        /// Disables the .NET Thread Pool for asynchronous search.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch DoNotUseThreadPool()
        {
            m_useThreadPool = false;
            return this;
        }

        /// <summary>
        /// Defines the search terms to be used within the search query.
        /// </summary>
        /// <param name="searchTerm">The term which will be searched within the search engine.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetSearchTerms(string searchTerm)
        {
            // Replaces any earlier value; terms are not accumulated.
            m_query.SearchTerms = searchTerm;
            return this;
        }
        
        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.SearchTerms" /> values of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearSearchTerms()
        {
            m_query.SearchTerms = null;
            return this;
        }

        /// <summary>
        /// Defines a phrase/word that all returned web pages must contain in entirety (AND Operator).
        /// </summary>
        /// <param name="searchTerm">The term which will be searched within the search engine.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetExactIncludeSearchTerms(string searchTerm)
        {
            m_query.ExactIncludeSearchTerms = searchTerm;
            return this;
        }

        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.ExactIncludeSearchTerms" /> values of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearExactIncludeSearchTerms()
        {
            m_query.ExactIncludeSearchTerms = null;
            return this;
        }

        /// <summary>
        /// Defines a phrase/word that all returned web pages must not contain in entirety.
        /// </summary>
        /// <param name="searchTerm">The term which will be searched within the search engine.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetExactExcludeSearchTerms(string searchTerm)
        {
            m_query.ExactExcludeSearchTerms = searchTerm;
            return this;
        }

        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.ExactExcludeSearchTerms" /> values of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearExactExcludeSearchTerms()
        {
            m_query.ExactExcludeSearchTerms = null;
            return this;
        }

        /// <summary>
        /// Defines a <see cref="Page" /> range which will be restricted within the search query.
        /// </summary>
        /// <param name="page">The page which should be returned by the search result.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetPage(Page page)
        {
            m_query.Page = page;
            return this;
        }

        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.Page" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearPage()
        {
            m_query.Page = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="PageNumber" /> to a given value.
        /// </summary>
        /// <param name="pageNumber">The number of a <see cref="Page" />. The first page starts with number 1.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetPageNumber(uint pageNumber)
        {
            // With no page yet, a default of page 1 with size 10 is created so only the number
            // changes.
            if (m_query.Page == null)
            {
                m_query.Page = new Page(1, 10);
            }

            // Writes into the existing Page object, which may be shared with whoever passed it to
            // SetPage.
            m_query.Page.PageNumber = pageNumber;

            return this;
        }

        /// <summary>
        /// Sets the page size to a given value.
        /// </summary>
        public GoogleFluentCustomSearch SetPageSize(uint pageSize)
        {
            // Same default as SetPageNumber: page 1, size 10, then only the size is overwritten.
            if (m_query.Page == null)
            {
                m_query.Page = new Page(1, 10);
            }

            // Mutates the existing Page instance in place, like SetPageNumber.
            m_query.Page.PageSize = pageSize;
            return this;
        }

        /// <summary>
        /// Specifies an adult content filter. The default level is off.
        /// </summary>
        /// <param name="safetyLevel">Level to which to restrict the search.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetSafetyLevel(SafetyLevel safetyLevel)
        {
            m_query.SafetyLevel = safetyLevel;
            return this;
        }

        /// <summary>
        /// Disables filtering.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearSafetyLevel()
        {
            // Clearing stores Off rather than null, so the safety level always holds a value after
            // this call.
            m_query.SafetyLevel = SafetyLevel.Off;
            return this;
        }

        /// <summary>
        /// Restricts search results to documents in the provided <paramref name="language" />.
        /// </summary>
        /// <param name="language">A <see cref="Language" />.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch AddLanguageRestriction(Language language)
        {
            // Only one language is kept; a second call replaces the first despite the Add name.
            m_query.Language = language;
            return this;
        }

        /// <summary>
        /// Deletes language restrictions of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearLanguageRestrictions()
        {
            m_query.Language = null;
            return this;
        }

        /// <summary>
        /// Gets or sets the IP address of the end user for whom the API call is being made.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetUserIpAddress(IPAddress ipAddress)
        {
            m_query.UserIpAddress = ipAddress;
            return this;
        }

        /// <summary>
        /// Deletes the previously defined <see cref="SearchQuery.UserIpAddress" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearUserIpAddress()
        {
            m_query.UserIpAddress = null;
            return this;
        }

        /// <summary>
        /// Sets the quota username of the query.
        /// </summary>
        public GoogleFluentCustomSearch SetQuotaUser(string username)
        {
            m_query.QuotaUser = username;
            return this;
        }

        /// <summary>
        /// Deletes the previously defined <see cref="SearchQuery.QuotaUser" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearQuotaUser()
        {
            m_query.QuotaUser = null;
            return this;
        }

        /// <summary>
        /// Adds a <see cref="Country" /> restriction for results.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch AddCountryRestriction(Country country)
        {
            // Only one country is kept; a later call replaces the earlier restriction.
            m_query.Country = country;
            return this;
        }

        /// <summary>
        /// Deletes previously defined country restriction of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearCountryRestriction()
        {
            m_query.Country = null;
            return this;
        }

        /// <summary>
        /// Configures the search query so that the search results will be limited to the specified file type.
        /// </summary>
        /// <param name="fileFilter">The <see cref="FileFilter" /> which will be set as a restriction to the search result.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        /// <exception cref="ArgumentException" />
        public GoogleFluentCustomSearch SetFileTypeRestriction(FileFilter fileFilter)
        {
            // The filter instance is stored, not copied, so later changes to it through its own
            // setters affect this query.
            m_query.FileFilter = fileFilter;
            return this;
        }

        /// <summary>
        /// Configures the search query so that no file type restriction will be set on the search result.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearFileTypeRestriction()
        {
            m_query.FileFilter = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="SearchQuery.FilterDuplicateContent"/> switch to<see cref="SwitchState.On" />.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch TurnOnDuplicateContentFiltering()
        {
            // FilterDuplicateContent uses SwitchState, so clearing is expressed by the Off setter
            // rather than null.
            m_query.FilterDuplicateContent = SwitchState.On;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="SearchQuery.FilterDuplicateContent"/> switch to<see cref="SwitchState.Off" />.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch TurnOffDuplicateContentFiltering()
        {
            m_query.FilterDuplicateContent = SwitchState.Off;
            return this;
        }

        /// <summary>
        /// Provides additional search results that originate in the specified <paramref name="country" /> and display in the language interface specified.
        /// </summary>
        /// <param name="country">The <see cref="Country" /> to boost search results for.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch BoostResultsForCountry(Country country)
        {
            m_query.BoostResultsForCountry = country;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="SearchQuery.BoostResultsForCountry" /> attribute to <c>null</c> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch DoNotBoostResultsForCountry()
        {
            m_query.BoostResultsForCountry = null;
            return this;
        }

        /// <summary>
        /// Restricts results to URLs in the specified search domain, such as <c>XX.ipservice.google.com</c>.
        /// </summary>
        public GoogleFluentCustomSearch SetSearchDomain(Country country)
        {
            // The domain is chosen through a Country value rather than a free string.
            m_query.SearchDomain = country;
            return this;
        }

        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.SearchDomain" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearSearchDomain()
        {
            m_query.SearchDomain = null;
            return this;
        }

        /// <summary>
        /// Adds a search terms which all must be included in the search query.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetAndSearchTerms(string searchTerm)
        {
            m_query.AndSearchTerms = searchTerm;
            return this;
        }

        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.AndSearchTerms" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearAndSearchTerms()
        {
            m_query.AndSearchTerms = null;
            return this;
        }

        /// <summary>
        /// Adds a search terms which at least one or higher must be included in the query.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetOrSearchTerms(string searchTerm)
        {
            m_query.OrSearchTerms = searchTerm;
            return this;
        }

        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.OrSearchTerms" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearOrSearchTerms()
        {
            m_query.OrSearchTerms = null;
            return this;
        }

        /// <summary>
        /// Adds low and high search ranges.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetSearchRange(SearchRange range)
        {
            // Replaces any earlier range with the given one.
            m_query.HiLowRange = range;
            return this;
        }

        /// <summary>
        /// Deletes previously defined <see cref="SearchQuery.HiLowRange" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearSearchRange()
        {
            m_query.HiLowRange = null;
            return this;
        }

        /// <summary>
        /// Sets the user interface language.
        /// </summary>
        /// <remarks>Explicitly setting this parameter improves the performance and the quality of your search results.</remarks>
        /// <param name="language">The <see cref="InterfaceLanguage" />.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetInterfaceLanguage(InterfaceLanguage language)
        {
            m_query.InterfaceLanguage = language;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.InterfaceLanguage" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearInterfaceLanguage()
        {
            m_query.InterfaceLanguage = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="SearchQuery.SimplifiedToTraditionalChineseTranslation"/> switch to<see cref="SwitchState.Off" />.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch DisableSimplifiedToTraditionalChineseTranslation()
        {
            // There is no clear method; the switch is only ever On or Off once set here.
            m_query.SimplifiedToTraditionalChineseTranslation = SwitchState.Off;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="SearchQuery.SimplifiedToTraditionalChineseTranslation"/> switch to<see cref="SwitchState.On" />.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch EnableSimplifiedToTraditionalChineseTranslation()
        {
            m_query.SimplifiedToTraditionalChineseTranslation = SwitchState.On;
            return this;
        }

        /// <summary>
        /// Sets the color of the image which will be searched for.
        /// </summary>
        /// <param name="color">The <see cref="ImageColor" />.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetImageColor(ImageColor color)
        {
            m_query.ImageColor = color;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.ImageColor" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearImageColor()
        {
            m_query.ImageColor = null;
            return this;
        }

        /// <summary>
        /// Sets the dominant color of the image which will be searched for.
        /// </summary>
        /// <param name="color">The <see cref="DominantColor" />.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetDominantImageColor(DominantColor color)
        {
            m_query.DominantImageColor = color;
            return this;
        }

        /// <summary>
        /// Clears the <see cref="SearchQuery.DominantImageColor" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearDominantImageColor()
        {
            m_query.DominantImageColor = null;
            return this;
        }

        /// <summary>
        /// Searches pages which links to a given site.
        /// </summary>
        /// <param name="url">The URL of the website which should be tested in a link search.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetLinkSiteUrl(string url)
        {
            m_query.LinkSiteUrl = url;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.LinkSiteUrl" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearLinkSiteUrl()
        {
            m_query.LinkSiteUrl = null;
            return this;
        }

        /// <summary>
        /// Searches for pages which relates to a given website.
        /// </summary>
        /// <param name="url">The URL of the website which should be tested in a related search.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetRelatedSiteUrl(string url)
        {
            m_query.RelatedSiteUrl = url;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.RelatedSiteUrl" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearRelatedSiteUrl()
        {
            m_query.RelatedSiteUrl = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="ImageSize" /> of which the <i>image</i>-search should be restricted.
        /// </summary>
        /// <remarks>Specifying the image size is not supported for any values in OrTerms.</remarks>
        /// <param name="imageSize">The <see cref="ImageSize" />-restriction.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetImageSize(ImageSize imageSize)
        {
            m_query.ImageSize = imageSize;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.ImageSize" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearImageSize()
        {
            m_query.ImageSize = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="ImageType" /> of which the <i>image</i>-search should be restricted.
        /// </summary>
        /// <remarks>Specifying the image type is not supported for any values in OrTerms.</remarks>
        /// <param name="imageType">The <see cref="ImageType" />-restriction.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetImageType(ImageType imageType)
        {
            m_query.ImageType = imageType;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.ImageType" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearImageType()
        {
            m_query.ImageType = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="ImageFileType" /> of which the <i>image</i>-search should be restricted.
        /// </summary>
        /// <remarks>Specifying the file type of an image is not supported for any values in OrTerms.</remarks>
        /// <param name="imageFileType">The <see cref="ImageFileType" />-restriction.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetImageFileType(ImageFileType imageFileType)
        {
            m_query.ImageFileType = imageFileType;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.ImageFileType" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearImageFileType()
        {
            m_query.ImageFileType = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="SearchType" /> of which the search should be restricted.
        /// </summary>
        /// <remarks>An empty value indicates that all results returned will be web pages. Specifying the search type is not supported for any values in OrTerms.</remarks>
        /// <param name="searchType">The <see cref="SearchType" />-restriction.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetSearchType(SearchType searchType)
        {
            m_query.SearchType = searchType;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.SearchType" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearSearchType()
        {
            m_query.SearchType = null;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="License" /> of of which the search should be restricted.
        /// </summary>
        /// <remarks>Specifying a type of usage is not supported for any values in OrTerms.</remarks>
        /// <param name="license">The <see cref="License" /> which the search image should have.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetImageLicense(License license)
        {
            m_query.License = license;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.License" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearImageLicense()
        {
            m_query.License = null;
            return this;
        }

        /// <summary>
        /// Restricts results to URLs either <see cref="SiteSearchFilter.Exclude" />d or <see cref="SiteSearchFilter.Include" />d by a site.
        /// </summary>
        /// <remarks>
        /// Setting <see cref="SiteSearchFilter" /> to <see cref="SiteSearchFilter.Exclude" /> means that Google will attempt to <i>exclude</i> all search results from the site specified in the siteSearch parameter.
        /// Likewise, setting this parameter to <see cref="SiteSearchFilter.Include" /> means that Google will <i>include</i> all search results from the site specified in the siteSearch parameter.
        /// </remarks>
        /// <param name="filter">The type of restriction <see cref="SearchQuery.SiteSearchFilter" />.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetSiteSearchFilter(SiteSearchFilter filter)
        {
            m_query.SiteSearchFilter = filter;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.SiteSearchFilter" /> value of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearSiteSearchFilter()
        {
            m_query.SiteSearchFilter = null;
            return this;
        }

        /// <summary>
        /// Assigns the <see cref="Authenticator" /> to this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <param name="authToken">The <see cref="Authenticator" /> to use for authentication of the search query.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetAuthenticator(Authenticator authToken)
        {
            // A null authenticator is accepted here and only reaches GoogleCustomSearch when a
            // search is run.
            m_authenticator = authToken;
            return this;
        }

        /// <summary>
        /// Assigns the <see cref="SearchEngine" /> to this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <param name="searchEngine">The <see cref="SearchEngine" /> to use for the search query.</param>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetSearchEngine(SearchEngine searchEngine)
        {
            // A null engine is likewise accepted here and passed on at search time.
            m_searchEngine = searchEngine;
            return this;
        }

        /// <summary>
        /// Enables enforcement of constraints of the <i>Google Custom Search JSON API</i> on a search with <see cref="Page" /> restriction.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch EnableGooglePageRestriction()
        {
            // Stored only; it is handed to GoogleCustomSearch on the next search.
            m_enforceGooglePageRestriction = true;
            return this;
        }

        /// <summary>
        /// Disables enforcement of constraints of the <i>Google Custom Search JSON API</i> on a search with <see cref="Page" /> restriction.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch DisableGooglePageRestriction()
        {
            m_enforceGooglePageRestriction = false;
            return this;
        }

        /// <summary>
        /// Sets the character encoding scheme which will be used in the response of the <see cref="SearchResult" />.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetResponseEncoding(EncodingScheme encoding)
        {
            m_query.ResponseEncoding = encoding;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.ResponseEncoding" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearResponseEncoding()
        {
            m_query.ResponseEncoding = null;
            return this;
        }

        /// <summary>
        /// Sets the character encoding scheme which will be supported for requests of the <see cref="SearchQuery" />.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetRequestEncoding(EncodingScheme encoding)
        {
            m_query.RequestEncoding = encoding;
            return this;
        }

        /// <summary>
        /// Clears previously defined <see cref="SearchQuery.RequestEncoding" /> of this <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearRequestEncoding()
        {
            m_query.RequestEncoding = null;
            return this;
        }

        /// <summary>
        /// Sets the date restriction of the search query.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetDateRestriction(DateRestriction dateRestriction)
        {
            m_query.DateRestriction = dateRestriction;
            return this;
        }

        /// <summary>
        /// Clears the date restriction of the search query.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch ClearDateRestriction()
        {
            m_query.DateRestriction = null;
            return this;
        }

        /// <summary>
        /// Sets the supplemental search terms of the search query.
        /// </summary>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetAdditionalSearchTerms(string searchTerm)
        {
            m_query.AdditionalSearchTerms = searchTerm;
            return this;
        }

        /// <summary>
        /// Clears the supplemental search terms of the search query.
        /// </summary>
        public GoogleFluentCustomSearch ClearAdditionalSearchTerms()
        {
            m_query.AdditionalSearchTerms = null;
            return this;
        }

        /// <summary>
        /// Gets the <see cref="SearchQuery" />-object which represents the search query.
        /// </summary>
        public SearchQuery GetSearchQuery()
        {
            // Returns a clone so callers can inspect the query without changing this builder's
            // state.
            return m_query.Clone();
        }

        /// <summary>
        /// Overrides the search query of the <see cref="GoogleFluentCustomSearch" />-object.
        /// </summary>
        /// <remarks>
        /// As a result, all previously set query properties are lost.
        /// </remarks>
        /// <returns>This <see cref="GoogleFluentCustomSearch" />-object.</returns>
        public GoogleFluentCustomSearch SetSearchQuery(SearchQuery query)
        {
            // A null query resets to an empty SearchQuery so m_query is never null; a non-null
            // query is stored by reference, not copied.
            m_query = query ?? new SearchQuery();
            return this;
        }
    }
}
