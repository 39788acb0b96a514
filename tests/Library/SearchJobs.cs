using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using dalmeTia.Search;
using dalmeTia.Search.Authentication;
using dalmeTia.Search.SearchEngines;
using dalmeTia.Search.Types;
using GoogleSearch;
using Xunit;

// The Custom Search stand-in on a free 127.0.0.1 port, serving five documents from a temp folder.
public sealed class SearchStandIn : IDisposable
{
    public readonly SearchServer Server;
    /// <summary>
    /// A GUID in the folder name keeps each fixture instance on its own folder.
    /// </summary>
    readonly string m_folder = Path.Combine(Path.GetTempPath(), "gsearch-" + Guid.NewGuid().ToString("N"));

    public SearchStandIn()
    {
        Directory.CreateDirectory(m_folder);
        for (var i = 1; i <= 5; i++)
            File.WriteAllText(Path.Combine(m_folder, "doc" + i + ".html"), "<html><head><title>Optimization guide " + i +
                "</title><meta name=\"description\" content=\"Guide " + i + "\"></head><body><p>Part " + i + " of website optimization.</p></body></html>");
        // BaseUrl reports the address actually bound, so links and the service URL are built from
        // it rather than from a fixed port.
        Server = new SearchServer(m_folder, 0);
        GoogleCustomSearch.ServiceUrl = Server.BaseUrl + "customsearch/v1";
    }

    public void Dispose()
    {
        // The server is stopped before its folder is deleted, so nothing is served from files that
        // are being removed.
        Server.Dispose();
        Directory.Delete(m_folder, true);
    }
}

[Collection("GoogleSearch")]
public class SearchJobs : IClassFixture<SearchStandIn>
{
    readonly SearchServer m_server;
    public SearchJobs(SearchStandIn standIn) { m_server = standIn.Server; }

    /// <summary>
    /// The third argument turns the free-API restriction on or off.
    /// Page_size_is_lowered_to_10_only_under_the_free_API_restriction shows it capping the page
    /// size at 10.
    /// </summary>
    static GoogleCustomSearch Client(bool enforce = true) => new GoogleCustomSearch(new ApiKeyAuth("K"), new SearchEngineIdBased("C"), enforce);
    static SearchQuery Query(string terms, uint page = 1, uint size = 2) => new SearchQuery { SearchTerms = terms, Page = new Page(page, size) };

    [Fact]
    public void Search_sends_the_query_and_reads_the_reply()
    {
        var query = Query("website optimization", 2);
        query.Language = Language.German;
        query.SafetyLevel = SafetyLevel.High;
        query.SiteSearchFilter = new SiteSearchFilter("127.0.0.1", IncludeExclude.Include);
        var result = Client().Search(query);
        // The start index comes from page and size: page 2 of size 2 gives (2−1)×2+1 = 3. The key
        // and engine id lead the query and "alt=json&client=google-csbe" ends it.
        Assert.Equal("key=K&cx=C&q=website+optimization&num=2&start=3&safe=high&lr=lang_de&as_dt=i&as_sitesearch=127.0.0.1&alt=json&client=google-csbe", m_server.LastQuery);
        Assert.Equal(new[] { "Optimization guide 3", "Optimization guide 4" }, result.Items.Select(x => x.Title));
        Assert.Equal(m_server.BaseUrl + "doc3.html", result.Items[0].Link);
        Assert.Equal("Guide 3", result.Items[0].PageMap.MetaTags.Single(x => x.Key == "description").Value);
        // TotalResults counts all five documents, not the two on the page.
        Assert.Equal(5u, result.SearchInformation.TotalResults);
        Assert.Null(result.SearchSpelling);

        // A misspelt query returns no items but carries the corrected spelling.
        var misspelt = Client().Search(Query("websit optimizaton"));
        Assert.Empty(misspelt.Items);
        Assert.Equal("website optimization", misspelt.SearchSpelling.CorrectedQuery);
    }

