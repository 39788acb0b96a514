using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;
using dalmeTia.Search.Descriptors;
using dalmeTia.Search.Helpers;
using dalmeTia.Search.Types;

namespace dalmeTia.Search
{
    [Serializable]
    public class SearchQuery :
        ISearchArgument,
        ICloneable<SearchQuery>,
        IEquatable<SearchQuery>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchQuery"/> class.
        /// </summary>
        public SearchQuery()
        {
            // Both encodings default to Iso8859_1, and GetSearchArguments leaves that value out,
            // so a new query sends no oe or ie until another scheme is set.
            ResponseEncoding = EncodingScheme.Iso8859_1;
            RequestEncoding = EncodingScheme.Iso8859_1;
        }

        /// <summary>
        /// Specify on to enable simplified to traditional Chinese translation.
        /// </summary>
        [SearchKey("c2coff")]
        public SwitchState? SimplifiedToTraditionalChineseTranslation { get; set; }

        /// <summary>
        /// Decides if similar titles and audio clips are collapsed.
        /// </summary>
        [SearchKey("filter")]
        public SwitchState? FilterDuplicateContent { get; set; }

        /// <summary>
        /// Sets the language preference of the user interface.
        /// </summary>
        [SearchKey("hl")]
        public InterfaceLanguage? InterfaceLanguage { get; set; }

        /// <summary>
        /// Boosts search results using a two-character country code.
        /// </summary>
        [SearchKey("gl")]
        public Country? BoostResultsForCountry { get; set; }

        /// <summary>
        /// Specifies that all returned results should contain all of the terms in the supplied string.
        /// </summary>
        [SearchKey("hq")]
        public string AndSearchTerms { get; set; }

        /// <summary>
        /// Sets the search query. The value is a UTF-8 encoded string.
        /// </summary>
        [SearchKey("q")]
        public string SearchTerms { get; set; }

        /// <summary>
        /// Sets the character set to use when generating results. The value is a UTF-8 encoded string.
        /// </summary>
        /// <example>
        /// Iso8859_1 (default), or Utf8.
        /// </example>
        [SearchKey("oe")]
        public EncodingScheme? ResponseEncoding { get; set; }

        /// <summary>
        /// Sets the character encoding that is used to interpret the query string. The value is a UTF-8 encoded string.
        /// </summary>
        /// <example>
        /// Iso8859_1 (default), or Utf8.
        /// </example>
        [SearchKey("ie")]
        public EncodingScheme? RequestEncoding { get; set; }

        /// <summary>
        /// Gets or sets the page.
        /// </summary>
        public Page Page { get; set; }

        /// <summary>
        /// Specify safe "moderate" or "high".
        /// </summary>
        [SearchKey("safe")]
        public SafetyLevel SafetyLevel { get; set; }

        /// <summary>
        /// Restrict search results by language.
        /// </summary>
        [SearchKey("lr")]
        public Language? Language { get; set; }

        /// <summary>
        /// Restrict search results by country.
        /// </summary>
        [SearchKey("cr")]
        public Country? Country { get; set; }

        /// <summary>
        /// Restrict search results by search type. See the SearchType enumeration for further details.
        /// </summary>
        [SearchKey("searchtype")]
        public SearchType? SearchType { get; set; }

        /// <summary>
        /// Gets or sets the site search filter.
        /// </summary>
        public SiteSearchFilter SiteSearchFilter { get; set; }

        /// <summary>
        /// Specifies phrase search terms where all characters are used with '+' instead of space encoding.
        /// </summary>
        [SearchKey("as_epq")]
        public string ExactIncludeSearchTerms { get; set; }

        /// <summary>
        /// Specifies phrase search terms where all characters are used with '+' instead of space encoding.
        /// </summary>
        [SearchKey("as_eq")]
        public string ExactExcludeSearchTerms { get; set; }

        /// <summary>
        /// Specifies that all search result URLs must link to a URL. Parameters: as_lq.
        /// </summary>
        [SearchKey("as_lq")]
        public string LinkSiteUrl { get; set; }

