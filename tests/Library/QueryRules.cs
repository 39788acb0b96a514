/*
 * Tests for building the search query string and for equality. Each test builds a SearchQuery,
 * filter, authenticator or engine in place and compares the generated argument string or an
 * equality result against fixed values, so no state is shared between tests. The expected strings
 * pin both the keys and their order. Spaces are encoded as '+', for example "seo tool" becomes
 * "q=seo+tool". Enum values are written as short codes, so Country.Germany appears as "gl=de",
 * "cr=countryDE" and "googlehost=google.de".
 */
using System;
using System.Net;
using dalmeTia.Search;
using dalmeTia.Search.Authentication;
using dalmeTia.Search.SearchEngines;
using dalmeTia.Search.Types;
using Xunit;

public class QueryRules
{
    [Fact]
    public void Arguments_take_their_keys_from_the_attributes()
    {
        var query = new SearchQuery
        {
            SimplifiedToTraditionalChineseTranslation = SwitchState.On, FilterDuplicateContent = SwitchState.Off,
            InterfaceLanguage = InterfaceLanguage.Amharic, BoostResultsForCountry = Country.Germany, AndSearchTerms = "a b",
            SearchTerms = "seo tool", SafetyLevel = SafetyLevel.Medium, Country = Country.Germany, ExactIncludeSearchTerms = "c d",
            ExactExcludeSearchTerms = "e", LinkSiteUrl = "l.com", OrSearchTerms = "f", AdditionalSearchTerms = "g", RelatedSiteUrl = "r.com",
            ImageSize = ImageSize.Large, ImageType = ImageType.Photo, License = License.PublicDomain, ImageColor = ImageColor.GrayScale,
            DominantImageColor = DominantColor.Blue, UserIpAddress = IPAddress.Parse("10.0.0.1"), QuotaUser = "u 1", SearchDomain = Country.Germany,
        };
        // Every property set above adds one key=value pair in a fixed order. Adding, removing or
        // reordering a property in the query builder changes this whole string, not just one
        // fragment.
        Assert.Equal("c2coff=0&filter=0&hl=am&gl=de&hq=a+b&q=seo+tool&safe=medium&cr=countryDE&as_epq=c+d&as_eq=e&as_lq=l.com&as_oq=f&as_q=g"
            + "&as_rq=r.com&imgsz=large&imgtype=photo&as_rights=cc_publicdomain&imgc=gray&imgcolor=blue&userip=10.0.0.1&quotaUser=u+1&googlehost=google.de",
            query.GetSearchArguments());
    }

    /// <summary>
    /// "safe=off" appears in both cases even though SafetyLevel is never set, so it is the default.
    /// The encoding keys appear only when the pair differs from ISO-8859-1: "oe" is taken from
    /// ResponseEncoding and "ie" from RequestEncoding.
    /// </summary>
    [Theory]
    [InlineData(EncodingScheme.Iso8859_1, EncodingScheme.Iso8859_1, "q=seo&safe=off")]
    [InlineData(EncodingScheme.Utf8, EncodingScheme.Iso8859_2, "q=seo&oe=utf-8&ie=iso-8859-2&safe=off")]
    public void Encodings_are_left_out_at_ISO_8859_1(EncodingScheme response, EncodingScheme request, string expected)
    {
        Assert.Equal(expected, new SearchQuery { SearchTerms = "seo", ResponseEncoding = response, RequestEncoding = request }.GetSearchArguments());
    }

