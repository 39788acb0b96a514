/*
 * Runs the main window's URL check from start to end, against pages served by an HttpListener on a
 * free loopback port inside the test. It reaches the window through reflection on its private
 * fields and handlers. Each test fills pages, builds a project with Project, starts the check with
 * Check, then spins Pump, which runs the message loop and hooks a progress listener onto each
 * worker the grid rows carry. The server holds each request until that listener exists and the
 * gate is open, so the codes a worker reports once its page arrives are caught, and a test can
 * freeze the first page in the middle of a check. The assertions read the grid cells, the progress
 * codes, the request order and the analysis stored for each row.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WebsiteOptimizationWizard;
using Xunit;

// The URL check (buttonCheck) on a project whose pages a 127.0.0.1 server of the test serves.
public class CheckJobs : IDisposable
{
    /// <summary>
    /// AnalysisRules also uses this page, with the keyword garden, as the page whose total lands
    /// between 50 and 80. Here its title, description, headings, links and images are checked field
    /// by field after a real check.
    /// </summary>
    internal const string Good = "<html><head><title>Garden tools for every garden</title>"
        + "<meta name=\"description\" content=\"Spades, rakes and hoes for the garden.\"></head><body>"
        + "<h1>Garden <em>tools</em></h1><h2>Spades</h2><h2>Rakes</h2><p>Dig the garden with a spade.</p>"
        + "<a href=\"/b.html\">Page B</a><a href=\"http://example.org/x\" rel=\"nofollow\">Elsewhere</a>"
        + "<img src=\"/i.png\" alt=\"A spade\" width=\"10\" height=\"20\"><img src=\"http://cdn.example.org/j.png\"></body></html>";

    readonly HttpListener http = new HttpListener();
    readonly string root;
    /// <summary>
    /// Maps a path to its status code, Content-Type and body. Every path a test imports must be
    /// filled in before Check, because Serve looks it up by path.
    /// </summary>
    readonly Dictionary<string, (int, string, string)> pages = new Dictionary<string, (int, string, string)>();
    /// <summary>
    /// Holds paths in the order their requests arrived. Tests compare it with the expected order or
    /// use its count to see how far a check got.
    /// </summary>
    readonly ConcurrentQueue<string> asked = new ConcurrentQueue<string>();
    // A page is answered once the test watches its worker's progress codes, and while the gate is open.
    readonly ConcurrentDictionary<string, List<int>> codes = new ConcurrentDictionary<string, List<int>>();
    /// <summary>
    /// Starts open. CheckHeldAtTheFirstPage resets it so the first request waits until the test
    /// calls Set.
    /// </summary>
    readonly ManualResetEventSlim gate = new ManualResetEventSlim(true);
    /// <summary>
    /// Collects the texts handed to the message-box hook set in the constructor. An empty list
    /// means the check asked for no dialog.
    /// </summary>
    readonly List<string> messages = new List<string>();
    readonly frmMain form;

    public CheckJobs()
    {
        // Every message box is answered with OK straight away and its text is recorded, so the
        // message loop that Pump runs is never left waiting on a dialog.
        MessageBoxEx.AutoAnswer = (t, c, b) => { lock (messages) messages.Add(t); return DialogResult.OK; };
        form = TestHost.MainForm();
        // A port is found by binding a TcpListener to port 0 and then releasing it. The
        // HttpListener then claims the same port for root.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        http.Prefixes.Add(root);
        http.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    /// <summary>
    /// Undoes the static message-box hook and the current thread's synchronization context before
    /// closing the server and the form.
    /// </summary>
    public void Dispose() { MessageBoxEx.AutoAnswer = null; SynchronizationContext.SetSynchronizationContext(null); http.Close(); form.Dispose(); }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext c;
            // GetContext throws once Dispose closes http, and that ends the loop.
            try { c = http.GetContext(); } catch { return; }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string path = c.Request.Url.AbsolutePath;
                asked.Enqueue(path);
                // Waits up to 8 seconds for Pump to have hooked this path's worker and for the
                // gate to be open. When the wait times out, the page is answered anyway.
                SpinWait.SpinUntil(() => codes.ContainsKey(path) && gate.IsSet, 8000);
                var page = pages[path];
                // Any path containing slow is delayed 300 ms. TwoGoodPages… relies on this when it
                // checks that PageLoadTime is at least 0.3 seconds.
                if (path.Contains("slow")) Thread.Sleep(300);
                // A Content-Type naming 8859 gets its body encoded as ISO-8859-1 (code page
                // 28591), so "ä" is sent as a single byte. The check must honour the charset to
                // read the title back as "Gärten". Every other body is sent as UTF-8.
                byte[] body = (page.Item2.Contains("8859") ? Encoding.GetEncoding(28591) : Encoding.UTF8).GetBytes(page.Item3);
                c.Response.StatusCode = page.Item1;
                c.Response.ContentType = page.Item2;
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            });
        }
    }

    /// <summary>
    /// Reads a private instance field of the form by name. A misspelt name makes GetField return
    /// null, and the call then throws NullReferenceException.
    /// </summary>
    T Field<T>(string name) => (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    GridContainer Grid => Field<SuperGridControl>("gridUrls").PrimaryGrid;
    GridRow Row(int i) => (GridRow)Grid.Rows[i];
    /// <summary>
    /// Invokes a private instance method of the form. Check uses it to run the check button's click
    /// handler with the form as sender, as a real click would.
    /// </summary>
    object Call(string name, params object[] args) => typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    void Check() => Call("ButtonCheck_Click", form, EventArgs.Empty);

    // A project (through the program's own create, load and import) holding the pages, opened in the grid.
    void Project(int maxConnections, params string[] paths)
    {
        // A random suffix of eight hex digits keeps the project names of different tests apart.
        string name = "check" + Guid.NewGuid().ToString("N").Substring(0, 8);
        ProjectDatabase.GetProjectNames(); // as the new-project dialog lists them before it creates one
        Assert.True(ProjectDatabase.CreateProject(root, name));
        Assert.True(ProjectDatabase.LoadProject(name));
        // Each URL is root plus the path, followed by "|garden" to give the keyword. All of them
        // go under the first page name AppHost knows.
        Assert.True(ProjectDatabase.ImportUrls(paths.Select(p => root + p.TrimStart('/') + "|garden").ToList(), AppHost.PageNamesById.Keys.First(), false));
        ProjectDatabase.RefreshResultsGrid(Grid);
        Assert.Equal(paths.Length, Grid.Rows.Count);
        // This is set after the grid is filled. A value of 1 makes rows run one at a time, and the
        // request order asserted in MissingFeed… depends on that.
        AppHost.Configuration.MaxConnections = maxConnections;
    }

    // Pumps the message loop until done, watching the progress codes of every worker the grid rows carry.
    void Pump(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            // A 30-second ceiling fails the test instead of letting it hang.
            Assert.True(clock.ElapsedMilliseconds < 30000, "no end");
            Application.DoEvents();
            foreach (GridRow row in Grid.Rows)
            {
                // Cell 1 holds the row's URL. Its path is the key in codes, and it is the same key
                // Serve waits for.
                string path = new Uri(row.Cells[1].Value.ToString()).AbsolutePath;
                // A row carries its UrlRowAnalyzer in Tag while it is under check, and the tests
                // expect it to be gone afterwards. Each path is hooked only for the first worker
                // seen on it; later workers on the same path are not watched.
                if (row.Tag is UrlRowAnalyzer worker && !codes.ContainsKey(path))
                {
                    var list = new List<int>();
                    worker.Worker.ProgressChanged += (s, e) => list.Add(e.ProgressPercentage);
                    codes[path] = list;
                }
            }
            Thread.Sleep(2);
        }
    }

    static AnalyzeDocument Load(GridRow row)
    {
        // Title starts as null so a test can tell whether loading the stored result supplied one.
        var doc = new AnalyzeDocument() { Title = null };
        Assert.True(doc.LoadURLResultToAnalyzeDocument(Convert.ToInt32(row.Cells[0].Value)));
        return doc;
    }

    [Fact]
    public void TwoGoodPagesAreScoredSavedAndOpenTheAnalysis()
    {
        pages["/a.html"] = (200, "text/html; charset=utf-8", Good);
        pages["/slow.html"] = (200, "text/html; charset=iso-8859-1", "<html><head><title>Gärten</title></head><body><b>Beete</b></body></html>");
        Project(2, "a.html", "slow.html");
        Assert.False((bool)Call("AllUrlsChecked"));

        Check();
        // The check has ended once runningTasks is back to 0.
        Pump(() => Field<int>("runningTasks") == 0);

        Assert.Empty(messages);
        Assert.True(Field<ButtonItem>("buttonAnalysis").Enabled);
        AnalyzeDocument a = Load(Row(0)), b = Load(Row(1));
        // Progress 10 is dropped before comparing. The remaining codes must arrive in exactly this
        // order.
        Assert.Equal(new[] { 20, 30, 90, 100 }, codes["/a.html"].Where(c => c != 10));
        // Cell 4 of each row must show the same total as the analysis stored for that row.
        Assert.Equal(new object[] { a.AnalyzeTotalSum, b.AnalyzeTotalSum }, new[] { Row(0).Cells[4].Value, Row(1).Cells[4].Value });

        Assert.Equal("Garden tools for every garden", a.Title);
        Assert.Equal("Spades, rakes and hoes for the garden.", a.MetaDescription);
        Assert.Equal(new[] { "Garden tools" }, a.H1);
        Assert.Equal(new[] { "Spades", "Rakes" }, a.H2);
        Assert.Equal(new[] { "/b.html||Page B", "http://example.org/x|nofollow|Elsewhere" }, a.InternalLinks.Concat(a.ExternalLinks).Select(l => l.Url + "|" + l.Rel + "|" + l.Text));
        Assert.Equal(new[] { "/i.png|A spade|10|20", "http://cdn.example.org/j.png||0|0" }, a.InternalImages.Concat(a.ExternalImages).Select(i => $"{i.ImageSource}|{i.AltDescription}|{i.Width}|{i.Height}"));
        Assert.Equal("Gärten", b.Title);
        Assert.Equal(new[] { "Beete" }, b.FormattingBold);
        // PageLoadTime is in seconds, so the slow page's 300 ms delay gives at least 0.3.
        Assert.InRange(b.PageLoadTime, 0.3, 10);

        // The scores are in the project's URL table too: a fresh grid shows them.
        ProjectDatabase.RefreshResultsGrid(Grid);
        Assert.Equal(a.AnalyzeTotalSum, Row(0).Cells[4].Value);
    }

    [Fact]
    public void MissingFeedAndFileEachGetTheirStatusAndTheCheckGoesOn()
    {
        pages["/gone.html"] = (404, "text/html; charset=utf-8", "<html><body>not here</body></html>");
        pages["/feed.xml"] = (200, "application/rss+xml; charset=utf-8", "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>News</title></channel></rss>");
        pages["/file.pdf"] = (200, "application/pdf", "%PDF-1.4 1 0 obj");
        pages["/a.html"] = (200, "text/html; charset=utf-8", Good);
        // One connection makes the four rows be fetched in grid order, and asked is compared with
        // that order.
        Project(1, "gone.html", "feed.xml", "file.pdf", "a.html");

        Check();
        Pump(() => Field<int>("runningTasks") == 0);

        Assert.Equal(new[] { "/gone.html", "/feed.xml", "/file.pdf", "/a.html" }, asked);
        Assert.Equal(93, codes["/gone.html"].Last());
        Assert.Equal(92, codes["/feed.xml"].Last());
        Assert.Equal(93, codes["/file.pdf"].Last());
        Assert.Equal(100, codes["/a.html"].Last());
        // Neither is analysed: no score, so the analysis stays closed.
        Assert.Equal(new object[] { -1.0, -1.0, -1.0 }, Enumerable.Range(0, 3).Select(i => Row(i).Cells[4].Value));
        Assert.NotEqual(-1.0, Row(3).Cells[4].Value);
        Assert.False(Field<ButtonItem>("buttonAnalysis").Enabled);
    }

    // Three good pages checked one at a time, the first held back until the gate opens.
    void CheckHeldAtTheFirstPage()
    {
        foreach (string p in new[] { "/a.html", "/b.html", "/c.html" })
            pages[p] = (200, "text/html; charset=utf-8", Good);
        Project(1, "a.html", "b.html", "c.html");
        // The gate closes only after the project is built, so only the check's own requests wait
        // at it.
        gate.Reset();
        Check();
        // Returns once the first page's request has arrived and is being held.
        Pump(() => asked.Count == 1);
    }

    [Fact]
    public void StopDuringACheckStartsNoNewRow()
    {
        CheckHeldAtTheFirstPage();
        // A double click on the row under analysis opens its tab; the report started meanwhile keeps the window busy.
        int tabs = Field<SuperTabControl>("tabControlMain").Tabs.Count;
        Call("GridUrls_RowDoubleClick", form, new GridRowDoubleClickEventArgs(Row(0)));
        Assert.Equal(tabs + 1, Field<SuperTabControl>("tabControlMain").Tabs.Count);
        TestHost.ReportTo(form); // creating the tab's controls may have put Mono's own context back
        Call("ButtonResults_Click", form, EventArgs.Empty);
        Assert.True(Field<bool>("isBusy"));
        // A second Check during the run is the stop. The gate opens only after it, so the held
        // worker gets its page after it has been told to stop.
        Check();
        gate.Set();
        // Waits for both the workers and the report to finish.
        Pump(() => Field<int>("runningTasks") == 0 && !Field<bool>("isBusy"));

        // Only the held page was ever requested: no row after it was started.
        Assert.Equal(new[] { "/a.html" }, asked);
        // The running worker honours the stop: its page is neither scored nor saved.
        Assert.DoesNotContain(100, codes["/a.html"]);
        Assert.Equal(-1.0, Row(0).Cells[4].Value);
        Assert.Null(Load(Row(0)).Title);
        // Rows 1 and 2 never had a worker.
        Assert.False(Row(1).Tag is UrlRowAnalyzer || Row(2).Tag is UrlRowAnalyzer);
    }

    [Fact]
    public void CheckAgainAfterAStopRunsEveryRowAndEndsWithTheLast()
    {
        CheckHeldAtTheFirstPage();
        // This call stops the run that is held at the first page.
        Check();
        Check(); // again, while the stopped worker still waits for its page
        gate.Set();
        Pump(() => Field<int>("runningTasks") == 0);

        // Every row ends with a score and with no worker left in its Tag, including the first row,
        // which had been stopped.
        Assert.DoesNotContain(Grid.Rows.Cast<GridRow>(), r => r.Tag is UrlRowAnalyzer || (double)r.Cells[4].Value == -1.0);
        Assert.False(Field<bool>("isBusy"));
    }

    [Fact]
    public void ARowThatEndsWhileTheCheckStartsIsFollowedByTheNextRowOnly()
    {
        pages["/gone.html"] = (404, "text/html; charset=utf-8", "<html><body>not here</body></html>");
        pages["/a.html"] = pages["/b.html"] = (200, "text/html; charset=utf-8", Good);
        // Two connections let row 0's worker overlap the workers of the rows after it.
        Project(2, "gone.html", "a.html", "b.html");
        // The loop's first progress text, right after the first row's worker started, waits until that worker has ended.
        var progress = Field<ProgressBarItem>("progressCheck");
        // Giving the progress item a text of its own first makes the check's first progress text a
        // real change, so it raises TextChanged.
        progress.Text = "x";
        bool first = true;
        ((ToolStripItem)typeof(BaseItem).GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(progress)).TextChanged +=
            (s, e) => { if (first) { first = false; Pump(() => Row(0).Tag is int); } };

        Check();
        Pump(() => Field<int>("runningTasks") == 0);

        // The handler ran, so its nested Pump held the check loop until row 0's Tag had turned
        // into an int.
        Assert.False(first);
        // Each page was requested exactly once. The order is ignored because two connections run
        // at the same time.
        Assert.Equal(new[] { "/a.html", "/b.html", "/gone.html" }, asked.OrderBy(p => p));
    }
}