        /// <summary>
        /// Gets or sets the hi low range.
        /// </summary>
        public SearchRange HiLowRange { get; set; }

        /// <summary>
        /// Specifies that all search results should contain at least one of the words specified. Parameters: as_oq.
        /// </summary>
        [SearchKey("as_oq")]
        public string OrSearchTerms { get; set; }

        /// <summary>
        /// Specifies the additional search terms to be matched. Parameters: as_q.
        /// </summary>
        [SearchKey("as_q")]
        public string AdditionalSearchTerms { get; set; }

        /// <summary>
        /// Specifies all search results should be pages updated within the time string specified by the following key. Parameters: as_qdr.
        /// </summary>
        [SearchKey("as_qdr")]
        public DateRestriction DateRestriction { get; set; }

        /// <summary>
        /// Specifies that all search results should be pages that link to the specified URL. Parameters: as_rq.
        /// </summary>
        [SearchKey("as_rq")]
        public string RelatedSiteUrl { get; set; }

        /// <summary>
        /// Gets or sets the file filter.
        /// </summary>
        public FileFilter FileFilter { get; set; }

        /// <summary>
        /// Restricts returned documents to one particular format. Parameters: as_filetype.
        /// </summary>
        [SearchKey("as_filetype")]
        public ImageFileType? ImageFileType { get; set; }

        /// <summary>
        /// Restricts returned images to have a particular size. Parameters: imgsz.
        /// </summary>
        [SearchKey("imgsz")]
        public ImageSize? ImageSize { get; set; }

        /// <summary>
        /// Restricts returned images to one particular type. Parameters: imgType.
        /// </summary>
        [SearchKey("imgType")]
        public ImageType? ImageType { get; set; }

        /// <summary>
        /// Gets or sets the image color. Parameters: imgc.
        /// </summary>
        [SearchKey("imgc")]
        public ImageColor? ImageColor { get; set; }

        /// <summary>
        /// Enables you to restrict results by the dominant color in the returned images.
        /// </summary>
        [SearchKey("imgcolor")]
        public DominantColor? DominantImageColor { get; set; }

        /// <summary>
        /// Filters returned documents by license information.
        /// </summary>
        [SearchKey("as_rights")]
        public License? License { get; set; }

        /// <summary>
        /// Gets or sets the user IP address.
        /// </summary>
        [SearchKey("userIp")]
        public IPAddress UserIpAddress { get; set; }

        /// <summary>
        /// Gets or sets the quota user.
        /// </summary>
        [StringLength(40)]
        [SearchKey("quotaUser")]
        public string QuotaUser { get; set; }

        /// <summary>
        /// Specifies a 2 letter country code. The search domain will attempt to 
        /// scrape results for that country.
        /// </summary>
        [SearchKey("googlehost")]
        public Country? SearchDomain { get; set; }

        /// <summary>
        /// Validate the query.
        /// </summary>
        /// <returns>True if the query is valid; false otherwise.</returns>
        public bool Validate()
        {
            // At least one of these six fields must hold something other than whitespace. For
            // example, a SearchTerms of "   " alone fails. AndSearchTerms and
            // ExactExcludeSearchTerms do not count on their own, even though they are still
            // emitted when set.
            if (!string.IsNullOrEmpty(SearchTerms) && SearchTerms.Trim() != string.Empty
                ||
                !string.IsNullOrEmpty(ExactIncludeSearchTerms) && ExactIncludeSearchTerms.Trim() != string.Empty
                ||
                !string.IsNullOrEmpty(LinkSiteUrl) && LinkSiteUrl.Trim() != string.Empty
                ||
                !string.IsNullOrEmpty(OrSearchTerms) && OrSearchTerms.Trim() != string.Empty
                ||
                !string.IsNullOrEmpty(AdditionalSearchTerms) && AdditionalSearchTerms.Trim() != string.Empty
                ||
                !string.IsNullOrEmpty(RelatedSiteUrl) && RelatedSiteUrl.Trim() != string.Empty)
            {
                // A Page is optional. When one is set, PageSize and PageNumber must both be above
                // zero, so a page number of 0 is rejected. The && binds tighter than the ||.
                if (Page == null || Page.PageSize > 0 && Page.PageNumber > 0)
                {
                    // This repeats the 40-character limit of the StringLength attribute on
                    // QuotaUser, because Validate never evaluates the attribute. A null or empty
                    // QuotaUser is accepted.
                    return string.IsNullOrEmpty(QuotaUser) || ((QuotaUser.Length <= 40));
                }
            }

            // This is reached when no search field has content or the Page fails its check.
            return false;
        }
        #region Interface: IEquatable<SearchQuery>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(SearchQuery other)
        {
            // Two queries are equal when GetSearchArguments builds the same string for both.
            // Settings that produce no argument, such as an Iso8859_1 encoding or the
            // Default search type, have no effect on equality.
            return other != null && other.ToString() == ToString();
        }