    [Theory, InlineData(false), InlineData(true)]
    public async Task SearchAsync_hands_the_result_to_the_callback(bool useThreadPool)
    {
        var done = new TaskCompletionSource<Tuple<SearchResult, bool>>();
        // The callback records which kind of thread ran it, so the useThreadPool flag can be
        // checked.
        Client().SearchAsync(Query("optimization"), r => done.SetResult(Tuple.Create(r, Thread.CurrentThread.IsThreadPoolThread)), useThreadPool);
        // The 20-second delay makes the test fail instead of hanging if the callback never fires.
        Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(20000)));
        var (result, onPool) = await done.Task;
        Assert.Equal(2, result.Items.Count);
        Assert.Equal(useThreadPool, onPool);
    }

    [Fact]
    public void Next_and_previous_page_queries_fetch_the_neighbouring_pages()
    {
        var first = Client().Search(Query("optimization"));
        var second = Client().Search(first.NextPageQuery);
        Assert.Equal("Optimization guide 3", second.Items[0].Title);
        // Going forward and then back gives a query equal to the first one. Building NextPageQuery
        // does not change first.SearchQuery, which stays on page 1.
        Assert.Equal(first.SearchQuery, second.PreviousPageQuery);
        Assert.Equal(1u, first.SearchQuery.Page.PageNumber);
        // On page 1 the previous-page query stays at page 1 rather than going to 0.
        Assert.Equal(1u, first.PreviousPageQuery.Page.PageNumber);
    }

    [Fact]
    public void Fluent_builder_sets_clears_and_searches()
    {
        var fluent = new GoogleFluentCustomSearch().SetAuthenticator(new ApiKeyAuth("K")).SetSearchEngine(new SearchEngineIdBased("C"))
            .SetSearchTerms("optimization").SetExactIncludeSearchTerms("website optimization").SetExactExcludeSearchTerms("guide 9")
            .ClearExactExcludeSearchTerms().SetPageSize(3).EnableGooglePageRestriction();
        Assert.Equal(3, fluent.Search().Items.Count);
        // The cleared exact-exclude terms leave no "as_eq" key. The page size of 3 gives
        // "num=3&start=1".
        Assert.Equal("key=K&cx=C&q=optimization&num=3&start=1&safe=off&as_epq=website+optimization&alt=json&client=google-csbe", m_server.LastQuery);
        // After ClearPage the same builder gets all five documents back.
        Assert.Equal(5, fluent.ClearPage().Search().Items.Count);
    }

    /// <summary>
    /// Each case has one fault: no search terms, page number 0, or a 41-character QuotaUser.
    /// </summary>
    public static IEnumerable<object[]> InvalidQueries => new[]
    {
        new object[] { new SearchQuery { Page = new Page(1, 10) } },
        new object[] { Query("optimization", 0) },
        new object[] { new SearchQuery { SearchTerms = "optimization", QuotaUser = new string('u', 41) } },
    };

    [Theory, MemberData(nameof(InvalidQueries))]
    public void Invalid_query_is_refused_by_every_entry_point(SearchQuery query)
    {
        Assert.Throws<ArgumentException>(() => Client().Search(query));
        // Assert.Throws matches the exact type, so the asynchronous entry points must throw
        // ArgumentNullException while the synchronous ones throw ArgumentException.
        Assert.Throws<ArgumentNullException>(() => Client().SearchAsync(query, r => { }));
        var fluent = new GoogleFluentCustomSearch().SetSearchQuery(query).OnSearchComplete(r => { });
        Assert.Throws<ArgumentException>(() => fluent.Search());
        Assert.Throws<ArgumentNullException>(() => fluent.SearchAsync());
    }

    [Theory, InlineData(true), InlineData(false)]
    public void Page_size_is_lowered_to_10_only_under_the_free_API_restriction(bool enforce)
    {
        var query = Query("optimization", 1, 25);
        if (enforce) Assert.Equal(5, Client(true).Search(query).Items.Count);
        else Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)Assert.Throws<WebException>(() => Client(false).Search(query)).Response).StatusCode);
        Assert.Contains(enforce ? "&num=10&" : "&num=25&", m_server.LastQuery);
        // The lowering is written into the caller's own Page object, not only into the request.
        Assert.Equal(enforce ? 10u : 25u, query.Page.PageSize);
    }
}
