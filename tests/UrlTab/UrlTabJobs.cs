/*
 * Drives the tab that frmMain opens for a checked URL: adding competitor pages, finding them
 * through Google Custom Search, checking them and comparing one of them. The constructor writes
 * the HTML pages into two folders, serves each folder with a SearchServer and points the Google
 * service at the second one. It then creates a one-URL project, runs the main check to its end and
 * double-clicks the row, so every test starts with a fresh, empty tab. Work started on background
 * tasks is awaited with Pump, which keeps the message loop running. Dispose closes the form and
 * servers before deleting the pages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dalmeTia.Search;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using GoogleSearch;
using WebsiteOptimizationWizard;
using Xunit;

// The tab of a checked own page (frmMain's double-click). The own page and the competitor pages
// come from two stand-in servers on 127.0.0.1; the second one also answers the Google searches.
[Collection("GoogleSearch")]
public class UrlTabJobs : IDisposable
{
    static T F<T>(object o, string field) => Ui.F<T>(o, field);
    static void Do(object o, string handler, EventArgs e = null) => Ui.Do(o, handler, e);
    /// <summary>
    /// Polls the condition and runs Application.DoEvents between checks, so callbacks posted to the
    /// form are handled on this thread. It fails after 30 s.
    /// </summary>
    static void Pump(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done()) { Assert.True(clock.ElapsedMilliseconds < 30000, "workers did not end"); Application.DoEvents(); System.Threading.Thread.Sleep(2); }
    }
    /// <summary>
    /// The title also fills the description (with a full stop) and the H1, so a page's keyword
    /// match depends on its title and text alone.
    /// </summary>
    static string Page(string title, string text) => "<html><head><title>" + title + "</title><meta name=\"description\" content=\"" + title + ".\"></head><body><h1>" + title + "</h1><p>" + text + "</p></body></html>";

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder, servers and
    /// project.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "urltab-" + Guid.NewGuid().ToString("N"));
    readonly SearchServer own, web;
    readonly frmMain main;
    readonly GridRow ownRow;
    readonly URLTabControl tab;

    public UrlTabJobs()
    {
        Directory.CreateDirectory(Path.Combine(folder, "own"));
        Directory.CreateDirectory(Path.Combine(folder, "web"));
        File.WriteAllText(Path.Combine(folder, "own", "own.html"), Page("Garden tools shop", "We sell garden tools: spades, rakes and hoes."));
        File.WriteAllText(Path.Combine(folder, "web", "a.html"), Page("Garden tools guide", "How to choose garden tools for every season."));
        File.WriteAllText(Path.Combine(folder, "web", "b.html"), Page("Kitchen knives", "Sharp knives for the kitchen."));
        File.WriteAllText(Path.Combine(folder, "web", "c.html"), Page("Old garden tools", "Repairing garden tools."));
        own = new SearchServer(Path.Combine(folder, "own"), 0);
        web = new SearchServer(Path.Combine(folder, "web"), 0);
        // This is a static setting. The "GoogleSearch" collection keeps tests that share it from
        // running at the same time.
        GoogleCustomSearch.ServiceUrl = web.BaseUrl + "customsearch/v1";
        MessageBoxEx.AutoAnswer = (t, c, b) => DialogResult.OK;

        main = TestHost.MainForm();
        string name = "tab" + Guid.NewGuid().ToString("N").Substring(0, 8);
        ProjectDatabase.GetProjectNames(); // as the new-project dialog does first
        ProjectDatabase.CreateProject(own.BaseUrl, name);
        ProjectDatabase.LoadProject(name);
        // The text after the pipe becomes the URL's keyword, and its category is the first id in
        // PageNamesById.
        ProjectDatabase.ImportUrls(new[] { own.BaseUrl + "own.html|garden tools" }.ToList(), AppHost.PageNamesById.Keys.First(), false);
        GridPanel grid = F<SuperGridControl>(main, "gridUrls").PrimaryGrid;
        // The grid must hold the row before the check, which works on the grid's rows.
        ProjectDatabase.RefreshResultsGrid(grid);
        Do(main, "ButtonCheck_Click");
        // runningTasks falls back to zero once every check task has ended, so the stored result
        // exists before the row is opened.
        Pump(() => F<int>(main, "runningTasks") == 0);
        ownRow = (GridRow)grid.Rows[0];

        Do(main, "GridUrls_RowDoubleClick", new GridRowDoubleClickEventArgs(ownRow));
        // The double-click appends a tab, so the last one holds the new URLTabControl.
        tab = F<SuperTabControl>(main, "tabControlMain").Tabs.OfType<SuperTabItem>().Last().AttachedControl.Controls.OfType<URLTabControl>().Single();
    }

    /// <summary>
    /// The servers are stopped before their folder is deleted, because they serve files from it.
    /// </summary>
    public void Dispose()
    {
        MessageBoxEx.AutoAnswer = null;
        main.Dispose();
        own.Dispose();
        web.Dispose();
        Directory.Delete(folder, true);
    }

    GridRow[] Rows => F<SuperGridControl>(tab, "gridPages").PrimaryGrid.Rows.Cast<GridRow>().ToArray();
    /// <summary>
    /// Cell 1 of each row holds the page URL.
    /// </summary>
    string[] Urls => Rows.Select(r => (string)r.Cells[1].Value).ToArray();

    /// <summary>
    /// Fills frmURLAdd with one absolute URL per line, taken from the second server, and confirms
    /// it.
    /// </summary>
    void AddCompetitors(params string[] pages)
    {
        using (TestHost.WhenShown<frmURLAdd>(f =>
        {
            Assert.False(F<Control>(f, "textBoxX3").Visible); // no category for competitors
            F<TextBox>(f, "textBoxX2").Text = string.Join(Environment.NewLine, pages.Select(p => web.BaseUrl + p));
            F<Button>(f, "buttonX1").PerformClick();
        }))
            Do(tab, "ButtonAddUrls_Click");
    }

    [Fact]
    public void DoubleClickOpensOneTabPerUrlWithItsStoredResult()
    {
        var tabs = F<SuperTabControl>(main, "tabControlMain").Tabs;
        SuperTabItem item = tabs.OfType<SuperTabItem>().Last();
        // The tab's tag carries the row id from cell 0, and its tooltip carries the URL.
        Assert.Equal(Convert.ToInt32(ownRow.Cells[0].Value), ((SettingEntry)item.Tag).Id);
        Assert.Equal(own.BaseUrl + "own.html", item.Tooltip);
        AnalyzeDocument doc = F<AnalyzeDocument>(tab, "ownDocument");
        Assert.Equal(new object[] { "Garden tools shop", "garden tools", ownRow.Cells[4].Value }, new object[] { doc.Title, doc.Keyword, doc.AnalyzeTotalSum });
        // The competitor grid has 13 columns and starts with no rows.
        Assert.Equal(13, F<SuperGridControl>(tab, "gridPages").PrimaryGrid.Columns.Count);
        Assert.Empty(Rows);

        int count = tabs.Count;
        // Opening the same row again selects its tab and adds none.
        Do(main, "GridUrls_RowDoubleClick", new GridRowDoubleClickEventArgs(ownRow));
        Assert.Equal(count, tabs.Count);
    }

    [Fact]
    public void AddedCompetitorsAreStoredForThisUrlOnce()
    {
        AddCompetitors("a.html", "b.html");
        Assert.Equal(new[] { web.BaseUrl + "a.html", web.BaseUrl + "b.html" }, Urls);
        Assert.All(Rows, r => Assert.Equal("garden tools", r.Cells[2].Value));

        // b.html is already stored for this URL, so only c.html is added. Every row takes the own
        // URL's keyword.
        AddCompetitors("b.html", "c.html");
        Assert.Equal(new[] { "a.html", "b.html", "c.html" }, Urls.Select(u => u.Substring(web.BaseUrl.Length)));
    }

    [Fact]
    public void GoogleSearchNeedsTheOptionsKeyAndStoresTheFoundPages()
    {
        AppHost.Configuration.GoogleCustomSearchAPIKey = AppHost.Configuration.GoogleCustomSearchEngineID = "";
        // With both settings empty, the search finds nothing and adds no row.
        Do(tab, "ButtonGoogle_Click"); // the stand-in refuses a query without key
        Assert.Empty(Rows);

        using (TestHost.WhenShown<frmOptions>(f =>
        {
            // The options dialog opens on its Google page.
            Assert.Same(F<SuperTabItem>(f, "tiGoogle"), F<SuperTabControl>(f, "tcSettings").SelectedTab);
            F<TextBox>(f, "tbGoogleApiSecret").Text = "my-key";
            F<TextBox>(f, "tbGoogleApiCustEngineId").Text = "my-engine";
            F<Button>(f, "btnOk").PerformClick();
        }))
            Do(tab, "ButtonOptions_Click");
        Do(tab, "ButtonGoogle_Click");

        // The query carries the key, the engine id, the keyword with its space as '+', and the
        // first ten results.
        Assert.StartsWith("key=my-key&cx=my-engine&q=garden+tools&num=10&start=1", web.LastQuery);
        // The rows are sorted because the order of the results is not part of the check.
        Assert.Equal(new[] { web.BaseUrl + "a.html", web.BaseUrl + "c.html" }, Urls.OrderBy(u => u));
        Assert.All(Rows, r => Assert.Equal("garden tools", r.Cells[2].Value));
    }

    [Fact]
    public void CheckGivesEachCompetitorItsScoreAndShortAnalysis()
    {
        AddCompetitors("a.html", "b.html");
        TestHost.ReportTo(main); // creating the tab's controls may have put Mono's own context back
        Do(tab, "ButtonCheck_Click");
        // The button stays disabled while the competitor checks run and is enabled again once they
        // have all ended.
        Assert.False(F<Button>(tab, "buttonCheck").Enabled);
        Pump(() => F<int>(tab, "runningTasks") == 0);
        Assert.True(F<Button>(tab, "buttonCheck").Enabled);

        // Each row's id in cell 0 loads that competitor's stored analysis.
        var docs = Rows.Select(r => { var d = new AnalyzeDocument(); Assert.True(d.LoadURLResultToAnalyzeDocument(Convert.ToInt32(r.Cells[0].Value))); return d; }).ToArray();
        Assert.Equal(docs.Select(d => d.AnalyzeTotalSum.ToString("F2")), Rows.Select(r => r.Cells[11].Value));
        // The title cell (3) is green where the title holds the keyword; 10 is the word count.
        Assert.Equal(new[] { System.Drawing.Color.LightGreen, System.Drawing.Color.Orange }, Rows.Select(r => r.Cells[3].CellStyles.Default.Background.Color1));
        Assert.Equal(docs.Select(d => d.WordCountTextWithoutStopWords.ToString()), Rows.Select(r => r.Cells[10].Value));
        // A fresh grid reads the scores back from the project.
        ProjectDatabase.PopulatePageGrid(F<SuperGridControl>(tab, "gridPages").PrimaryGrid, Convert.ToInt32(ownRow.Cells[0].Value));
        // After the check, cell 11 shows the score with two decimals ("F2"), but a grid read back
        // from the project shows it with "G". A score of 12.5 thus reads "12.50" at first and
        // "12.5" after the reload.
        Assert.Equal(docs.Select(d => string.Format("{0:G}", d.AnalyzeTotalSum)), Rows.Select(r => r.Cells[11].Value));
    }

    [Fact]
    public void ComparisonLoadsTheCheckedCompetitor()
    {
        AddCompetitors("a.html", "b.html");
        TestHost.ReportTo(main); // creating the tab's controls may have put Mono's own context back
        Do(tab, "ButtonCheck_Click");
        Pump(() => F<int>(tab, "runningTasks") == 0);

        // Row 0 is a.html, so its analysis becomes the comparison document.
        Do(tab, "GridPages_RowDoubleClick", new GridRowDoubleClickEventArgs(Rows[0]));
        Assert.Equal("Garden tools guide", F<AnalyzeDocument>(tab, "competitorDocument").Title);
        // The competitors' load-time lines that the URL's report takes in.
        string lines = ProjectDatabase.BuildReportText(Convert.ToInt32(ownRow.Cells[0].Value));
        // There is one table row per checked competitor. The row for a.html holds its URL and its
        // load time with four decimals.
        Assert.Equal(2, lines.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Contains("<tr><td>" + web.BaseUrl + "a.html</td><td><html><Font=\"Arial\"><left>"
            + string.Format("{0:F4}", F<AnalyzeDocument>(tab, "competitorDocument").PageLoadTime) + "</td></tr>", lines);
    }
}