        #endregion // IEquatable<SearchQuery> 

        #region Interface: ISearchArgument

        /// <summary>
        /// Searches the arguments.
        /// </summary>
        /// <returns>
        /// A string.
        /// </returns>
        public override string ToString()
        {
            return GetSearchArguments();
        }

        #endregion // ISearchArgument 

        #region Call: GetHashCode

        /// <summary>
        /// Provides the hash code.
        /// </summary>
        /// <returns>
        /// The hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the built query string, so changing any emitted property changes
            // it. Don't change a query while it is a key in a hashed collection.
            return ToString().GetHashCode();
        }

        #endregion // Call: GetHashCode 

        #region Call: Equals

        /// <summary>
        /// Determines whether the specified, is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Anything that is not a SearchQuery, including null, becomes null here, and the typed
            // Equals then returns false.
            return Equals(obj as SearchQuery);
        }

        #endregion // Call: Equals 

        #region Interface: ICloneable<SearchQuery>

        /// <summary>
        /// Clones the SearchQuery.
        /// </summary>
        /// <returns>
        /// A SearchQuery.
        /// </returns>
        public SearchQuery Clone()
        {
            // Page, SiteSearchFilter, HiLowRange, DateRestriction and FileFilter are cloned, so
            // the copy does not share them with the source. Strings are immutable and are assigned
            // as they are. Nullable enum values are copied by value.
            return new SearchQuery
                       {
                           SimplifiedToTraditionalChineseTranslation = SimplifiedToTraditionalChineseTranslation,
                           FilterDuplicateContent = FilterDuplicateContent,
                           InterfaceLanguage = InterfaceLanguage,
                           BoostResultsForCountry = BoostResultsForCountry,
                           AndSearchTerms = AndSearchTerms,
                           SearchTerms = SearchTerms,
                           RequestEncoding = RequestEncoding,
                           ResponseEncoding = ResponseEncoding,
                           Page = Page != null ? Page.Clone() : null,
                           SafetyLevel = SafetyLevel,
                           Country = Country,
                           Language = Language,
                           SearchType = SearchType,
                           SiteSearchFilter = SiteSearchFilter != null ? SiteSearchFilter.Clone() : null,
                           ExactIncludeSearchTerms = ExactIncludeSearchTerms,
                           ExactExcludeSearchTerms = ExactExcludeSearchTerms,
                           LinkSiteUrl = LinkSiteUrl,
                           HiLowRange = HiLowRange != null ? HiLowRange.Clone() : null,
                           OrSearchTerms = OrSearchTerms,
                           AdditionalSearchTerms = AdditionalSearchTerms,
                           DateRestriction =
                               DateRestriction != null ? DateRestriction.Clone() : null,
                           RelatedSiteUrl = RelatedSiteUrl,
                           FileFilter = FileFilter != null ? FileFilter.Clone() : null,
                           ImageFileType = ImageFileType,
                           ImageSize = ImageSize,
                           ImageType = ImageType,
                           License = License,
                           ImageColor = ImageColor,
                           DominantImageColor = DominantImageColor,
                           UserIpAddress =
                               UserIpAddress != null
                                   ? new IPAddress(UserIpAddress.GetAddressBytes())
                                   : null,
                           QuotaUser = QuotaUser,
                           SearchDomain = SearchDomain,
                       };
        }

        #endregion // ICloneable<SearchQuery> 

        #region Interface: ISearchArgument

        /// <summary>
        /// Gets GetSearchArguments of the search arguments for this instance.
        /// </summary>
        /// <returns>
        /// The string.
        /// </returns>
        public string GetSearchArguments()
        {
            // Arguments appear in the order they are added here. That order fixes the query
            // string, and through it the hash code and equality, so reordering these blocks
            // changes which queries compare equal.
            var arguments = new List<string>();

            // c2coff

            if (SimplifiedToTraditionalChineseTranslation != null)
            {
                // The key comes from the SearchKey attribute of the member named in the
                // expression, not from the value, so renaming the property without keeping its
                // attribute changes nothing in the output.
                var searchKey = SimplifiedToTraditionalChineseTranslation.GetSearchKeyAttribute<SearchQuery>(
                        () => NameOf<SearchQuery>.Member(x => x.SimplifiedToTraditionalChineseTranslation));

                // c2coff=1 turns the translation off, so the opposite state's SearchValue is sent.
                var searchValue =
                    (SimplifiedToTraditionalChineseTranslation == SwitchState.On ? SwitchState.Off : SwitchState.On).GetSearchValueAttribute();

                var searchArgument =
                    SearchArgument.GetSearchArgument(searchKey, searchValue);

                arguments.Add(searchArgument);
            }

            // filter

            if (FilterDuplicateContent != null)
            {
                var searchKey =
                    FilterDuplicateContent.GetSearchKeyAttribute<SearchQuery>(
                        () => NameOf<SearchQuery>.Member(x => x.FilterDuplicateContent));
                var searchValue = FilterDuplicateContent.GetSearchValueAttribute();
                var searchArgument =
                    SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // hl

            if (InterfaceLanguage != null)
            {
                var searchKey =
                    InterfaceLanguage.GetSearchKeyAttribute<SearchQuery>(
                        () => NameOf<SearchQuery>.Member(x => x.InterfaceLanguage));
                // The interface language sends its language-code attribute rather than a
                // search-value attribute.
                var searchValue = InterfaceLanguage.GetLanguageCodeAttribute();
                var searchArgument =
                    SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // gl

            if (BoostResultsForCountry != null)
            {
                var searchKey =
                   BoostResultsForCountry.GetSearchKeyAttribute<SearchQuery>(
                        () => NameOf<SearchQuery>.Member(x => x.BoostResultsForCountry));

                // The country boost sends the geolocation attribute of the country, while cr below
                // uses the country-filter attribute of the same enum.
                var searchValue =
                    BoostResultsForCountry.GetGeolocationAttribute();

                var searchArgument =
                    SearchArgument.GetSearchArgument(searchKey, searchValue);

                arguments.Add(searchArgument);
            }

            // hq

            if (!string.IsNullOrEmpty(AndSearchTerms))
            {
                var searchKey =
                        AndSearchTerms.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.AndSearchTerms));

                // Spaces become '+', the form encoding of a space. For example, "red car" is sent
                // as "red+car". Other characters reach GetSearchArgument unchanged.
                var searchValue =
                        AndSearchTerms.Replace(' ', '+');

                var searchArgument =
                    SearchArgument.GetSearchArgument(searchKey, searchValue);

                arguments.Add(searchArgument);
            }

            // q

            if (!string.IsNullOrEmpty(SearchTerms))
            {
                var searchKey =  SearchTerms.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.SearchTerms));
                // Spaces in the main terms are replaced the same way, so "a b c" becomes "a+b+c".
                var searchValue = SearchTerms.Replace(' ', '+');

                var searchArgument =
                    SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // oe

            if (ResponseEncoding != null && ResponseEncoding != EncodingScheme.Iso8859_1)
            {
                // Iso8859_1 is skipped above as the default, so only another scheme reaches here.
                var searchKey =
                    ResponseEncoding.GetSearchKeyAttribute<SearchQuery>(
                        () => NameOf<SearchQuery>.Member(x => x.ResponseEncoding));
                var searchValue =
                    ResponseEncoding.GetSearchValueAttribute();
                // ToLower applies to the whole key=value pair, not just the value.
                var searchArgument =
                    SearchArgument.GetSearchArgument(searchKey, searchValue).ToLower();
                arguments.Add(searchArgument);
            }

            // ie

            if (RequestEncoding != null && RequestEncoding != EncodingScheme.Iso8859_1)
            {
                var searchKey =
                        RequestEncoding.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.RequestEncoding));
                var searchValue =
                        RequestEncoding.GetSearchValueAttribute();
                // The request encoding is lowercased as a whole pair, the same as the response
                // encoding.
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue).ToLower();
                arguments.Add(searchArgument);
            }

            // num page start

            if (Page != null)
            {
                // Page supplies a complete fragment with its own keys, which may hold several
                // pairs already joined. It is added as a single entry.
                arguments.Add(Page.GetSearchArguments());
            }

            // safe

            var key =
                    SafetyLevel.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.SafetyLevel));

            // SafetyLevel is not nullable, so safe is emitted on every call, even when it holds
            // its default enum value. Because of this, the argument list is never empty at the
            // join.
            var value =
                    SafetyLevel.GetSearchValueAttribute();

            var argument =
                    SearchArgument.GetSearchArgument(key, value);

            arguments.Add(argument);

            // cr

            if (Country != null)
            {
                var searchKey =
                        Country.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.Country));
                // The cr value comes from the country-filter attribute, unlike the gl value, which
                // comes from the geolocation attribute.
                var searchValue =
                        Country.GetCountryFilterAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // lr

            if (Language != null)
            {
                var searchKey =
                        Language.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.Language));
                var searchValue =
                        Language.GetSearchValueAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }


            // search type

            if (SearchType != null && SearchType != Types.SearchType.WebPages)
            {
                // A null or Default search type adds no argument.
                var searchKey =
                        SearchType.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.SearchType));
                var searchValue =
                       SearchType.GetSearchValueAttribute();
                var searchArgument =
                       SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // site search filter

            if (SiteSearchFilter != null)
            {
                // The site search filter supplies its own keys and values as one fragment.
                arguments.Add(SiteSearchFilter.GetSearchArguments());
            }

            // as_epq

            if (!string.IsNullOrEmpty(ExactIncludeSearchTerms))
            {
                var searchKey =
                        ExactIncludeSearchTerms.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.ExactIncludeSearchTerms));

                // Only spaces are turned into '+'. Quotes or other characters in the phrase pass
                // through as they are.
                var searchValue =
                        ExactIncludeSearchTerms.Replace(' ', '+');

                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);

                arguments.Add(searchArgument);
            }

            // as_eq

            if (!string.IsNullOrEmpty(ExactExcludeSearchTerms))
            {
                var searchKey =
                        ExactExcludeSearchTerms.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.ExactExcludeSearchTerms));
                var searchValue =
                        ExactExcludeSearchTerms.Replace(' ', '+');
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // as_lq

            if (!string.IsNullOrEmpty(LinkSiteUrl))
            {
                var searchKey =
                        LinkSiteUrl.GetSearchKeyAttribute<SearchQuery>(
                            () => NameOf<SearchQuery>.Member(x => x.LinkSiteUrl));

                // URLs are passed without the space replacement that the term fields get.
                var searchValue =
                        LinkSiteUrl;

                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);

                arguments.Add(searchArgument);
            }

            // gtvalX: as_ylo - as_yhi

            if (HiLowRange != null)
            {
                // The range object builds its own low and high arguments, so no key is looked up
                // here.
                arguments.Add(HiLowRange.GetSearchArguments());
            }

            // as_oq

            if (!string.IsNullOrEmpty(OrSearchTerms))
            {
                var searchKey =
                        OrSearchTerms.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.OrSearchTerms));
                var searchValue =
                        OrSearchTerms.Replace(' ', '+');
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // as_q

            if (!string.IsNullOrEmpty(AdditionalSearchTerms))
            {
                var searchKey =
                        AdditionalSearchTerms.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.AdditionalSearchTerms));
                var searchValue = AdditionalSearchTerms.Replace(' ', '+');
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // as_qdr

            if (DateRestriction != null)
            {
                var searchKey =
                    DateRestriction.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.DateRestriction));
                // DateRestriction supplies only the value, and the as_qdr key comes from this
                // class. The other nested filters write their own keys.
                var searchValue =
                        DateRestriction.GetSearchArguments();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // as_rq

            if (!string.IsNullOrEmpty(RelatedSiteUrl))
            {
                var searchKey =
                        RelatedSiteUrl.GetSearchKeyAttribute<SearchQuery>(
                            () => NameOf<SearchQuery>.Member(x => x.RelatedSiteUrl));

                // The related URL is used as it is, the same as LinkSiteUrl.
                var searchValue = RelatedSiteUrl;

                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);

                arguments.Add(searchArgument);
            }

            // file filter

            if (FileFilter != null)
            {
                // The whole file filter fragment is lowercased, including any keys it contains.
                var searchArgument =
                    FileFilter.GetSearchArguments().ToLower();

                arguments.Add(searchArgument);
            }

            // as_filetype

            if (ImageFileType != null)
            {
                var searchKey =
                    ImageFileType.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.ImageFileType));
                // This value is sent under as_filetype, the same key used for document format
                // restrictions.
                var searchValue =
                        ImageFileType.GetSearchValueAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // imgsz

            if (ImageSize != null)
            {
                var searchKey =
                        ImageSize.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.ImageSize));
                var searchValue =
                        ImageSize.GetSearchValueAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // imgType

            if (ImageType != null)
            {
                var searchKey =
                        ImageType.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.ImageType));
                var searchValue =
                        ImageType.GetSearchValueAttribute();
                // The imgType pair is lowercased in full, key included.
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue).ToLower();
                arguments.Add(searchArgument);
            }

            // as_rights

            if (License != null)
            {
                var searchKey =
                        License.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.License));
                var searchValue =
                        License.GetSearchValueAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // imgc

            if (ImageColor != null)
            {
                var searchKey =
                        ImageColor.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.ImageColor));
                var searchValue =
                        ImageColor.GetSearchValueAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // imgcolor

            if (DominantImageColor != null)
            {
                var searchKey =
                        DominantImageColor.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.DominantImageColor));
                var searchValue =
                        DominantImageColor.GetSearchValueAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // user ip

            if (UserIpAddress != null)
            {
                var searchKey = UserIpAddress.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.UserIpAddress));

                // IPAddress.ToString gives dotted IPv4 text or IPv6 text. The later lowercasing
                // changes only the hex letters of an IPv6 address.
                var searchValue =
                        UserIpAddress.ToString();

                var searchArgument =
                       SearchArgument.GetSearchArgument(searchKey, searchValue).ToLower();

                arguments.Add(searchArgument);
            }

            // quota user

            if (!string.IsNullOrEmpty(QuotaUser))
            {
                var searchKey = QuotaUser.GetSearchKeyAttribute<SearchQuery>(() => NameOf<SearchQuery>.Member(x => x.QuotaUser));
                // Spaces in the quota user become '+'. The 40-character limit is not checked here,
                // so a query that fails Validate still produces a quotaUser argument.
                var searchValue = QuotaUser.Replace(' ', '+');
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // googlehost

            if (SearchDomain.HasValue)
            {
                var searchKey =
                        SearchDomain.GetSearchKeyAttribute<SearchQuery>(
                                () => NameOf<SearchQuery>.Member(x => x.SearchDomain));
                // The googlehost value comes from the domain attribute of the country.
                var searchValue =
                        SearchDomain.GetDomainAttribute();
                var searchArgument =
                        SearchArgument.GetSearchArgument(searchKey, searchValue);
                arguments.Add(searchArgument);
            }

            // Entries are joined with '&' and no leading '?', so the caller must add the separator
            // before the query string.
            return string.Join(SearchArgument.ArgumentSeparator.ToString(), arguments.ToArray());
        }

        #endregion // Interface: ISearchArgument 
    }
}
