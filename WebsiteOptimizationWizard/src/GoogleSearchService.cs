/*
 * Runs one custom search request per requested page with the configured API key and engine id, and
 * gathers the items of all pages into one list in page order. Any failure inside the try shows its
 * message in a message box and returns null instead of a list.
 */
using System;
using System.Collections.Generic;
using dalmeTia.Search;
using DevComponents.DotNetBar;

internal class GoogleSearchService
{
    public static List<SearchItem> SearchGoogle(string SearchTerms, int seitenanzahl, string languageCode)
    {
        List<SearchItem> returnValue = new List<SearchItem>();
        dalmeTia.Search.Types.Language SelectedLanguage;

        // Only "en" selects English; "de", null and any other code fall back to German.
        if (languageCode == "de")
        {
            SelectedLanguage = dalmeTia.Search.Types.Language.German;
        }
        else
        {
            if (languageCode == "en")
            {
                SelectedLanguage = dalmeTia.Search.Types.Language.English;
            }
            else
            {
                SelectedLanguage = dalmeTia.Search.Types.Language.German;
            }
        }

        SearchResult result = new SearchResult();
        // These two objects are built outside the try, so a failure here reaches the caller
        // instead of the message box.
        dalmeTia.Search.Authentication.ApiKeyAuth APIAuth = new dalmeTia.Search.Authentication.ApiKeyAuth(AppHost.Configuration.GoogleCustomSearchAPIKey);
        dalmeTia.Search.SearchEngines.SearchEngine defaultSearchEngine = new dalmeTia.Search.SearchEngines.SearchEngineIdBased(AppHost.Configuration.GoogleCustomSearchEngineID);

        try
        {
            dalmeTia.Search.GoogleCustomSearch googleCustomSearch = new dalmeTia.Search.GoogleCustomSearch(APIAuth, defaultSearchEngine, true);

            // Pages run from 1 up to seitenanzahl inclusive, so 3 makes three requests, for pages
            // 1, 2 and 3. Zero or a negative count skips the loop and returns an empty list.
            for (int page = 1; page <= seitenanzahl; page++)
            {
                dalmeTia.Search.SearchQuery query = new dalmeTia.Search.SearchQuery();
                query.SearchTerms = SearchTerms;
                // The Page is built from the 1-based loop counter and a fixed second argument of
                // 10.
                query.Page = new dalmeTia.Search.Types.Page(Convert.ToUInt32(page), Convert.ToUInt32(10));
                query.Language = SelectedLanguage;


                result = googleCustomSearch.Search(query);

                for (int i = 0; i <= result.Items.Count - 1; i++)
                    returnValue.Add(result.Items[i]);
            }
            return returnValue;
        }
        catch(Exception e)
        {
            MessageBoxEx.Show(e.Message);
            return null;
        }
        
    }
}
