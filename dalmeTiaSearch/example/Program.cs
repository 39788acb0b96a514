/*
 * Sets GoogleCustomSearch.ServiceUrl, then chains one query from the API key, the engine id, the
 * arguments from the fourth on joined by spaces, and page 1 of size 10. Page turns that page into
 * num=10&start=1. The program then prints the total, a spelling suggestion when one comes back,
 * and each item's title and link.
 */
using System;
using System.Linq;
using dalmeTia.Search;
using dalmeTia.Search.Authentication;
using dalmeTia.Search.SearchEngines;
using dalmeTia.Search.Types;

/// <summary>
/// Searches a Custom Search service through GoogleFluentCustomSearch and prints titles and links.
/// Usage: Example.exe &lt;service url&gt; &lt;api key&gt; &lt;engine id&gt; &lt;search terms...&gt;
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: Example.exe <service url> <api key> <engine id> <search terms...>");
            // Exit code 2 means fewer than the four required arguments; 0 is returned after
            // printing.
            return 2;
        }
        GoogleCustomSearch.ServiceUrl = args[0];
        var result = new GoogleFluentCustomSearch()
            .SetAuthenticator(new ApiKeyAuth(args[1]))
            .SetSearchEngine(new SearchEngineIdBased(args[2]))
            .SetSearchTerms(string.Join(" ", args.Skip(3)))
            .SetPage(new Page(1, 10))
            .Search();
        Console.WriteLine("{0} results", result.SearchInformation.TotalResults);
        if (result.SearchSpelling != null)
        {
            Console.WriteLine("Did you mean: {0}", result.SearchSpelling.CorrectedQuery);
        }
        foreach (var item in result.Items)
        {
            Console.WriteLine("{0}\n  {1}", item.Title, item.Link);
        }
        return 0;
    }
}
