using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using WebsiteOptimizationWizard;
using Xunit;

// The analysis (AnalyzeDocument.DoAnalyze) and scoring (AnalysisStore.Evaluate) a checked page goes through.
public class AnalysisRules
{
    static AnalyzeDocument Analyse(string head, string body, string keyword) => Analyse("<html><head>" + head + "</head><body>" + body + "</body></html>", keyword);

    static AnalyzeDocument Analyse(string page, string keyword)
    {
        var html = new HtmlDocument();
        html.LoadHtml(page);
        var doc = new AnalyzeDocument(html, "http://127.0.0.1/p.html", 1, keyword);
        doc.DoAnalyze();
        new AnalysisStore().Evaluate(ref doc);
        return doc;
    }

    // Stop words go whatever their case, entities are decoded first; the keyword is counted ignoring
    // case, inside longer words too, among the words that are left.
    [Theory]
    [InlineData("<p>Der Garten und die Garten</p><p>Welt mit Rosen</p>", "garten", 8, 4, 50)]
    [InlineData("<p>Brot ist rot</p>", "rot", 3, 2, 100)]
    [InlineData("<p>Haus &amp; Hof</p>", "", 3, 2, 0)]
    public void KeywordDensityCountsAmongTheWordsLeftAfterStopWords(string body, string keyword, int words, int left, float density)
    {
        AnalyzeDocument doc = Analyse("", body, keyword);
        Assert.Equal(words, doc.WordCountText);
        Assert.Equal(left, doc.WordCountTextWithoutStopWords);
        Assert.Equal(density, doc.KeywordDensity);
    }

    // One H1 holding the keyword and sub-headings give the full structure points.
    [Theory]
    [InlineData("<h1>Garten <i>Tipps</i></h1><h2>Beete</h2>", "Garten Tipps", 100)]
    [InlineData("<h1>Rosen</h1><h1>Tulpen</h1>", "Rosen|Tulpen", 30)]
    [InlineData("<h2>Garten</h2>", "", 20)]
    [InlineData("<p>Garten</p>", "", 0)]
    public void HeadingsAreListedByLevelAndScored(string body, string h1, double structure)
    {
        AnalyzeDocument doc = Analyse("", body, "garten");
        Assert.Equal(h1, string.Join("|", doc.H1));
        Assert.Equal(structure, doc.AnalyzeTotalStructure);
    }

    // Title and description count when present and again when of a length shown in full.
    [Theory]
    [InlineData("Garten", 0, 30)]
    [InlineData("Gartenpflege im Herbst", 0, 50)]
    [InlineData("Gartenpflege im Herbst", 60, 100)]
    [InlineData("", 200, 30)]
    public void MetaTitleAndDescriptionAreScored(string title, int description, double meta)
    {
        string head = (title == "" ? "" : "<title>" + title + "</title>")
            + (description == 0 ? "" : "<meta name=\"description\" content=\"" + new string('d', description) + "\">");
        AnalyzeDocument doc = Analyse(head, "<p>x</p>", "");
        Assert.Equal(title, doc.Title);
        Assert.Equal(meta, doc.AnalyzeTotalMeta);
    }

    // The total is the mean of the five areas, so the report's bands (80 and above, 50 to 80, below 50) apply to it.
    [Fact]
    public void ScoresFallIntoTheReportBands()
    {
        string words = string.Join(" ", Enumerable.Range(0, 300).Select(i => "wort" + i));
        AnalyzeDocument best = Analyse("<title>Garten im Herbst pflegen</title><meta name=\"description\" content=\"Wie man den Garten im Herbst pflegt: Beete, Rosen und Rasen.\">",
            "<h1>Garten</h1><h2>Beete</h2><p>" + words + " garten garten garten garten</p><a href=\"/x\">Mehr</a><a href=\"http://example.org/\">Quelle</a><img src=\"/r.png\" alt=\"Rosen\">", "garten");
        AnalyzeDocument fair = Analyse(CheckJobs.Good, "garden");
        AnalyzeDocument poor = Analyse("", "<p>Garten</p><img src=\"/r.png\">", "garten");

        Assert.Equal(new[] { 100.0, 100, 100, 100, 100, 100 }, new[] { best.AnalyzeTotalMeta, best.AnalyzeTotalStructure, best.AnalyzeTotalContent, best.AnalyzeTotalLink, best.AnalyzeTotalImages, best.AnalyzeTotalSum });
        Assert.InRange(fair.AnalyzeTotalSum, 50, 79.99);
        Assert.InRange(poor.AnalyzeTotalSum, 0, 49.99);
    }

    // An image without src or with a width in percent is listed too, and the images after it are kept.
    [Fact]
    public void EveryImageIsListedByItsHost()
    {
        AnalyzeDocument doc = Analyse("", "<img alt=\"Leer\"><img src=\"/a.png\" width=\"50%\" height=\"9\"><img src=\"http://cdn.example.org/b.png\">", "");
        Assert.Equal(new[] { "|Leer|0|0", "/a.png||0|9", "http://cdn.example.org/b.png||0|0" },
            doc.InternalImages.Concat(doc.ExternalImages).Select(i => $"{i.ImageSource}|{i.AltDescription}|{i.Width}|{i.Height}"));
    }

    // Each element list is stored with the ElementDelimeter setting and must read back as written.
    [Fact]
    public void ElementListsReadBackAsWritten()
    {
        string e = WebsiteOptimizationWizard.Properties.Settings.Default.ElementDelimeter;
        var strings = new List<string> { "Eins", "Zwei | drei" };
        var phrases = new List<StringIntResult> { new StringIntResult { Element = "garten haus", Value = 3 }, new StringIntResult { Element = "rosen", Value = 2 } };
        var links = new List<URLElements> { new URLElements { Url = "/a?b=1;c=2", Rel = "", Text = "A | B" }, new URLElements { Url = "http://x.org/", Rel = "nofollow", Text = "" } };
        var images = new List<ImageData> { new ImageData { ImageSource = "/i.png", AltDescription = "", Width = 4, Height = 5 }, new ImageData { ImageSource = "http://x.org/j.png", AltDescription = "Bild; groß" } };

        Assert.Equal(strings, AppHost.SplitStrings(AppHost.JoinStrings(strings, e), e));
        Assert.Equal(phrases, AppHost.ParseStringIntResults(AppHost.JoinStringIntResults(phrases, e), e));
        Assert.Equal(links.Select(l => l.Url + "," + l.Rel + "," + l.Text), AppHost.ParseUrlElements(AppHost.JoinUrlElements(links, e), e).Select(l => l.Url + "," + l.Rel + "," + l.Text));
        Assert.Equal(images, AppHost.ParseImageData(AppHost.JoinImageData(images, e), e));
    }
}
