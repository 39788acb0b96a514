/*
 * Builds HTML fragments for a report view by walking lists or analyzed documents and concatenating
 * rows that start with "NO : ". Keyword highlighting always goes through HighlightMatches and then
 * HighlightEncoded, which HTML-encodes the text between matches and wraps each match in styled
 * markup. BuildIndexedList, HighlightKeywordElements, both BuildImageRows overloads and
 * ExtractPlainText catch exceptions, show the message in a DotNetBar message box and return an
 * empty or failure result. The meta builders and BuildNestedLists have no catch, so their
 * exceptions reach the caller. The namespace below holds the data holders these builders read,
 * plus a grid progress-bar editor that colors cells by value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using WebsiteOptimizationWizard;
using HtmlAgilityPack;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

/// <summary>
/// Has only static methods and no fields, so no state carries between calls and the builders can be
/// called in any order.
/// </summary>
internal class HtmlReportBuilder
{
    /// <summary>
    /// Emits one row per item: the highlighted item, the upper-cased label and the zero-based
    /// index. For example, items ["a cat"], label "tag" and keyword "cat" give "NO : a " + markup +
    /// " - TAG [0]&lt;/B&gt;". An empty list returns "" without touching label. A null label with
    /// items present throws, and the catch returns "".
    /// </summary>
    public static String BuildIndexedList(List<string> items, string label, string keyword)
    {
        string result = "";

        try
        {
            for (int index = 0; index <= items.Count - 1; index++)
            {
                result += "NO : " + HighlightMatches(items[index], keyword) + " - " + label.ToUpper() + " [" + index.ToString() + "]" + "</B>";
            }
            return result;
        }
        catch (Exception ex)
        {
            DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            return "";
        }

    }
    /// <summary>
    /// Returns the concatenated rows in Element and the element count in Value. An empty list gives
    /// "" and 0, while a failure gives null and -1, so callers can tell the two apart.
    /// </summary>
    public static StringIntResult HighlightKeywordElements(List<StringIntResult> elements, string keyword)
    {
        string element = "";
        string status = "";
        string result;
        StringIntResult summary = new StringIntResult();
        try
        {
            result = "";
            for (int index = 0; index <= elements.Count - 1; index++)
            {
                // Reset on every pass so that a match's green status does not carry over to the
                // next non-matching element.
                status = WebsiteOptimizationWizard.Properties.Resources.LocalizedText155;
                // Both sides are lower-cased, so "SEO" matches "seo tips". This agrees with the
                // IgnoreCase highlighting on the next line. An empty keyword is contained in every
                // element, so every element counts as a match.
                if (elements[index].Element.ToLower().Contains(keyword.ToLower()))
                {
                    element = HighlightEncoded(elements[index].Element, keyword, RegexOptions.IgnoreCase);
                    status = "<D><B><Big><font color=\"green\">" + WebsiteOptimizationWizard.Properties.Resources.LocalizedText260 + "</i></U></font></Big></B>";
                }
                else
                {
                    // Non-matching elements are only encoded, with no highlight markup.
                    element = WebUtility.HtmlEncode(elements[index].Element);
                }

                // Each row shows the element, its own Value number and the status chosen above.
                result = result + "NO : " + element + " - " + elements[index].Value.ToString() + " - " + status + "</br>";
            }
            summary.Element = result;
            summary.Value = elements.Count;
            return summary;
        }
        catch (Exception ex)
        {
            DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            summary.Element = null;
            summary.Value = -1;
            return summary;
        }

    }
    /// <summary>
    /// Lists links as rows and resolves each relative Url against baseUrl to build the href. Any
    /// Url starting with "http" (which also covers "https") gets no prefix. For example, with
    /// baseUrl "base/", "/p" becomes "base/p" and "p" becomes "base/p", so exactly one slash joins
    /// them.
    /// </summary>
    public static String BuildImageRows(List<URLElements> urls, string keyword, Boolean compact, string baseUrl)
    {
        string result = "";
        string relText;
        string linkText;

        try
        {
            for (int index = 0; index <= urls.Count - 1; index++)
            {
                string prefix = "";
                if (!urls[index].Url.StartsWith("http"))
                {
                    if (urls[index].Url.StartsWith("/"))
                    {
                        // A root-relative Url already starts with "/", so one trailing slash is
                        // dropped from baseUrl to avoid a doubled slash.
                        if (baseUrl.EndsWith("/"))
                        {
                            prefix = baseUrl.Substring(0, baseUrl.Length - 1);
                        }
                        else { prefix = baseUrl; }
                    }
                    else
                    {
                        if (baseUrl.EndsWith("/"))
                        {
                            prefix = baseUrl;
                        }
                        else { prefix = baseUrl + "/"; }
                    }
                }

                // An empty Rel or Text is shown as a red "missing" notice instead of highlighted
                // text. A null value is not equal to "" and goes to the highlighter.
                if (urls[index].Rel == "")
                {
                    relText = "<B><Big><font color=\"red\"><U><i>" + WebsiteOptimizationWizard.Properties.Resources.LocalizedText003 + "</i></U></font></Big></B>";
                }
                else
                {
                    relText = HighlightMatches(urls[index].Rel, keyword);
                }

                if (urls[index].Text == "")
                {
                    linkText = "<B><Big><font color=\"red\"><U><i>" + WebsiteOptimizationWizard.Properties.Resources.LocalizedText002 + "</i></U></font></Big></B>";
                }
                else
                {
                    linkText = HighlightMatches(urls[index].Text, keyword);
                }

                // The full row adds an anchor with the encoded resolved URL and AppHost.AppFolder
                // minus its last character. An empty AppFolder makes Substring throw, and the
                // catch then returns "" for the whole list.
                if (!compact)
                {
                    result = result + "NO : " + WebUtility.HtmlEncode(urls[index].Url) + " - METAURL : " + "<A HREF=\"" + WebUtility.HtmlEncode(prefix + urls[index].Url) + "\">" + "</A>" + " - KEYS : " + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + " - " + relText + " - " + linkText + "</br>";
                }
                else
                {
                    // The compact row keeps only the encoded URL, the rel text and the link text.
                    result = result + "NO : " + WebUtility.HtmlEncode(urls[index].Url) + " - " + relText + " - " + linkText + "</br>";
                }
            }
            return result;
        }
        catch (Exception ex)
        {
            DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            return "";
        }

    }
    /// <summary>
    /// Uses the same prefix rules on ImageSource as the link overload. Each row adds a "WxH" size,
    /// so Width 640 and Height 480 give "640x480".
    /// </summary>
    public static String BuildImageRows(List<ImageData> images, string keyword, Boolean compact, string baseUrl)
    {
        string result = "";

        try
        {
            for (int index = 0; index <= images.Count - 1; index++)
            {
                string prefix = "";
                if (!images[index].ImageSource.StartsWith("http"))
                {
                    if (images[index].ImageSource.StartsWith("/"))
                    {
                        if (baseUrl.EndsWith("/"))
                        {
                            prefix = baseUrl.Substring(0, baseUrl.Length - 1);
                        }
                        else { prefix = baseUrl; }
                    }
                    else
                    {
                        if (baseUrl.EndsWith("/"))
                        {
                            prefix = baseUrl;
                        }
                        else { prefix = baseUrl + "/"; }
                    }
                }

                string altText = images[index].AltDescription;
                string size = images[index].Width.ToString() + "x" + images[index].Height.ToString();
                // Only "" and a single space count as missing alt text. Two spaces or a tab go to
                // the highlighter. A null AltDescription reaches Regex.Matches, which throws
                // ArgumentNullException, and the whole list then returns "".
                if (altText == "" || altText == " ")
                {
                    altText = "<B><Big><font color=\"red\"><U><i>" + WebsiteOptimizationWizard.Properties.Resources.LocalizedText001 + "</i></U></font></Big></B>";
                }
                else
                {
                    altText = HighlightMatches(altText, keyword);
                }
                if (compact == false)
                {
                    result = result + "NO : " + WebUtility.HtmlEncode(images[index].ImageSource) + " - " + "IMGSRC : " + "<A HREF=\"" + WebUtility.HtmlEncode(prefix + images[index].ImageSource) + "\">" + "</A>" + " - KEYS : " + AppHost.AppFolder.Substring(0, AppHost.AppFolder.Length - 1) + " - " + altText + " - " + size + "</br>";
                }
                else
                {
                    result = result + "NO : " + WebUtility.HtmlEncode(images[index].ImageSource) + " - " + altText + " - " + size + "</br>";
                }

            }
            return result;
        }
        catch (Exception ex)
        {
            DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            return "";
        }
    }
    /// <summary>
    /// Produces five rows: the meta and server charsets lower-cased and joined by "#", then
    /// language, canonical, base tag and load time in seconds. A null MetaCharset or ServerCharset
    /// throws from ToLower straight to the caller.
    /// </summary>
    public static String BuildMetaSummary(AnalyzeDocument document)
    {
        string summary = "";

        summary = summary + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText174 + " - " + WebUtility.HtmlEncode(document.MetaCharset.ToLower()) + "#" + WebUtility.HtmlEncode(document.ServerCharset.ToLower()) + "</br>";
        summary = summary + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText180 + " - " + WebUtility.HtmlEncode(document.MetaLanguage) + "</br>";
        summary = summary + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText173 + " - " + WebUtility.HtmlEncode(document.MetaCanonical) + "</br>";
        summary = summary + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText172 + " - " + WebUtility.HtmlEncode(document.MetaBaseTag) + "</br>";
        summary = summary + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText181 + "- " + "<b>" + document.PageLoadTime.ToString() + " seconds" + "</b>" + "</br>";
        return summary;
    }
    /// <summary>
    /// Uses the same five rows as BuildMetaSummary, with the first document's value before the
    /// second's. The charset pairs are separated by " / " and the other values by " - ".
    /// </summary>
    public static String BuildMetaComparison(AnalyzeDocument first, AnalyzeDocument second)
    {
        string comparison = "";

        comparison = comparison + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText174 + " - " + WebUtility.HtmlEncode(first.MetaCharset.ToLower()) + "#" + WebUtility.HtmlEncode(first.ServerCharset.ToLower()) + " / " + WebUtility.HtmlEncode(second.MetaCharset.ToLower()) + "#" + WebUtility.HtmlEncode(second.ServerCharset.ToLower()) + "</br>";
        comparison = comparison + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText180 + " - " + WebUtility.HtmlEncode(first.MetaLanguage) + " - " + WebUtility.HtmlEncode(second.MetaLanguage) + "</br>";
        comparison = comparison + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText173 + " - " + WebUtility.HtmlEncode(first.MetaCanonical) + " - " + WebUtility.HtmlEncode(second.MetaCanonical) + "</br>";
        comparison = comparison + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText172 + " - " + WebUtility.HtmlEncode(first.MetaBaseTag) + " - " + WebUtility.HtmlEncode(second.MetaBaseTag) + "</br>";
        comparison = comparison + "NO : " + WebsiteOptimizationWizard.Properties.Resources.LocalizedText181 + "- " + "<b>" + first.PageLoadTime.ToString() + " - " + second.PageLoadTime.ToString() + "</b></br>";
        return comparison;
    }
    /// <summary>
    /// Renders two unordered lists under fixed English headings, with each entry highlighted. There
    /// is no catch, so a null list throws to the caller.
    /// </summary>
    public static String BuildNestedLists(List<string> initialTags, List<string> generatedTags, string keyword)
    {
        string result = "";

        result = result + "<B>" + "Initial Tags - Title - Description - H1" + "</B>";
        result = result + "<ul>";
        for (int index = 0; index <= initialTags.Count - 1; index++)
        {
            result = result + "<li>" + HighlightMatches(initialTags[index], keyword) + "</li>";
        }
        result = result + "</ul>";
        result = result + "<B>" + "New Generated Tags - Title - Description - H1" + "</B>";
        result = result + "<ul>";
        for (int index = 0; index <= generatedTags.Count - 1; index++)
        {
            result = result + "<li>" + HighlightMatches(generatedTags[index], keyword) + "</li>";
        }
        result = result + "</ul>";
        return result;
    }
    /// <summary>
    /// Text outside the highlight markup comes back HTML-encoded, so the result can be concatenated
    /// directly into the report.
    /// </summary>
    public static String HighlightMatches(string text, string keyword)
    {

        // Case-insensitive, as HighlightKeywordElements, which decides on a match by comparing
        // lower-cased strings.
        return HighlightEncoded(text, keyword, RegexOptions.IgnoreCase);

    }

    /// <summary>
    /// Walks regex matches left to right, and Regex.Escape makes the keyword match literally, so
    /// "c++" is not read as a pattern. For example, text "a&lt;b&gt;cat" with keyword "cat" yields
    /// "a&amp;lt;b&amp;gt;" followed by the markup. The markup holds the keyword as passed rather
    /// than the matched text, so "Seo guide" with "seo" shows "seo". An empty keyword matches at
    /// every position and inserts empty markup around each character.
    /// </summary>
    private static string HighlightEncoded(string text, string keyword, RegexOptions options)
    {
        StringBuilder builder = new StringBuilder();
        int position = 0;
        foreach (Match match in Regex.Matches(text, Regex.Escape(keyword), options))
        {
            // position marks the end of the previous match, so this appends the unmatched gap
            // before the current match.
            builder.Append(WebUtility.HtmlEncode(text.Substring(position, match.Index - position)));
            builder.Append("<B><Big><font color=\"blue\"><U><i>" + WebUtility.HtmlEncode(keyword) + "</i></U></font></Big></B>");
            position = match.Index + match.Length;
        }
        // Appends the tail after the last match, or the whole text when nothing matched.
        builder.Append(WebUtility.HtmlEncode(text.Substring(position)));
        return builder.ToString();
    }

    /// <summary>
    /// Parses the HTML, removes script and style elements and joins the remaining text nodes. It
    /// then strips leftover tag-like text and collapses separator runs. Text nodes are joined with
    /// nothing between them, so "&lt;p&gt;a&lt;/p&gt;&lt;p&gt;b&lt;/p&gt;" becomes "ab".
    /// </summary>
    public static String ExtractPlainText(string html)
    {
        string text = "";

        try
        {
            HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
            document.LoadHtml(html);

            // ToList takes a snapshot first, so nodes are not removed from the tree while
            // Descendants is still enumerating it.
            document.DocumentNode.Descendants().Where(node => node.Name == "script" || node.Name == "style").ToList().ForEach(node => node.Remove());

            // SelectNodes returns null rather than an empty collection when nothing matches, hence
            // the null check below.
            HtmlNodeCollection textNodes = document.DocumentNode.SelectNodes("//text()");
            if (textNodes != null)
            {
                foreach (HtmlNode textNode in textNodes)
                {
                    text += textNode.InnerText;
                }
            }

            // Lazily removes every "<...>" span still present in the joined text, stopping at the
            // nearest ">".
            text = Regex.Replace(text, @"<(.|\n)*?>", string.Empty);
            // Collapses runs of whitespace, &nbsp; and separator characters (: # _ - / |) that
            // come before punctuation or the end of the text into a single space.
            text = Regex.Replace(text, @"((\s*?|\s*?&nbsp;|\s*?&nbsp|\s*?:*?|\s*?#|\s*?_|\s*?-|\s*?/|\s*?\|)+?)((?=(\s*?)[.\""\\\]])|(\s*?$)+?)", " ", RegexOptions.Singleline);

            return text;
        }
        catch (Exception ex)
        {
            DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            return "";
        }
    }
}

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Holds one image's source, alt text and pixel size for the ImageData overload of
    /// BuildImageRows. Unset Width and Height default to 0 and render as "0x0".
    /// </summary>
    public struct ImageData
    {
        private string imageSource;
        private string altDescription;
        private int width;
        private int height;
        private string analyzeResult;

        public string ImageSource
        {
            get { return imageSource; }
            set { imageSource = value; }
        }

        public string AltDescription
        {
            get { return altDescription; }
            set { altDescription = value; }
        }
        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public string AnalyzeResult
        {
            get { return analyzeResult; }
            set { analyzeResult = value; }
        }

    }
    /// <summary>
    /// Pairs a string with an int. As input to HighlightKeywordElements, Value is a per-element
    /// number printed in each row. As its output, Value is the element count, or -1 on failure.
    /// </summary>
    public struct StringIntResult
    {
        private string element;
        private int value;

        public string Element
        {
            get { return element; }
            set { element = value; }
        }

        public int Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

    }
    /// <summary>
    /// Plain holder for a phrase with a length and an occurrence count. Nothing here derives one
    /// field from another, so callers keep them consistent.
    /// </summary>
    public class KeywordPhraseObject
    {
        private string keywordPhrase;
        private int keywordLength;
        private int keywordOccurance;

        public string KeywordPhrase
        {
            get { return keywordPhrase; }
            set { keywordPhrase = value; }
        }
        public int KeywordLength
        {
            get { return keywordLength; }
            set { keywordLength = value; }
        }
        public int KeywordOccurance
        {
            get { return keywordOccurance; }
            set { keywordOccurance = value; }
        }
    }
    /// <summary>
    /// Holds a link's target, rel and text for the URLElements overload of BuildImageRows. All
    /// fields start null, and a null Url makes StartsWith throw there, so that list returns "".
    /// </summary>
    public class URLElements
    {
        private string url;
        private string rel;
        private string text;
        private string analyzeResult;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        public string Rel
        {
            get { return rel; }
            set { rel = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string AnalyzeResult
        {
            get { return analyzeResult; }
            set { analyzeResult = value; }
        }
    }

    /// <summary>
    /// Holds per-URL analysis values. H1 and Shingles start null until set.
    /// </summary>
    public class AnalyzeProjectURLData
    {
        private string url;
        private int urlId;
        private string keyword;
        private string metaTitle;
        private string metaDescription;
        private List<string> h1;
        private string text;
        private string canonical;
        private string[] shingles;
        private double pageLoadTime;

        public string URL
        {
            get { return url; }
            set { url = value; }
        }
        public int URLID
        {
            get { return urlId; }
            set { urlId = value; }
        }
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }
        public string MetaTitle
        {
            get { return metaTitle; }
            set { metaTitle = value; }
        }
        public string MetaDescription
        {
            get { return metaDescription; }
            set { metaDescription = value; }
        }
        public List<string> H1
        {
            get { return h1; }
            set { h1 = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public string Canonical
        {
            get { return canonical; }
            set { canonical = value; }
        }
        public string[] Shingles
        {
            get { return shingles; }
            set { shingles = value; }
        }
        public double PageLoadTime
        {
            get { return pageLoadTime; }
            set { pageLoadTime = value; }
        }

    }

    public class CompetitionerShortAnalysis
    {
        /// <summary>
        /// Starts both flags false and Text as "", so Text is non-null unless a caller assigns
        /// null.
        /// </summary>
        public CompetitionerShortAnalysis()
        {
            elementAvailable = false;
            keywordAvailable = false;
            text = "";
        }

        private bool elementAvailable;
        public bool ElementAvailable
        {
            get
            {
                return elementAvailable;
            }
            set
            {
                elementAvailable = value;
            }
        }
        private bool keywordAvailable;

        public bool KeywordAvailable
        {
            get
            {
                return keywordAvailable;
            }
            set
            {
                keywordAvailable = value;
            }
        }
        private string text;

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
    }

    /// <summary>
    /// Grid progress-bar cell editor that shows its value as text and picks the bar color from the
    /// value.
    /// </summary>
    public class MyGridProgressBarXEditControl : DevComponents.DotNetBar.SuperGrid.GridProgressBarXEditControl
    {
        public MyGridProgressBarXEditControl()
        {
            // Turns on the bar's text display so the number set in InitializeContext is visible.
            this.TextVisible = true;

        }
        /// <summary>
        /// Runs after the base sets up the cell. Values 1 to 50 use Error, 51 to 80 use Paused and
        /// above 80 use Normal, so 65 gives Paused. A value of 0 returns early and negative values
        /// match no branch; both keep whatever ColorTable the base left.
        /// </summary>
        public override void InitializeContext(DevComponents.DotNetBar.SuperGrid.GridCell cell,
         DevComponents.DotNetBar.SuperGrid.Style.CellVisualStyle style)
        {

            base.InitializeContext(cell, style);

            // Set before the early return, so a value of 0 still displays "0".
            this.Text = base.Value.ToString();

            if (base.Value == 0)
                return;

            if (base.Value > 0 && base.Value <= 50)
                base.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Error;
            else if (base.Value > 50 && base.Value <= 80)
                base.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Paused;
            else if (base.Value > 80)
                base.ColorTable = DevComponents.DotNetBar.eProgressBarItemColor.Normal;

        }
    }

}
