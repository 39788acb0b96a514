/*
 * Runs the site analysis end to end on a fresh project and checks which pages each report section
 * lists, then tests the shingle, Jaccard and duplicate-band helpers on their own. Analyse creates
 * a project, saves one hand-filled AnalyzeDocument per page and gives the stored rows to
 * ProjectUrlAnalyzer. It then starts the analyzer's worker under a private SynchronizationContext,
 * so the worker's callbacks queue up and the test thread runs them itself until the completion
 * event fires. The section texts are then read from the analyzer's private DocContents, and Lists
 * checks each one against pages 0 to 3.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using DevComponents.DotNetBar;
using HtmlAgilityPack;
using WebsiteOptimizationWizard;
using Xunit;

// The site report. Pages are imported and saved as the check saves them, read back by LoadAnalyzedUrls and
// analysed by ProjectUrlAnalyzer as frmMain's buttonResults starts it. ReportBuilder.FillTemplate then
// needs its template by a hidden key, so the sections the worker computed (DocContents) are checked.
public class ReportJobs
{
    /// <summary>
    /// Gives each page its own tokens, e.g. Words(9, 3) is "w9x0 w9x1 w9x2", so texts built from
    /// different page numbers share no word and only the deliberate near-copies overlap.
    /// </summary>
    static string Words(int page, int n = 12) => string.Join(" ", Enumerable.Range(0, n).Select(k => "w" + page + "x" + k));

    static Dictionary<string, string> Analyse(ProgressBarItem progress, params (string title, string desc, string h1, string text, long ms)[] pages)
    {
        // Collects the title of every message box shown while the analysis runs, so the error the
        // worker raises can be checked afterwards.
        var shown = new List<string>();
        ProjectUrlAnalyzer analyzer;
        // Answers every box with OK and never waits for a user. The finally block clears the hook
        // even when an assertion fails.
        MessageBoxEx.AutoAnswer = (t, c, b) => { shown.Add(t); return System.Windows.Forms.DialogResult.OK; };
        try
        {
            // A new name on each call keeps runs in the same data folder from meeting a project of
            // that name that already exists.
            string name = "report" + Guid.NewGuid().ToString("N");
            AppHost.State.ProjectName = name;
            ProjectDatabase.GetProjectNames(); // as frmProjektNew does before it creates one
            Assert.True(ProjectDatabase.CreateProject("http://site.test", name));
            Assert.True(ProjectDatabase.ImportUrls(pages.Select((p, i) => "http://site.test/p" + i + "/|Home").ToList(), 1, false));
            for (int i = 0; i < pages.Length; i++)
            {
                string url = "http://site.test/p" + i + "/";
                var p = pages[i];
                // The HTML document is empty: the fields the report reads (title, description,
                // text, H1, load time) are set directly instead of being parsed.
                var doc = new AnalyzeDocument(new dalmeTiaWebRequests.RequestResult { RequestHTMLDoc = new HtmlDocument(), LoadTime = p.ms }, url, i + 1, "kw")
                { Title = p.title, MetaDescription = p.desc, StrippedDocumentTextWithoutStopWords = p.text, H1 = p.h1 == "" ? new List<string>() : new List<string> { p.h1 } };
                // The save is needed because the analyzer reads pages back through
                // LoadAnalyzedUrls, not from these objects.
                Assert.True(doc.SaveURLAnalyzeResultToDatabase());
            }
            analyzer = new ProjectUrlAnalyzer(ProjectDatabase.LoadAnalyzedUrls(), progress);
            bool done = false;
            analyzer.AnalyzeProjectTaskDone += (s, e) => done = true;
            // The worker reports to the thread that started it, whose loop runs them one by one.
            var loop = new Loop();
            // BackgroundWorker captures the current context when RunWorkerAsync is called. The old
            // context is restored right after that call, so only the worker's callbacks go to the
            // loop.
            var before = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(loop);
            analyzer.Worker.RunWorkerAsync();
            SynchronizationContext.SetSynchronizationContext(before);
            // Each TryTake waits up to 30 s for the next callback. If the worker goes quiet
            // without finishing, the loop stops and Assert.True(done) fails instead of the test
            // hanging.
            for (Action posted; !done && loop.Posted.TryTake(out posted, 30000);) posted();
            Assert.True(done);
        }
        finally { MessageBoxEx.AutoAnswer = null; }
        // The one message is the worker's error: FillTemplate finds no template under its hidden key.
        Assert.Contains("key", Assert.Single(shown));
        // DocContents is private, so it is read by reflection, and only once the completion
        // callback has run.
        return (Dictionary<string, string>)typeof(ProjectUrlAnalyzer).GetField("DocContents", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(analyzer);
    }

    // Stands for frmMain's message loop.
    sealed class Loop : SynchronizationContext
    {
        public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();
        /// <summary>
        /// Queues the callback with its state, to be run later on the test thread in the order it
        /// was posted.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) => Posted.Add(() => d(state));
    }

    /// <summary>
    /// Looks for a private instance method first and binds it to the form as a delegate of type T,
    /// e.g. a click handler. If there is no such method, it returns the private field of that name
    /// instead.
    /// </summary>
    static T Field<T>(frmMain form, string name) where T : class
    {
        var method = typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
        return method != null ? (T)(object)Delegate.CreateDelegate(typeof(T), form, method)
            : (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // Each section lists exactly the pages given (by number), or none.
    static void Lists(Dictionary<string, string> report, string section, params int[] found)
    {
        // Only pages 0 to 3 are checked, so a three-page run also proves that page 3 appears in no
        // section.
        for (int i = 0; i < 4; i++)
            Assert.True(found.Contains(i) == report[section].Contains("/p" + i + "/"), section + ": page " + i);
    }

    [Fact]
    public void Report_files_each_finding_in_its_section()
    {
        // buttonAnalysis shows the analysis tab; buttonResults hands the analyzer its progress bar.
        var form = TestHost.MainForm();
        // Calls the click handler directly, then checks that it selected the analysis tab.
        Field<EventHandler>(form, "ButtonAnalysis_Click")(form, EventArgs.Empty);
        Assert.Same(Field<SuperTabItem>(form, "tabItemAnalysis"), Field<SuperTabControl>(form, "tabControlMain").SelectedTab);
        // Both texts have 20 words and share the first 19. That gives 17 four-word shingles each,
        // 16 of them shared out of 18 distinct, about 89 %, which falls in the critical duplicate
        // band.
        string text = Words(9, 20), nearly = Words(9, 19) + " other";
        var report = Analyse(Field<ProgressBarItem>(form, "progressAnalysis"), ("Home", "First", "Welcome", Words(0), 500), ("home", "", "Welcome", Words(1), 3000),
            ("Shop", "Third", "", text, 500), ("Blog", "Fourth", "Blog", nearly, 500));
        // "Home" and "home" are listed together, so titles are compared without regard to case.
        Lists(report, "Titel doppelt", 0, 1);
        Lists(report, "Beschreibung fehlt", 1);
        Lists(report, "H1 doppelt", 0, 1);
        Lists(report, "H1 fehlt", 2);
        // Only page 1, at 3000 ms, is slow. The others take 500 ms.
        Lists(report, "Ladezeit zu lang", 1);
        Lists(report, "Doppelter Inhalt (kritisch)", 2, 3);
        foreach (var none in new[] { "Titel fehlt", "Beschreibung doppelt", "Canonical doppelt", "Doppelter Inhalt (mittel)" })
            Lists(report, none);
    }

    [Fact]
    public void Report_of_a_sound_project_finds_nothing()
    {
        // H1s that share only their first letter, slow only from above 2 seconds.
        var report = Analyse(new ProgressBarItem(), ("Home", "First", "Welcome", Words(0), 500), ("Shop", "Second", "Workshop", Words(1), 1500),
            ("Blog", "Third", "News", Words(2), 2000));
        // The worker computed ten sections, and none of them names a page.
        Assert.Equal(10, report.Count);
        Assert.All(report.Values, v => Assert.DoesNotContain("/p", v));
    }

    /// <summary>
    /// GetShingles is private and static, so it is called by reflection with a window of four
    /// words.
    /// </summary>
    static string[] Shingles(string text) =>
        (string[])typeof(SeoReportBuilder).GetMethod("GetShingles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { text.GetWordArray(), 4 });

    [Theory]
    [InlineData("a b c", 0)]
    [InlineData("a b c d", 1)]
    [InlineData("a b c d e f", 3)]
    public void Shingles_cover_every_window_of_four_words(string text, int count)
    {
        // n words give n-3 windows when n is at least four, e.g. 6 words give 3, and fewer than
        // four words give none. The upper-cased text yields the same shingles.
        Assert.Equal(count, Shingles(text).Length);
        Assert.Equal(Shingles(text), Shingles(text.ToUpper()));
    }

    [Theory]
    [InlineData("a b c", "b c d", 50)]
    [InlineData("a a b", "a b", 100)]
    [InlineData("", "", 0)]
    [InlineData("a", "b", 0)]
    public void Jaccard_similarity_is_shared_over_all_distinct_shingles(string one, string two, float percent)
    {
        // The helper compares the arrays as given, without shingling: "a b c" and "b c d" share 2
        // of 4 distinct words, so 50. Repeats count once ("a a b" against "a b" gives 100), and
        // two empty inputs give 0.
        Assert.Equal(percent, SeoReportBuilder.CalculateJaccardSimilarity(one.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), two.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
    }

    // Six words against the same five and another word share 2 of 4 shingles: 50 %; equal texts 100 %.
    [Theory]
    [InlineData("a b c d e f", 50, 80, true)]
    [InlineData("a b c d e f", 51, 100, false)]
    [InlineData("a b c d e z", 80, 100, true)]
    [InlineData("a b c d e z", 50, 80, false)]
    public void Duplicate_content_band_holds_pairs_within_its_bounds(string second, int min, int max, bool listed)
    {
        // Page 0 always holds "a b c d e z". "/p0/" in the result shows that the pair was listed.
        // Both bounds are inclusive: 50 lies within 50–80 but not 51–100, and identical texts at
        // 100 lie within 80–100 but not 50–80.
        var pages = new[] { "a b c d e z", second }.Select((t, i) => new AnalyzeProjectURLData { URL = "http://site.test/p" + i + "/", Keyword = "", Text = t, H1 = new List<string>() }).ToList();
        Assert.Equal(listed, SeoReportBuilder.BuildDuplicateContentReport(pages, min, max).Contains("/p0/"));
    }
}
