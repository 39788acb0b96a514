namespace dalmeTia.Search.Types
{
    using System;
    using Descriptors;
    using Helpers;

    /// <summary>
    /// Site restriction argument that pairs one site with an include or exclude flag.
    /// </summary>
    public class SiteSearchFilter : ICloneable<SiteSearchFilter>, ISearchArgument
    {
        [SearchKey("as_sitesearch")]
        public string SiteUrl { get; private set; }

        [SearchKey("as_dt")]
        public IncludeExclude IncludeOrExclude { get; private set; }

        public SiteSearchFilter(string siteUrl, IncludeExclude includeOrExclude)
        {
            SiteUrl = siteUrl;
            IncludeOrExclude = includeOrExclude;
        }

        /// <summary>
        /// Creates a new instance of <see cref="SiteSearchFilter"/> with the same data as the
        /// current object.
        /// </summary>
        /// <returns>A new <see cref="SiteSearchFilter"/> object.</returns>
        public SiteSearchFilter Clone()
        {
            return new SiteSearchFilter(SiteUrl, IncludeOrExclude);
        }

        public SiteSearchFilter SetSiteUrl(string siteUrl)
        {
            SiteUrl = siteUrl;
            return this;
        }

        /// <summary>
        /// Include, Exclude and SetIncludeExclude all mutate this instance and return it for
        /// chaining.
        /// </summary>
        public SiteSearchFilter Include()
        {
            IncludeOrExclude = IncludeExclude.Include;
            return this;
        }

        public SiteSearchFilter Exclude()
        {
            IncludeOrExclude = IncludeExclude.Exclude;
            return this;
        }

        public SiteSearchFilter SetIncludeExclude(IncludeExclude includeExclude)
        {
            IncludeOrExclude = includeExclude;
            return this;
        }

        /// <summary>
        /// The include/exclude value comes from the enum member's SearchValue attribute, and the
        /// site value from the SiteUrl string via GetSearchValueAttribute.
        /// </summary>
        public string GetSearchArguments()
        {
            var includeExcludeConversion = IncludeOrExclude.GetSearchKeyAttribute<SiteSearchFilter>(() => NameOf<SiteSearchFilter>.Member(x => x.IncludeOrExclude));
            var includeExcludeStatement = IncludeOrExclude.GetSearchValueAttribute();

            var includeExcludeArgument = SearchArgument.GetSearchArgument(includeExcludeConversion, includeExcludeStatement, '=');

            var siteConversion = SiteUrl.GetSearchKeyAttribute<SiteSearchFilter>(() => NameOf<SiteSearchFilter>.Member(x => x.SiteUrl));
            var siteStatement = SiteUrl.GetSearchValueAttribute();

            var siteArgument = SearchArgument.GetSearchArgument(siteConversion, siteStatement, '=');

            // Like SearchRange, the two arguments are joined with '&', and the include/exclude
            // part always comes before the site.
            // Both parts are always emitted, even when SiteUrl is null or empty.
            return string.Join(SearchArgument.ArgumentSeparator.ToString(), new[] { includeExcludeArgument, siteArgument });
        }
    }
}
