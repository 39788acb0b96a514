using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

using DevComponents.DotNetBar.SuperGrid;

using WebsiteOptimizationWizard;

internal class SeoReportBuilder
{
    /// <summary>
    /// Groups pages whose titles match without regard to case and writes one HTML block per shared
    /// title. Each group is listed in the order the duplicate was first found.
    /// </summary>
    public static string BuildDuplicateMetaTitlesReport(List<AnalyzeProjectURLData> result)
    {
        string ret = "";
        string str = "";
        string tmp = "";
        List<string> strList = new List<string>();
        List<string> strDupes = new List<string>();
        for (int i = 0; i <= result.Count - 1; i++)
        {
            // The first pass records every title that occurs more than once. strDupes keeps each
            // such title once, however many pages share it.
            if (strList.Contains(result[i].MetaTitle.ToLower()))
            {
                if (!strDupes.Contains(result[i].MetaTitle.ToLower()))
                {
                    strDupes.Add(result[i].MetaTitle.ToLower());
                }
            }
            else
            {
                strList.Add(result[i].MetaTitle.ToLower());
            }
        }
        for (int j = 0; j <= strDupes.Count - 1; j++)
        {
            tmp = "";
            for (int i = 0; i <= result.Count - 1; i++)
            {
                if (strDupes[j].ToString() == result[i].MetaTitle.ToLower())
                {
                    // The block header shows the original casing of the last matching page,
                    // because str is overwritten on every match.
                    str = Encode(result[i].MetaTitle);
                    // AppHost.AppFolder must not be empty, or Substring throws; its last character
                    // is cut off before it goes into the link.
                    tmp = tmp + StringLookup.apw(6222) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            if (tmp != "")
            {
                string str1 = StringLookup.apw(6344);
                str1 = str1 + StringLookup.apw(6434) + str + StringLookup.apw(6459);
                str1 = str1 + StringLookup.apw(6454) + tmp + StringLookup.apw(6403);
                ret += str1;
            }
        }
        return ret;
    }

    /// <summary>
    /// When no page matches, this returns the StringLookup default text rather than an empty
    /// string.
    /// </summary>
    public static string BuildEmptyMetaTitlesReport(List<AnalyzeProjectURLData> result)
    {
        string ret = StringLookup.apw(11757);
        string str = "";
        for (int i = 0; i <= result.Count - 1; i++)
        {
            if (result[i].MetaTitle == "")
            {
                str = str + StringLookup.apw(6222) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
            }
        }
        if (str != "")
        {
            ret = StringLookup.apw(6507) + str + StringLookup.apw(6526);
        }
        return ret;
    }

    public static string BuildDuplicateMetaDescriptionsReport(List<AnalyzeProjectURLData> result)
    {
        string ret = "";
        string str = "";
        string tmp = "";
        List<string> strList = new List<string> { };
        List<string> strDupes = new List<string> { };
        for (int i = 0; i <= result.Count - 1; i++)
        {
            // Pages with an empty description are left out here; BuildEmptyMetaDescriptionsReport
            // lists them instead.
            if (result[i].MetaDescription != "")
            {
                if (strList.Contains(result[i].MetaDescription.ToLower()))
                {
                    if (!strDupes.Contains(result[i].MetaDescription.ToLower()))
                    {
                        strDupes.Add(result[i].MetaDescription.ToLower());
                    }
                }
                else
                {
                    strList.Add(result[i].MetaDescription.ToLower());
                }
            }
        }

        for (int j = 0; j <= strDupes.Count - 1; j++)
        {
            tmp = "";
            for (int i = 0; i <= result.Count - 1; i++)
            {
                if (strDupes[j].ToString() == result[i].MetaDescription.ToLower())
                {
                    str = Encode(result[i].MetaDescription);
                    tmp = tmp + StringLookup.apw(6222) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            if (tmp != "")
            {
                string str1 = StringLookup.apw(6344);
                str1 = str1 + StringLookup.apw(6434) + str + StringLookup.apw(6459);
                str1 = str1 + StringLookup.apw(6454) + tmp + StringLookup.apw(6403);
                ret += str1;
            }
        }
        return ret;
    }

    public static string BuildEmptyMetaDescriptionsReport(List<AnalyzeProjectURLData> result)
    {
        string ret = StringLookup.apw(11757);
        string str = "";
        for (int i = 0; i <= result.Count - 1; i++)
        {
            if (result[i].MetaDescription == "")
            {
                str = str + StringLookup.apw(6222) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
            }
        }
        if (str != "")
        {
            ret = StringLookup.apw(6507) + str + StringLookup.apw(6526);
        }

        return ret;
    }

    public static string BuildDuplicateCanonicalsReport(List<AnalyzeProjectURLData> result)
    {
        string ret = "";
        string str = "";
        string tmp = "";
        List<string> strList = new List<string> { };
        List<string> strDupes = new List<string> { };
        for (int i = 0; i <= result.Count - 1; i++)
        {
            // Empty canonicals are skipped, so pages without one are never grouped together.
            if (result[i].Canonical != "")
            {
                if (strList.Contains(result[i].Canonical.ToLower()))
                {
                    if (!strDupes.Contains(result[i].Canonical.ToLower()))
                    {
                        strDupes.Add(result[i].Canonical.ToLower());
                    }
                }
                else
                {
                    strList.Add(result[i].Canonical.ToLower());
                }
            }
        }

        for (int j = 0; j <= strDupes.Count - 1; j++)
        {
            tmp = "";
            for (int i = 0; i <= result.Count - 1; i++)
            {
                if (strDupes[j].ToString() == result[i].Canonical.ToLower())
                {
                    str = Encode(result[i].Canonical);
                    tmp = tmp + StringLookup.apw(6222) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            if (tmp != "")
            {
                string str1 = StringLookup.apw(6344);
                str1 = str1 + StringLookup.apw(6434) + str + StringLookup.apw(6459);
                str1 = str1 + StringLookup.apw(6454) + tmp + StringLookup.apw(6403);
                ret += str1;
            }
        }
        return ret;
    }

    /// <summary>
    /// Only the first H1 of each page is compared; any further headings are ignored.
    /// </summary>
    public static string BuildDuplicateH1Report(List<AnalyzeProjectURLData> result)
    {
        string ret = "";
        string str = "";
        string tmp = "";
        List<string> strList = new List<string>();
        List<string> strDupes = new List<string>();
        for (int i = 0; i <= result.Count - 1; i++)
        {
            int el = result[i].H1.Count;
            int j = 0;
            if (el > j)
            {
                if (strList.Contains(result[i].H1[0].ToLower()))
                {
                    if (!strDupes.Contains(result[i].H1[0].ToLower()))
                    {
                        strDupes.Add(result[i].H1[0].ToLower());
                    }
                }
                else
                {
                    strList.Add(result[i].H1[0].ToLower());
                }
            }
        }
        for (int j = 0; j <= strDupes.Count - 1; j++)
        {
            tmp = "";
            for (int i = 0; i <= result.Count - 1; i++)
            {
                // The Count check is needed because pages without an H1 are still visited in this
                // pass.
                if (result[i].H1.Count > 0 && strDupes[j].ToString() == result[i].H1[0].ToLower())
                {
                    str = Encode(result[i].H1[0]);
                    tmp = tmp + StringLookup.apw(6222) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
            if (tmp != "")
            {
                string str1 = StringLookup.apw(6344);
                str1 = str1 + StringLookup.apw(6434) + str + StringLookup.apw(6459);
                str1 = str1 + StringLookup.apw(6454) + tmp + StringLookup.apw(6403);
                ret += str1;
            }
        }
        return ret;
    }

    /// <summary>
    /// Rows are produced only when Header equals the StringLookup value; any other Header returns
    /// the default text.
    /// </summary>
    public static string BuildMissingH1ReportForKeyword(List<AnalyzeProjectURLData> result, string Header)
    {
        string ret = StringLookup.apw(11757);
        string str = "";
        for (int i = 0; i <= result.Count - 1; i++)
        {
            if (Header == StringLookup.apw(10932))
            {
                // A page counts as missing an H1 when it has no H1 at all or its first H1 is
                // empty.
                if (result[i].H1.Count == 0 || result[i].H1[0] == "")
                {
                    str = str + StringLookup.apw(6222) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6288);
                }
            }
        }
        if (str != "")
        {
            ret = StringLookup.apw(6507) + str + StringLookup.apw(6526);
        }
        return ret;
    }

    public static string BuildSlowPagesReport(List<AnalyzeProjectURLData> result)
    {
        string ret = "";
        string str = "";
        for (int i = 0; i <= result.Count - 1; i++)
        {
            // Only pages with a load time strictly greater than 2 are listed.
            if (result[i].PageLoadTime > 2)
            {
                str = str + StringLookup.apw(6516) + Encode(result[i].URL) + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + Encode(result[i].URL) + StringLookup.apw(6317) + Encode(result[i].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(6484) + result[i].PageLoadTime.ToString() + StringLookup.apw(6459);
            }
        }
        if (str != "")
        {
            ret = StringLookup.apw(6344);
            ret = ret + StringLookup.apw(6528) + str + StringLookup.apw(5671);
        }
        return ret;
    }

    /// <summary>
    /// ValueMin and ValueMax are compared with the percentage from CalculateJaccardSimilarity, and
    /// both bounds are inclusive.
    /// </summary>
    public static string BuildDuplicateContentReport(List<AnalyzeProjectURLData> result, int ValueMin, int ValueMax)
    {

        string ret = "";
        float fCompareRes = 0F;
        string url = "";
        string tmp = "";

        // Replaces the Shingles of every item in result, so the caller's objects are changed too.
        CalculateShingles(ref result);

        for (int i = 0; i <= result.Count - 1; i++)
        {
            tmp = "";
            for (int j = 0; j <= result.Count - 1; j++)
            {
                fCompareRes = 0F;
                // The inner loop stops at the current page, so each page is compared only with the
                // pages before it. Each pair is therefore reported once, under the later page.
                if (i == j)
                {
                    break;
                }
                // If one pair throws, that pair is skipped and the rest of the report is still
                // built.
                try
                {
                    fCompareRes = CalculateJaccardSimilarity(result[i].Shingles, result[j].Shingles);
                    if (fCompareRes >= ValueMin && fCompareRes <= ValueMax)
                    {
                        url = Encode(result[i].URL);
                        tmp = tmp + StringLookup.apw(5680) + Encode(result[j].URL) + StringLookup.apw(9715) + result[j].URLID.ToString() + StringLookup.apw(9715) + Encode(result[j].Keyword) + StringLookup.apw(6314) + Encode(result[j].URL) + StringLookup.apw(6317) + Encode(result[j].URL) + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(5730) + fCompareRes.ToString(StringLookup.apw(11192)) + StringLookup.apw(6459);
                    }
                }
                catch
                {
                }

            }

            // A page gets a block only when at least one earlier page falls inside the similarity
            // range.
            if (tmp != "")
            {
                string str1 = StringLookup.apw(6344);
                str1 += StringLookup.apw(5807);
                str1 = str1 + StringLookup.apw(5824) + url + StringLookup.apw(9715) + result[i].URLID.ToString() + StringLookup.apw(9715) + Encode(result[i].Keyword) + StringLookup.apw(6314) + url + StringLookup.apw(5940) + url + StringLookup.apw(6275) + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + StringLookup.apw(5987);
                str1 = str1 + tmp + StringLookup.apw(5671);
                ret += str1;
            }
        }

        return ret;
    }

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
    private static string[] GetShingles(string[] str, int Count)
    {
        string[] res = new string[Math.Max(str.Count() - Count + 1, 0)];
        for (int i = 0; i <= str.Count() - Count; i++)
        {
            string shing = "";
            for (var j = 0; j <= Count - 1; j++)
            {
                // Words are joined with no separator before hashing, so only the joined characters
                // count toward a match.
                shing = shing + str[i + j];
            }
            // Every word is lower case. The MD5 hash is kept as hex text by the one MD5 hex helper
            // (License.MakeMD5Hash), so shingles from different pages compare with string equality.
            res[i] = WebsiteOptimizationWizard.Security.License.MakeMD5Hash(shing.ToLower());
        }
        return res;
    }

    /// <summary>
    /// Returns the Jaccard index as a percentage from 0 to 100. Intersect and Union drop
    /// duplicates, so a shingle repeated on one page counts once. With 3 shared shingles out of 12
    /// distinct ones the result is 25.
    /// </summary>
    public static float CalculateJaccardSimilarity(string[] list1, string[] list2)
    {
        float intCount = 0;
        float intCountAll = 0;
        float ret = 0;
        try
        {
            var list3 = list2.Intersect(list1);
            var list4 = list2.Union(list1);
            intCount = list3.Count();
            intCountAll = list4.Count();
            // Two pages with no shingles have an empty union; they score 0 rather than dividing by
            // zero.
            if (intCountAll == 0)
            {
                ret = 0;
            }
            else
            {
                ret = intCount / intCountAll * 100;
            }
            return ret;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// The returned list always has eight entries in this order: title, description, keywords, H1,
    /// H2, H3, density, word count. ColorGridRowByAnalysis maps entry i to cell 3 + i, so the order
    /// must stay in step with the grid columns.
    /// </summary>
    public static List<CompetitionerShortAnalysis> BuildCompetitorShortAnalysis(AnalyzeDocument doc)
    {
        List<CompetitionerShortAnalysis> ret = new List<CompetitionerShortAnalysis>();

        CompetitionerShortAnalysis title = new CompetitionerShortAnalysis();
        if (doc.Title != "")
        {
            title.ElEvailable = true;
            // The keyword test is a case-insensitive substring match. An empty keyword matches any
            // non-empty element.
            if (doc.Title.ToLower().Contains(doc.Keyword.ToLower()))
            {
                title.KeywordAvailable = true;
            }
        }
        ret.Add(title);

        CompetitionerShortAnalysis description = new CompetitionerShortAnalysis();
        if (doc.MetaDescription != "")
        {
            description.ElEvailable = true;
            if (doc.MetaDescription.ToLower().Contains(doc.Keyword.ToLower()))
            {
                description.KeywordAvailable = true;
            }
        }
        ret.Add(description);

        CompetitionerShortAnalysis keywords = new CompetitionerShortAnalysis();
        if (doc.MetaKeywords != "")
        {
            keywords.ElEvailable = true;
            if (doc.MetaKeywords.ToLower().Contains(doc.Keyword.ToLower()))
            {
                keywords.KeywordAvailable = true;
            }
        }
        ret.Add(keywords);

        CompetitionerShortAnalysis h1 = new CompetitionerShortAnalysis();
        // Only the first heading of each level is checked.
        if (doc.H1.Count > 0 && doc.H1[0] != "")
        {
            h1.ElEvailable = true;
            if (doc.H1[0].ToLower().Contains(doc.Keyword.ToLower()))
            {
                h1.KeywordAvailable = true;
            }
        }
        ret.Add(h1);

        CompetitionerShortAnalysis h2 = new CompetitionerShortAnalysis();
        if (doc.H2.Count > 0 && doc.H2[0] != "")
        {
            h2.ElEvailable = true;
            if (doc.H2[0].ToLower().Contains(doc.Keyword.ToLower()))
            {
                h2.KeywordAvailable = true;
            }
        }
        ret.Add(h2);

        CompetitionerShortAnalysis h3 = new CompetitionerShortAnalysis();
        if (doc.H3.Count > 0 && doc.H3[0] != "")
        {
            h3.ElEvailable = true;
            if (doc.H3[0].ToLower().Contains(doc.Keyword.ToLower()))
            {
                h3.KeywordAvailable = true;
            }
        }
        ret.Add(h3);

        CompetitionerShortAnalysis density = new CompetitionerShortAnalysis();
        // Density and word count fill Text and never set KeywordAvailable; a non-empty Text makes
        // the grid colour these cells by ElEvailable.
        density.Text = doc.KeywordDensity.ToString(StringLookup.apw(11192));
        // Density counts as good only from 1.5 to 2.5, both ends included.
        if (doc.KeywordDensity >= 1.5 && doc.KeywordDensity <= 2.5)
        {
            density.ElEvailable = true;
        }
        ret.Add(density);

        CompetitionerShortAnalysis wordCount = new CompetitionerShortAnalysis();
        wordCount.Text = doc.WordCountTextWithoutStopWords.ToString();
        // A page needs at least 280 words, not counting stop words, to be marked good.
        if (doc.WordCountTextWithoutStopWords >= 280)
        {
            wordCount.ElEvailable = true;
        }
        ret.Add(wordCount);

        return ret;
    }

    /// <summary>
    /// The row must have at least 3 + Vx.Count cells; the analysis entries start at cell 3.
    /// </summary>
    public static void ColorGridRowByAnalysis(GridRow ro, List<CompetitionerShortAnalysis> Vx)
    {
        for (int i = 0; i <= Vx.Count - 1; i++)
        {
            // Entries that carry a value show the value and are coloured by ElEvailable. Other
            // entries show a symbol for whether the element exists and a colour for whether it
            // holds the keyword.
            if (Vx[i].Text != "")
            {
                ro.Cells[3 + i].Value = Vx[i].Text;
                if (Vx[i].ElEvailable == true)
                {
                    ro.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.LightGreen;
                }
                else
                {
                    ro.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.Orange;
                }
            }
            else
            {
                if (Vx[i].ElEvailable)
                {
                    ro.Cells[3 + i].CellStyles.Default.SymbolDef.Symbol = StringLookup.apw(7740);
                }
                else
                {
                    ro.Cells[3 + i].CellStyles.Default.SymbolDef.Symbol = StringLookup.apw(9081);
                }

                if (Vx[i].KeywordAvailable)
                {
                    ro.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.LightGreen;
                }
                else
                {
                    ro.Cells[3 + i].CellStyles.Default.Background.Color1 = Color.Orange;
                }
            }
        }
    }

    /// <summary>
    /// Every page value goes through HtmlEncode before it is put into report HTML.
    /// </summary>
    private static string Encode(string value)
    {
        return WebUtility.HtmlEncode(value);
    }

    public SeoReportBuilder()
    {
    }
}