    [Fact]
    public void Filters_and_ranges_write_their_own_fragments()
    {
        var query = new SearchQuery
        {
            SearchTerms = "seo", Language = Language.English, SearchType = SearchType.WebPages, HiLowRange = new SearchRange("5", "9"),
            SiteSearchFilter = new SiteSearchFilter("example.com", IncludeExclude.Exclude),
            DateRestriction = new DateRestriction(TimeUnit.Month, 3), FileFilter = new FileFilter("PDF", IncludeExclude.Include),
        };
        // IncludeExclude.Exclude gives "as_dt=e". Month with 3 gives "as_qdr=m3". The range's two
        // strings become "as_nlo" and "as_nhi". The file filter comes last as "&+filetype:pdf",
        // with the "PDF" passed in written in lower case.
        Assert.Equal("q=seo&safe=off&lr=lang_en&as_dt=e&as_sitesearch=example.com&as_nlo=5&as_nhi=9&as_qdr=m3&+filetype:pdf", query.GetSearchArguments());
        // Changing one property on the same query and rebuilding shows that the argument string is
        // computed fresh on every call.
        query.SearchType = SearchType.Images;
        Assert.Contains("&lr=lang_en&searchtype=image&", query.GetSearchArguments());
    }

    [Theory]
    [InlineData("pdf", true), InlineData(".DOC", true), InlineData("application/PDF", true)]
    [InlineData(null, false), InlineData("", false), InlineData("exe", false), InlineData("pdf/application", false)]
    public void File_type_restriction_takes_known_extensions_and_MIME_types(string fileType, bool valid)
    {
        // The filter starts at "txt", so a rejected value can be seen to leave the earlier
        // restriction in place.
        var filter = new FileFilter("pdf", IncludeExclude.Include).SetFileType("txt");
        if (valid) filter.SetFileType(fileType);
        else Assert.Throws<ArgumentException>(() => filter.SetFileType(fileType));
        // Accepted values are stored exactly as given, so ".DOC" keeps its dot and case. After a
        // throw, "txt" remains.
        Assert.Equal(valid ? fileType : "txt", filter.FileTypeRestriction);
    }

    [Fact]
    public void Clone_is_equal_but_shares_no_page()
    {
        var query = new SearchQuery { SearchTerms = "seo", Page = new Page(2, 10), HiLowRange = new SearchRange("1", "2"), UserIpAddress = IPAddress.Parse("10.0.0.1"),
            License = License.PublicDomain, FileFilter = new FileFilter("pdf", IncludeExclude.Include).SetFileType("txt") };
        // The query carries reference-typed parts (Page, range, IP address, file filter), so the
        // clone is checked both for equal output and for separate objects.
        var clone = query.Clone();
        Assert.Equal(query.GetSearchArguments(), clone.GetSearchArguments());
        Assert.Contains("&+filetype:txt&", query.GetSearchArguments());
        Assert.Contains("&as_rights=cc_publicdomain&", query.GetSearchArguments());
        Assert.Equal(query, clone);
        Assert.Equal(query.GetHashCode(), clone.GetHashCode());
        // Changing the clone's page makes the two unequal while the original stays on page 2. Page
        // is therefore a separate copy and takes part in equality.
        clone.Page.PageNumber = 3;
        Assert.NotEqual(query, clone);
        Assert.Equal(2u, query.Page.PageNumber);
        // A null ResponseEncoding and SearchType.WebPages compare equal to an untouched query, so
        // these are treated as the defaults.
        Assert.Equal(new SearchQuery { SearchTerms = "seo", ResponseEncoding = null, SearchType = SearchType.WebPages }, new SearchQuery { SearchTerms = "seo" });
        // Comparing with an object of another type returns false and does not throw.
        Assert.False(query.Equals("seo"));
    }

    [Fact]
    public void Authenticators_and_engines_are_equal_by_their_text_only()
    {
        // Equality goes by the key or id text: the same text is equal and different text is not.
        Assert.Equal(new ApiKeyAuth("K"), new ApiKeyAuth("K"));
        Assert.NotEqual(new ApiKeyAuth("K"), new ApiKeyAuth("L"));
        Assert.False(new ApiKeyAuth("K").Equals(null));
        Assert.False(new ApiKeyAuth("K").Equals((object)"K"));
        Assert.Equal(new SearchEngineIdBased("C"), new SearchEngineIdBased("C"));
        Assert.False(new SearchEngineIdBased("C").Equals((SearchEngine)null));
        // An engine and an authenticator with the same text "C" are still unequal, so the type is
        // part of the comparison.
        Assert.False(new SearchEngineIdBased("C").Equals((object)new ApiKeyAuth("C")));
    }
}
