/*
 * Builds report text from a list of page records and turns one analysed document into grid
 * colours. The report builders find pages that share a meta title, meta description, canonical or
 * first H1, ignoring case. They also list pages where that value is empty, pages whose load time
 * is above 2, and page pairs whose four-word shingle sets have a Jaccard similarity inside a given
 * range. Each report row joins HTML-encoded page fields with text from StringLookup.apw.
 * BuildCompetitorShortAnalysis yields eight entries in a fixed order, and ColorGridRowByAnalysis
 * paints them into a SuperGrid row by position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

using DevComponents.DotNetBar.SuperGrid;

using WebsiteOptimizationWizard;

/// <summary>
/// All members are static and share no fields, so callers may use them in any order. Only
/// BuildDuplicateContentReport changes its input, through CalculateShingles.
/// </summary>
internal class SeoReportBuilder
{
    /// <summary>
    /// Takes two passes, each using List.Contains, so the cost grows with the square of the page
    /// count. For titles "Home", "home", "About", "HOME", seen ends as {home, about} and duplicates
    /// as {home}, so pages 0, 1 and 3 go in one block. Empty titles are not skipped here, so two
    /// pages with empty titles form a group. A null MetaTitle throws at ToLower.
    /// </summary>
    public static string BuildDuplicateMetaTitlesReport(List<AnalyzeProjectURLData> pages)
    {
        string report = "";
        string header = "";
        string rows = "";
        List<string> seen = new List<string>();
        List<string> duplicates = new List<string>();
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            // The first pass records every title that occurs more than once. duplicates keeps each
            // such title once, however many pages share it.
            if (seen.Contains(pages[i].MetaTitle.ToLower()))
            {
                if (!duplicates.Contains(pages[i].MetaTitle.ToLower()))
                {
                    duplicates.Add(pages[i].MetaTitle.ToLower());
                }
            }
            else
            {
                seen.Add(pages[i].MetaTitle.ToLower());
            }
        }
        for (int j = 0; j <= duplicates.Count - 1; j++)
        {
            // Resetting rows for each title keeps each block limited to its own pages.
            rows = "";
            for (int i = 0; i <= pages.Count - 1; i++)
            {
                if (duplicates[j] == pages[i].MetaTitle.ToLower())
                {
                    // The block header shows the original casing of the last matching page,
                    // because header is overwritten on every match.
                    header = Encode(pages[i].MetaTitle);
                    // Each row joins the encoded URL, the URLID, the encoded Keyword, the URL
                    // twice more, and AppHost.AppFolder without its final character. An empty
                    // AppFolder makes Substring throw. The other list reports build the same row.
                    rows = rows + StringLookup.apw(6222) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            // Every entry in duplicates came from at least two pages, and the second pass matches
            // on the same lowered text, so rows is not empty here.
            if (rows != "")
            {
                string block = StringLookup.apw(6344);
                block = block + StringLookup.apw(6434) + header + StringLookup.apw(6459);
                block = block + StringLookup.apw(6454) + rows + StringLookup.apw(6403);
                // Blocks follow the order in which each title was first seen a second time. Titles
                // A, B, B, A therefore yield the B block before the A block.
                report += block;
            }
        }
        // Returns "" when nothing repeats. The empty-value reports instead start from
        // StringLookup.apw(11757).
        return report;
    }

    /// <summary>
    /// Only an exact "" counts, so a title of spaces is not listed. With no match, the apw(11757)
    /// text is returned. Otherwise the wrapper and the rows replace it entirely.
    /// </summary>
    public static string BuildEmptyMetaTitlesReport(List<AnalyzeProjectURLData> pages)
    {
        string report = StringLookup.apw(11757);
        string rows = "";
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            if (pages[i].MetaTitle == "")
            {
                rows = rows + StringLookup.apw(6222) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
            }
        }
        if (rows != "")
        {
            report = StringLookup.apw(6507) + rows + StringLookup.apw(6526);
        }
        return report;
    }

    /// <summary>
    /// Works like the title report, except that empty descriptions are left out of the first pass.
    /// They never become a group, so pages without a description are not reported here.
    /// </summary>
    public static string BuildDuplicateMetaDescriptionsReport(List<AnalyzeProjectURLData> pages)
    {
        string report = "";
        string header = "";
        string rows = "";
        List<string> seen = new List<string> { };
        List<string> duplicates = new List<string> { };
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            if (pages[i].MetaDescription != "")
            {
                if (seen.Contains(pages[i].MetaDescription.ToLower()))
                {
                    if (!duplicates.Contains(pages[i].MetaDescription.ToLower()))
                    {
                        duplicates.Add(pages[i].MetaDescription.ToLower());
                    }
                }
                else
                {
                    seen.Add(pages[i].MetaDescription.ToLower());
                }
            }
        }

        for (int j = 0; j <= duplicates.Count - 1; j++)
        {
            rows = "";
            for (int i = 0; i <= pages.Count - 1; i++)
            {
                if (duplicates[j] == pages[i].MetaDescription.ToLower())
                {
                    header = Encode(pages[i].MetaDescription);
                    rows = rows + StringLookup.apw(6222) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            if (rows != "")
            {
                string block = StringLookup.apw(6344);
                block = block + StringLookup.apw(6434) + header + StringLookup.apw(6459);
                block = block + StringLookup.apw(6454) + rows + StringLookup.apw(6403);
                report += block;
            }
        }
        return report;
    }

    /// <summary>
    /// Uses the same rows and the same apw(11757) fallback as the empty-title report, testing
    /// MetaDescription for an exact "".
    /// </summary>
    public static string BuildEmptyMetaDescriptionsReport(List<AnalyzeProjectURLData> pages)
    {
        string report = StringLookup.apw(11757);
        string rows = "";
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            if (pages[i].MetaDescription == "")
            {
                rows = rows + StringLookup.apw(6222) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
            }
        }
        if (rows != "")
        {
            report = StringLookup.apw(6507) + rows + StringLookup.apw(6526);
        }

        return report;
    }

    /// <summary>
    /// Groups pages whose non-empty Canonical values match ignoring case. Pages with an empty
    /// Canonical are skipped in the first pass and so belong to no group.
    /// </summary>
    public static string BuildDuplicateCanonicalsReport(List<AnalyzeProjectURLData> pages)
    {
        string report = "";
        string header = "";
        string rows = "";
        List<string> seen = new List<string> { };
        List<string> duplicates = new List<string> { };
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            if (pages[i].Canonical != "")
            {
                if (seen.Contains(pages[i].Canonical.ToLower()))
                {
                    if (!duplicates.Contains(pages[i].Canonical.ToLower()))
                    {
                        duplicates.Add(pages[i].Canonical.ToLower());
                    }
                }
                else
                {
                    seen.Add(pages[i].Canonical.ToLower());
                }
            }
        }

        for (int j = 0; j <= duplicates.Count - 1; j++)
        {
            rows = "";
            for (int i = 0; i <= pages.Count - 1; i++)
            {
                if (duplicates[j] == pages[i].Canonical.ToLower())
                {
                    header = Encode(pages[i].Canonical);
                    rows = rows + StringLookup.apw(6222) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            if (rows != "")
            {
                string block = StringLookup.apw(6344);
                block = block + StringLookup.apw(6434) + header + StringLookup.apw(6459);
                block = block + StringLookup.apw(6454) + rows + StringLookup.apw(6403);
                report += block;
            }
        }
        return report;
    }

    /// <summary>
    /// Only the first entry of each page's H1 list counts. Pages with no H1 are skipped, but a
    /// first H1 that is an empty string is grouped like any other value.
    /// </summary>
    public static string BuildDuplicateH1Report(List<AnalyzeProjectURLData> pages)
    {
        string report = "";
        string header = "";
        string rows = "";
        List<string> seen = new List<string>();
        List<string> duplicates = new List<string>();
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            if (pages[i].H1.Count > 0)
            {
                if (seen.Contains(pages[i].H1[0].ToLower()))
                {
                    if (!duplicates.Contains(pages[i].H1[0].ToLower()))
                    {
                        duplicates.Add(pages[i].H1[0].ToLower());
                    }
                }
                else
                {
                    seen.Add(pages[i].H1[0].ToLower());
                }
            }
        }
        for (int j = 0; j <= duplicates.Count - 1; j++)
        {
            rows = "";
            for (int i = 0; i <= pages.Count - 1; i++)
            {
                // The second pass visits every page, so the Count test must come first. Without
                // it, H1[0] on an empty list throws ArgumentOutOfRangeException.
                if (pages[i].H1.Count > 0 && duplicates[j] == pages[i].H1[0].ToLower())
                {
                    header = Encode(pages[i].H1[0]);
                    rows = rows + StringLookup.apw(6222) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            if (rows != "")
            {
                string block = StringLookup.apw(6344);
                block = block + StringLookup.apw(6434) + header + StringLookup.apw(6459);
                block = block + StringLookup.apw(6454) + rows + StringLookup.apw(6403);
                report += block;
            }
        }
        return report;
    }

    /// <summary>
    /// Header must equal StringLookup.apw(10932) exactly. Otherwise no page qualifies and the
    /// apw(11757) text comes back. The test does not depend on i. A page qualifies when it has no
    /// H1 or its first H1 is "".
    /// </summary>
    public static string BuildMissingH1ReportForKeyword(List<AnalyzeProjectURLData> pages, string Header)
    {
        string report = StringLookup.apw(11757);
        string rows = "";
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            if (Header == StringLookup.apw(10932))
            {
                if (pages[i].H1.Count == 0 || pages[i].H1[0] == "")
                {
                    rows = rows + StringLookup.apw(6222) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
        }
        if (rows != "")
        {
            report = StringLookup.apw(6507) + rows + StringLookup.apw(6526);
        }
        return report;
    }

    /// <summary>
    /// The test is strictly greater than 2, so a page at exactly 2 is left out. This report returns
    /// "" when no page is slow. Its row adds the PageLoadTime text after the folder part.
    /// </summary>
    public static string BuildSlowPagesReport(List<AnalyzeProjectURLData> pages)
    {
        string report = "";
        string rows = "";
        for (int i = 0; i <= pages.Count - 1; i++)
        {
            if (pages[i].PageLoadTime > 2)
            {
                rows = rows + StringLookup.apw(6516) + Encode(pages[i].URL) + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + Encode(pages[i].URL) + StringLookup.apw(6317) + Encode(pages[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6484) + pages[i].PageLoadTime.ToString() + StringLookup.apw(6459);
            }
        }
        if (rows != "")
        {
            report = StringLookup.apw(6344);
            report = report + StringLookup.apw(6528) + rows + StringLookup.apw(5671);
        }
        return report;
    }

    /// <summary>
    /// Because the inner loop breaks at j == i, each page is compared only with pages earlier in
    /// the list. Each pair therefore appears once, under the later page. With three pages the pairs
    /// are (1,0), (2,0) and (2,1), and page 0 never heads a block. Similarity is a percentage from
    /// 0 to 100, checked inclusively. ValueMin 80 and ValueMax 100 keep 85.5 and 100 but drop 79.9.
    /// </summary>
    public static string BuildDuplicateContentReport(List<AnalyzeProjectURLData> pages, int ValueMin, int ValueMax)
    {

        string report = "";
        float similarity = 0F;
        string url = "";
        string rows = "";

        // Replaces the Shingles of every item in pages, so the caller's objects are changed too.
        CalculateShingles(ref pages);

        for (int i = 0; i <= pages.Count - 1; i++)
        {
            rows = "";
            for (int j = 0; j <= pages.Count - 1; j++)
            {
                similarity = 0F;
                if (i == j)
                {
                    // break, not continue, ends the inner loop at the diagonal, which gives the
                    // lower-index-only comparison.
                    break;
                }
                // An exception while building one row drops only that pair and leaves the rest of
                // the report intact.
                try
                {
                    similarity = CalculateJaccardSimilarity(pages[i].Shingles, pages[j].Shingles);
                    if (similarity >= ValueMin && similarity <= ValueMax)
                    {
                        // url always holds page i's encoded URL. It is set only when a row is
                        // added, and the block header below is built only when rows exist, so the
                        // header never uses a stale value.
                        url = Encode(pages[i].URL);
                        rows = rows + StringLookup.apw(5680) + Encode(pages[j].URL) + StringLookup.apw(9715) + pages[j].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[j].Keyword) + StringLookup.apw(6314) + Encode(pages[j].URL) + StringLookup.apw(6317) + Encode(pages[j].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(5730) + similarity.ToString(StringLookup.apw(11192)) + StringLookup.apw(6459);
                    }
                }
                catch
                {
                }

            }

            // The block opens with the header for page i, followed by the rows of the earlier
            // pages similar to it.
            if (rows != "")
            {
                string block = StringLookup.apw(6344);
                block += StringLookup.apw(5807);
                block = block + StringLookup.apw(5824) + url + StringLookup.apw(9715) + pages[i].URLID.ToString() + StringLookup.apw(9715) + Encode(pages[i].Keyword) + StringLookup.apw(6314) + url + StringLookup.apw(5940) + url + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(5987);
                block = block + rows + StringLookup.apw(5671);
                report += block;
            }
        }

        return report;
    }

    /// <summary>
    /// The list indexer assignment compiles only because the items are reference types, so the new
    /// Shingles land on the objects the caller holds. The shingle width is fixed at 4 words.
    /// </summary>
    private static void CalculateShingles(ref List<AnalyzeProjectURLData> data)
    {
        for (int i = 0; i <= data.Count - 1; i++)
        {
            data[i].Shingles = GetShingles(data[i].Text.GetWordArray(), 4);
        }
    }

    /// <summary>
    /// Hashes every run of Count consecutive words into one shingle. The array holds max(n - Count
    /// + 1, 0) entries (the last window included), so with 6 words and Count 4 there are 3
    /// shingles, from the words at 0..3, 1..4 and 2..5. Fewer than Count words gives an empty array.
    /// </summary>
    private static string[] GetShingles(string[] words, int Count)
    {
        // Math.Max keeps the size from going negative. For 2 words and Count 4, 2 - 4 + 1 = -1
        // becomes 0, and the loop bound i <= -2 skips the body.
        string[] shingles = new string[Math.Max(words.Count() - Count + 1, 0)];
        for (int i = 0; i <= words.Count() - Count; i++)
        {
            string shingle = "";
            for (var j = 0; j <= Count - 1; j++)
            {
                // Words are joined with no separator, so ("ab", "c") and ("a", "bc") give the same
                // shingle.
                shingle = shingle + words[i + j];
            }
            // Every word is lower case. The MD5 hash is kept as hex text by the one MD5 hex helper
            // (License.MakeMD5Hash), so shingles from different pages compare with string equality.
            shingles[i] = WebsiteOptimizationWizard.Security.License.MakeMD5Hash(shingle.ToLower());
        }
        return shingles;
    }

    /// <summary>
    /// Intersect and Union work on sets, so a repeated shingle counts once. For {a,b,c} and
    /// {b,c,d}, shared is 2 and all is 4, giving 50. Null input throws inside the try and returns
    /// 0.
    /// </summary>
    public static float CalculateJaccardSimilarity(string[] list1, string[] list2)
    {
        float sharedCount = 0;
        float allCount = 0;
        float similarity = 0;
        try
        {
            var shared = list2.Intersect(list1);
            var all = list2.Union(list1);
            sharedCount = shared.Count();
            allCount = all.Count();
            // Two empty arrays give a union of 0, so this returns 0 instead of dividing by zero.
            // Pages under four words thus never reach 100.
            if (allCount == 0)
            {
                similarity = 0;
            }
            else
            {
                similarity = sharedCount / allCount * 100;
            }
            return similarity;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// The eight entries are title, description, keywords, H1, H2, H3, density and word count.
    /// ColorGridRowByAnalysis relies on this order. An empty Keyword makes every Contains call
    /// true, so any present element also counts as holding the keyword. A null Keyword or field
    /// throws.
    /// </summary>
    public static List<CompetitionerShortAnalysis> BuildCompetitorShortAnalysis(AnalyzeDocument doc)
    {
        List<CompetitionerShortAnalysis> analysis = new List<CompetitionerShortAnalysis>();

        CompetitionerShortAnalysis title = new CompetitionerShortAnalysis();
        if (doc.Title != "")
        {
            title.ElementAvailable = true;
            if (doc.Title.ToLower().Contains(doc.Keyword.ToLower()))
            {
                title.KeywordAvailable = true;
            }
        }
        analysis.Add(title);

        CompetitionerShortAnalysis description = new CompetitionerShortAnalysis();
        if (doc.MetaDescription != "")
        {
            description.ElementAvailable = true;
            if (doc.MetaDescription.ToLower().Contains(doc.Keyword.ToLower()))
            {
                description.KeywordAvailable = true;
            }
        }
        analysis.Add(description);

        CompetitionerShortAnalysis keywords = new CompetitionerShortAnalysis();
        if (doc.MetaKeywords != "")
        {
            keywords.ElementAvailable = true;
            if (doc.MetaKeywords.ToLower().Contains(doc.Keyword.ToLower()))
            {
                keywords.KeywordAvailable = true;
            }
        }
        analysis.Add(keywords);

        CompetitionerShortAnalysis h1 = new CompetitionerShortAnalysis();
        // Only the first heading at each level is checked. An empty first heading counts as absent
        // even when later headings exist.
        if (doc.H1.Count > 0 && doc.H1[0] != "")
        {
            h1.ElementAvailable = true;
            if (doc.H1[0].ToLower().Contains(doc.Keyword.ToLower()))
            {
                h1.KeywordAvailable = true;
            }
        }
        analysis.Add(h1);

        CompetitionerShortAnalysis h2 = new CompetitionerShortAnalysis();
        if (doc.H2.Count > 0 && doc.H2[0] != "")
        {
            h2.ElementAvailable = true;
            if (doc.H2[0].ToLower().Contains(doc.Keyword.ToLower()))
            {
                h2.KeywordAvailable = true;
            }
        }
        analysis.Add(h2);

        CompetitionerShortAnalysis h3 = new CompetitionerShortAnalysis();
        if (doc.H3.Count > 0 && doc.H3[0] != "")
        {
            h3.ElementAvailable = true;
            if (doc.H3[0].ToLower().Contains(doc.Keyword.ToLower()))
            {
                h3.KeywordAvailable = true;
            }
        }
        analysis.Add(h3);

        CompetitionerShortAnalysis density = new CompetitionerShortAnalysis();
        // Density and word count fill Text and never set KeywordAvailable; a non-empty Text makes
        // the grid colour these cells by ElementAvailable.
        density.Text = doc.KeywordDensity.ToString(StringLookup.apw(11192));
        // The range is inclusive: 1.5 and 2.5 pass, while 1.4 and 2.6 leave ElementAvailable
        // false.
        if (doc.KeywordDensity >= 1.5 && doc.KeywordDensity <= 2.5)
        {
            density.ElementAvailable = true;
        }
        analysis.Add(density);

        CompetitionerShortAnalysis wordCount = new CompetitionerShortAnalysis();
        wordCount.Text = doc.WordCountTextWithoutStopWords.ToString();
        // 280 words passes and 279 does not. The count comes from WordCountTextWithoutStopWords,
        // not the full word count.
        if (doc.WordCountTextWithoutStopWords >= 280)
        {
            wordCount.ElementAvailable = true;
        }
        analysis.Add(wordCount);

        return analysis;
    }

    /// <summary>
    /// The row must have at least 3 + analysis.Count cells; the analysis entries start at cell 3.
    /// </summary>
    public static void ColorGridRowByAnalysis(GridRow row, List<CompetitionerShortAnalysis> analysis)
    {
        // Entry i goes to cell 3 + i, so the eight entries from BuildCompetitorShortAnalysis fill
        // cells 3 to 10.
        for (int i = 0; i <= analysis.Count - 1; i++)
        {
            // Entries that carry a value show the value and are coloured by ElementAvailable. Other
            // entries show a symbol for whether the element exists and a colour for whether it
            // holds the keyword.
            if (analysis[i].Text != "")
            {
                // Value is written only on this branch. Cells for the other entries keep whatever
                // value they already had.
                row.Cells[3 + i].Value = analysis[i].Text;
                if (analysis[i].ElementAvailable == true)
                {
                    row.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.LightGreen;
                }
                else
                {
                    row.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.Orange;
                }
            }
            else
            {
                if (analysis[i].ElementAvailable)
                {
                    // The symbol shows whether the element exists. The background set below shows
                    // whether it contains the keyword, so the two can differ.
                    row.Cells[3 + i].CellStyles.Default.SymbolDef.Symbol = StringLookup.apw(7740);
                }
                else
                {
                    row.Cells[3 + i].CellStyles.Default.SymbolDef.Symbol = StringLookup.apw(9081);
                }

                if (analysis[i].KeywordAvailable)
                {
                    row.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.LightGreen;
                }
                else
                {
                    row.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.Orange;
                }
            }
        }
    }

    /// <summary>
    /// WebUtility.HtmlEncode escapes characters such as &lt;, &gt;, &amp; and quotes, so page text
    /// cannot change the markup it is joined into.
    /// </summary>
    private static string Encode(string value)
    {
        return WebUtility.HtmlEncode(value);
    }

    /// <summary>
    /// The constructor sets nothing, because every member is static.
    /// </summary>
    public SeoReportBuilder()
    {
    }
}
