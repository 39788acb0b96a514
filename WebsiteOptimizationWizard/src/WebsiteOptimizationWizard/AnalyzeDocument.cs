/*
 * Analyzes one HTML page: from a parsed document, its URL and a keyword it collects meta data,
 * headings, emphasized text, images, links and visible text. From these it derives word counts,
 * repeated word phrases, keyword density and a text-to-markup ratio. DoAnalyze calls the private
 * extractors in a fixed order; they read the shared parsed document and fill their own fields, and
 * the text extraction also deletes script and style nodes from that document. The visible text
 * then passes through stop-word removal, phrase splitting and occurrence filtering.
 * SaveURLAnalyzeResultToDatabase writes the results into a SQLite project database, flattening
 * lists with a configured delimiter, and LoadURLResultToAnalyzeDocument reads a saved row back
 * into the same fields.
 */
using DevComponents.DotNetBar;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.SQLite;
using System.Net;
using System.Windows.Forms;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// The constructors only initialize fields. DoAnalyze or LoadURLResultToAnalyzeDocument fills
    /// them, and SaveURLAnalyzeResultToDatabase persists them.
    /// </summary>
    public class AnalyzeDocument
    {
        /// <summary>
        /// Visible page text set by DoExtractDocumentText: text nodes joined by spaces with
        /// whitespace collapsed. HTML entities stay encoded, except "&amp;copy;", which is removed.
        /// </summary>
        private string aStrippedDocumentText;
        /// <summary>
        /// Derived from the stripped text by doRemoveStopWordsFromTheText: entities are decoded,
        /// only regex word tokens are kept, listed stop words are dropped and the rest is joined by
        /// single spaces, so it holds no punctuation. The stop-word-free word count, the phrase
        /// analysis and the keyword density all read this field.
        /// </summary>
        private string aStrippedDocumentTextWithoutStopWords;
        private string aPageURL;
        private string aBaseTag;
        private string aTitle;
        private string aMetaDescription;
        private string aMetaKeywords;
        private string aMetaCharset;
        /// <summary>
        /// Holds the raw value passed to the request-result constructor until
        /// DoAnalyzeDocumentCharset reduces it to the bare charset name. It is empty from the other
        /// two constructors.
        /// </summary>
        private string aServerCharset;
        private string aMetaCanonical;
        private string aMetaLanguage;
        private int aWordCountText;
        private int aWordCountTextWithoutStopWords;
        private string aKeyword;
        /// <summary>
        /// Keyword matches per 100 tokens of the stop-word-free text, set by
        /// doAnalyzeKeywordDensity.
        /// </summary>
        private float aKeywordDensity;
        /// <summary>
        /// Stripped text length divided by the length of the remaining markup, set at the end of
        /// DoAnalyze. LoadURLResultToAnalyzeDocument never restores it.
        /// </summary>
        private float aTextCodeRatio;
        /// <summary>
        /// Load time as stored: the request result's LoadTime divided by 1000. It is 0 from the
        /// document constructor and -1 from the parameterless one until a load reads it from the
        /// database.
        /// </summary>
        private double aDocLoadTime;
        private List<string> aH1;
        private List<string> aH2;
        private List<string> aH3;
        private List<string> aH4;
        private List<string> aH5;
        private List<string> aH6;
        private List<ImageData> aIntImages;
        private List<ImageData> aExtImages;
        /// <summary>
        /// Phrase lists of one to four words. Each entry is a phrase seen more than once together
        /// with its count, sorted by count descending. DoAnalyze fills them, or
        /// LoadURLResultToAnalyzeDocument parses them back.
        /// </summary>
        private List<StringIntResult> m_aPhrase1;
        private List<StringIntResult> m_aPhrase2;
        private List<StringIntResult> m_aPhrase3;
        private List<StringIntResult> m_aPhrase4;
        /// <summary>
        /// Links from &lt;a href&gt;. They are split by whether they point to the page's own host
        /// or a relative target (internal) or somewhere else (external); see
        /// DoAnalyzeInternalExternalLinks.
        /// </summary>
        private List<URLElements> aInternalLinks;
        private List<URLElements> aExternalLinks;
        private List<string> aFormattingStrong;
        private List<string> aFormattingBold;
        private List<string> aFormattingEm;
        private List<string> aFormattingItalic;
        private List<string> aFormattingUnderline;
        private string aBaseURL;

        /// <summary>
        /// The parsed page that every extractor reads. DoExtractDocumentText removes its script and
        /// style nodes in place. The constructors assign the reference, so any other holder of the
        /// same HtmlDocument object also sees it without those nodes afterwards.
        /// </summary>
        private HtmlAgilityPack.HtmlDocument srcHTMLDoc = new HtmlAgilityPack.HtmlDocument();
        /// <summary>
        /// Tokens dropped before phrase and density analysis. The comparison in
        /// doRemoveStopWordsFromTheText ignores case and matches whole tokens only, so entries
        /// repeated in this list have no extra effect.
        /// </summary>
        private string[] stopWordList = new string[] { "eins", "zwei", "drei", "vier", "fünf", "einer", "eine", "eines", "meinem", "meinen", "meiner", "dir", "dich", "dein",
                                                             "deiner", "deine", "deinen", "ihn", "ihm", "ihr", "ihren", "seine", "seinen", "unsere", "unserer",
                                                             "unseren", "euch", "euer", "eurer", "ihnen", "ihrer", "und", "oder", "mit", "der", "die", "das",
                                                             "des", "denen", "wenn", "nicht", "zum", "nur", "ein", "auf", "den", "dem", "dann", "um", "im", "in",
                                                             "ist", "an", "nach", "mir", "nach", "von", "zu", "wie", "so", "es", "aus", "bis", "bei", "vor", "sie",
                                                             "auch", "sich", "mehr", "était", "qu’il", "de", "am", "est", "du", "les", "un", "je", "que", "pas", "se",
                                                             "ne", "des", "c’est", "tu", "elle", "me", "ce", "été", "mais", "en", "pour", "une", "te", "sur", "y",
                                                             "où" };

        /// <summary>
        /// Builds an analyzer over an already parsed document. The server charset stays empty and
        /// the load time stays 0, so only meta-tag charsets are found. Nothing is analyzed until
        /// DoAnalyze is called.
        /// </summary>
        public AnalyzeDocument(HtmlAgilityPack.HtmlDocument inDocument, string PageURL, int inURLID, string Keyword)
        {
            srcHTMLDoc = inDocument;

            URLID = inURLID;
            aPageURL = PageURL;
            BaseURL = "";

            aH1 = new List<string>();
            aH2 = new List<string>();
            aH3 = new List<string>();
            aH4 = new List<string>();
            aH5 = new List<string>();
            aH6 = new List<string>();

            aFormattingStrong = new List<string>();
            aFormattingBold = new List<string>();
            aFormattingEm = new List<string>();
            aFormattingItalic = new List<string>();
            aFormattingUnderline = new List<string>();

            aIntImages = new List<ImageData>();
            aExtImages = new List<ImageData>();

            m_aPhrase1 = new List<StringIntResult>();
            m_aPhrase2 = new List<StringIntResult>();
            m_aPhrase3 = new List<StringIntResult>();
            m_aPhrase4 = new List<StringIntResult>();

            aInternalLinks = new List<URLElements>();
            aExternalLinks = new List<URLElements>();

            aStrippedDocumentText = "";
            aStrippedDocumentTextWithoutStopWords = "";

            aBaseTag = "";
            aTitle = "";
            aMetaDescription = "";
            aMetaKeywords = "";
            aMetaCharset = "";
            aServerCharset = "";
            aMetaCanonical = "";
            aMetaLanguage = "";

            aWordCountText = 0;
            aWordCountTextWithoutStopWords = 0;

            aKeyword = Keyword;
            aKeywordDensity = 0;

            aTextCodeRatio = 0;

            aDocLoadTime = 0;
        }

        /// <summary>
        /// Builds an analyzer from a request result. It takes the parsed document, the raw server
        /// encoding string (later reduced by DoAnalyzeDocumentCharset) and the load time.
        /// </summary>
        public AnalyzeDocument(dalmeTiaWebRequests.RequestResult inResult, string PageURL, int inURLID, string Keyword)
        {
            srcHTMLDoc = inResult.RequestHTMLDoc;

            URLID = inURLID;
            aPageURL = PageURL;
            BaseURL = "";

            aH1 = new List<string>();
            aH2 = new List<string>();
            aH3 = new List<string>();
            aH4 = new List<string>();
            aH5 = new List<string>();
            aH6 = new List<string>();

            aFormattingStrong = new List<string>();
            aFormattingBold = new List<string>();
            aFormattingEm = new List<string>();
            aFormattingItalic = new List<string>();
            aFormattingUnderline = new List<string>();

            aIntImages = new List<ImageData>();
            aExtImages = new List<ImageData>();

            m_aPhrase1 = new List<StringIntResult>();
            m_aPhrase2 = new List<StringIntResult>();
            m_aPhrase3 = new List<StringIntResult>();
            m_aPhrase4 = new List<StringIntResult>();

            aInternalLinks = new List<URLElements>();
            aExternalLinks = new List<URLElements>();

            aStrippedDocumentText = "";
            aStrippedDocumentTextWithoutStopWords = "";

            aBaseTag = "";
            aTitle = "";
            aMetaDescription = "";
            aMetaKeywords = "";
            aMetaCharset = "";
            aServerCharset = inResult.ServerEncoding;
            aMetaCanonical = "";
            aMetaLanguage = "";

            aWordCountText = 0;
            aWordCountTextWithoutStopWords = 0;

            aKeyword = Keyword;
            aKeywordDensity = 0;

            aTextCodeRatio = 0;
            // LoadTime divided by 1000 and kept as a double, e.g. 1250 becomes 1.25.
            aDocLoadTime = inResult.LoadTime / 1000d;
        }

        /// <summary>
        /// Empty instance with no document, URL ID -1 and load time -1, which
        /// LoadURLResultToAnalyzeDocument can fill. DoAnalyze on it throws a NullReferenceException
        /// in DoExtractFormattingTexts, the first step that reads the document without a catch.
        /// </summary>
        public AnalyzeDocument()
        {
            srcHTMLDoc = null;

            URLID = -1;
            aPageURL = "";
            BaseURL = "";

            aH1 = new List<string>();
            aH2 = new List<string>();
            aH3 = new List<string>();
            aH4 = new List<string>();
            aH5 = new List<string>();
            aH6 = new List<string>();

            aFormattingStrong = new List<string>();
            aFormattingBold = new List<string>();
            aFormattingEm = new List<string>();
            aFormattingItalic = new List<string>();
            aFormattingUnderline = new List<string>();

            aIntImages = new List<ImageData>();
            aExtImages = new List<ImageData>();

            m_aPhrase1 = new List<StringIntResult>();
            m_aPhrase2 = new List<StringIntResult>();
            m_aPhrase3 = new List<StringIntResult>();
            m_aPhrase4 = new List<StringIntResult>();

            aInternalLinks = new List<URLElements>();
            aExternalLinks = new List<URLElements>();

            aStrippedDocumentText = "";
            aStrippedDocumentTextWithoutStopWords = "";

            aBaseTag = "";
            aTitle = "";
            aMetaDescription = "";
            aMetaKeywords = "";
            aMetaCharset = "";
            aServerCharset = "";
            aMetaCanonical = "";
            aMetaLanguage = "";

            aWordCountText = 0;
            aWordCountTextWithoutStopWords = 0;

            aKeyword = "";
            aKeywordDensity = 0;

            aTextCodeRatio = 0;
            aDocLoadTime = -1;
        }

        public int URLID { get; set; }

        /// <summary>
        /// These two texts can be set, but setting them does not recompute the word counts, phrases
        /// or density.
        /// </summary>
        public string StrippedDocumentText { get { return aStrippedDocumentText; } set { aStrippedDocumentText = value; } }
        public string StrippedDocumentTextWithoutStopWords { get { return aStrippedDocumentTextWithoutStopWords; } set { aStrippedDocumentTextWithoutStopWords = value; } }

        public string PageURL { get { return aPageURL; } set { aPageURL = value; } }
        public string MetaBaseTag { get { return aBaseTag; } set { aBaseTag = value; } }
        public string Title { get { return aTitle; } set { aTitle = value; } }
        public string MetaDescription { get { return aMetaDescription; } set { aMetaDescription = value; } }
        public string MetaKeywords { get { return aMetaKeywords; } set { aMetaKeywords = value; } }
        public string MetaCharset { get { return aMetaCharset; } set { aMetaCharset = value; } }
        public string ServerCharset { get { return aServerCharset; } set { aServerCharset = value; } }
        public string MetaCanonical { get { return aMetaCanonical; } set { aMetaCanonical = value; } }
        public string MetaLanguage { get { return aMetaLanguage; } set { aMetaLanguage = value; } }

        /// <summary>
        /// Read-only counts of whitespace-separated tokens. Only DoAnalyze and
        /// LoadURLResultToAnalyzeDocument set them.
        /// </summary>
        public int WordCountText { get { return aWordCountText; } }
        public int WordCountTextWithoutStopWords { get { return aWordCountTextWithoutStopWords; } }
        /// <summary>
        /// Setting Keyword does not recompute KeywordDensity; only DoAnalyze or a load does.
        /// </summary>
        public string Keyword { get { return aKeyword; } set { aKeyword = value; } }
        public float KeywordDensity { get { return aKeywordDensity; } }
        public float TextCodeRatio { get { return aTextCodeRatio; } }

        /// <summary>
        /// Within this class it is set only when a result is loaded, from the stored analysis
        /// timestamp. DoAnalyze leaves it untouched.
        /// </summary>
        public DateTime LastChange { get; set; }
        public double PageLoadTime { get { return aDocLoadTime; } }

        public List<string> H1 { get { return aH1; } set { aH1 = value; } }
        public List<string> H2 { get { return aH2; } set { aH2 = value; } }
        public List<string> H3 { get { return aH3; } set { aH3 = value; } }
        public List<string> H4 { get { return aH4; } set { aH4 = value; } }
        public List<string> H5 { get { return aH5; } set { aH5 = value; } }
        public List<string> H6 { get { return aH6; } set { aH6 = value; } }

        public List<ImageData> InternalImages { get { return aIntImages; } set { aIntImages = value; } }
        public List<ImageData> ExternalImages { get { return aExtImages; } set { aExtImages = value; } }
        public List<StringIntResult> KeywordPhrase1 { get { return m_aPhrase1; } set { m_aPhrase1 = value; } }
        public List<StringIntResult> KeywordPhrase2 { get { return m_aPhrase2; } set { m_aPhrase2 = value; } }
        public List<StringIntResult> KeywordPhrase3 { get { return m_aPhrase3; } set { m_aPhrase3 = value; } }
        public List<StringIntResult> KeywordPhrase4 { get { return m_aPhrase4; } set { m_aPhrase4 = value; } }
        public List<URLElements> InternalLinks { get { return aInternalLinks; } set { aInternalLinks = value; } }
        public List<URLElements> ExternalLinks { get { return aExternalLinks; } set { aExternalLinks = value; } }
        public List<string> FormattingStrong { get { return aFormattingStrong; } set { aFormattingStrong = value; } }
        public List<string> FormattingBold { get { return aFormattingBold; } set { aFormattingBold = value; } }
        public List<string> FormattingEm { get { return aFormattingEm; } set { aFormattingEm = value; } }
        public List<string> FormattingItalic { get { return aFormattingItalic; } set { aFormattingItalic = value; } }
        public List<string> FormattingUnderline { get { return aFormattingUnderline; } set { aFormattingUnderline = value; } }
        /// <summary>
        /// Of the six totals, only AnalyzeTotalSum is saved and loaded by this class; the other
        /// five are neither written nor read here.
        /// </summary>
        public double AnalyzeTotalSum { get; set; }
        public double AnalyzeTotalMeta { get; set; }
        public double AnalyzeTotalStructure { get; set; }
        public double AnalyzeTotalContent { get; set; }
        public double AnalyzeTotalLink { get; set; }
        public double AnalyzeTotalImages { get; set; }

        /// <summary>
        /// These result strings are not assigned, saved or loaded anywhere in this class.
        /// </summary>
        public string AnalyzeResult_Title { get; set; }
        public string AnalyzeResult_Description { get; set; }
        public string AnalyzeResult_Keywords { get; set; }
        public string AnalyzeResult_H1 { get; set; }
        public string AnalyzeResult_H2 { get; set; }
        public string AnalyzeResult_H3 { get; set; }
        public string AnalyzeResult_H4 { get; set; }
        public string AnalyzeResult_H5 { get; set; }
        public string AnalyzeResult_H6 { get; set; }
        public string AnalyzeResult_Total_Words { get; set; }
        public string AnalyzeResult_Total_StopWords { get; set; }
        public string AnalyzeResult_Rate_Stop_Text { get; set; }
        public string AnalyzeResult_Keyword_Density { get; set; }

        public string BaseURL { get { return aBaseURL; } set { aBaseURL = value; } }

        /// <summary>
        /// Runs the whole analysis over the document given to the constructor. The heading,
        /// formatting and image lists are appended to and not cleared, so this should run once per
        /// instance; a second call would add duplicates.
        /// </summary>
        public void DoAnalyze()
        {
            string[] UrlItems = aPageURL.Split('/');

            if (UrlItems.Count() - 1 >= 2)
            {
                aBaseURL = UrlItems[0] + "//" + UrlItems[2];
            }

            // The extractors fill separate fields. DoExtractDocumentText comes last because it
            // deletes script and style nodes from the shared document. Earlier steps, such as
            // heading text, still see those nodes, while the ratio at the end does not.
            DoAnalyzeDocumentCharset();
            DoAnalyzeExtractMetaText();
            DoExtractHeaderTags();
            DoExtractFormattingTexts();
            DoExtractImages();
            DoAnalyzeInternalExternalLinks();
            DoExtractDocumentText();

            // Stop-word removal has to come before the counts and the phrase analysis below, which
            // all read the field it sets.
            aStrippedDocumentTextWithoutStopWords = doRemoveStopWordsFromTheText(aStrippedDocumentText);

            // Both counts are runs of non-whitespace. The first still counts punctuation-only
            // tokens and undecoded entities such as "&amp;" as words; the second does not, since
            // neither survives stop-word removal.
            aWordCountText = System.Text.RegularExpressions.Regex.Matches(aStrippedDocumentText, "[\\S]+").Count;
            aWordCountTextWithoutStopWords = System.Text.RegularExpressions.Regex.Matches(aStrippedDocumentTextWithoutStopWords, "[\\S]+").Count;

            // Works on the stop-word-free text. The 10 is the minimum phrase length in characters
            // that the splitter applies to each candidate.
            List<KeywordPhraseObject> KeyPhrase = doSplitTextForKeywordPhrase(aStrippedDocumentTextWithoutStopWords, 10);
            // The result is null only when the splitter caught an exception; then the four phrase
            // lists keep their previous contents.
            if (KeyPhrase != null)
            {
                // The same candidate list is filtered four times by exact word count, so 5- and
                // 6-word phrases are built but never kept.
                m_aPhrase1 = doAnalyzeKeywordPhraseOccurance(KeyPhrase, 1, true);
                m_aPhrase2 = doAnalyzeKeywordPhraseOccurance(KeyPhrase, 2, true);
                m_aPhrase3 = doAnalyzeKeywordPhraseOccurance(KeyPhrase, 3, true);
                m_aPhrase4 = doAnalyzeKeywordPhraseOccurance(KeyPhrase, 4, true);
            }

            // With no keyword, the density stays at 0.
            if (aKeyword != "")
            {
                doAnalyzeKeywordDensity(aKeyword, aStrippedDocumentTextWithoutStopWords);
            }

            // The markup length is the whole HTML, after script and style removal, minus the
            // stripped text length. Example: 2000 characters of text in 10000 characters of HTML
            // give 2000 / 8000 = 0.25. Float division never throws: equal lengths give Infinity,
            // and both zero gives NaN.
            aTextCodeRatio = (float)aStrippedDocumentText.Length / (float)(srcHTMLDoc.DocumentNode.OuterHtml.Length - aStrippedDocumentText.Length);
        }

        /// <summary>
        /// Reduces the server charset string in place to its charset name. An empty value, as from
        /// the HtmlDocument and parameterless constructors, is left alone.
        /// </summary>
        private void DoAnalyzeDocumentCharset()
        {
            if (aServerCharset != "")
            {
                // A server value such as "text/html; charset=UTF-8" is split at ';' and the part
                // holding "charset" is kept without the word, in any case, and the equals sign.
                string[] sCharsetList = aServerCharset.Split(';');

                for (int i = 0; i <= sCharsetList.Count() - 1; i++)
                {
                    // The first part that mentions "charset" wins. If no part does, the full
                    // original string stays, e.g. "text/html" remains "text/html".
                    if (sCharsetList[i].ToLower().Contains("charset"))
                    {
                        aServerCharset = Regex.Replace(sCharsetList[i], "charset", "", RegexOptions.IgnoreCase).Replace("=", "").Trim();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads title, description, keywords, charset, canonical URL, language and base href into
        /// their fields; each stays "" when its node is absent. XPath attribute tests compare
        /// values case-sensitively, so &lt;meta name="Description"&gt; is not found.
        /// </summary>
        private void DoAnalyzeExtractMetaText()
        {
            HtmlAgilityPack.HtmlNode srcNode;
            string MetaLines = "";
            // One try covers all lookups. An exception, e.g. from a canonical <link> without href,
            // whose missing attribute is null, stops the remaining reads and keeps what was
            // already set.
            try
            {
                // Title -> //head/title
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//head/title");
                if (srcNode != null)
                {
                    aTitle = srcNode.InnerText;
                }

                // Description -> //meta[@name='description']/@content
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//meta[@name='description']");
                if (srcNode != null)
                {
                    // A meta without a content attribute gives an empty value.
                    aMetaDescription = srcNode.GetAttributeValue("content", "");
                }

                // Keywords -> //meta[@name='keywords']/@content
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//meta[@name='keywords']");
                if (srcNode != null)
                {
                    aMetaKeywords = srcNode.GetAttributeValue("content", "");
                }

                // charset -> //meta[@charset]/@charset
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//meta[@charset]");
                if (srcNode != null)
                {
                    // The XPath only selects elements that have a charset attribute, so reading
                    // .Value here cannot hit a missing attribute.
                    aMetaCharset = srcNode.Attributes["charset"].Value;
                }

                // Only the first element with http-equiv is inspected, whatever its kind. If it is
                // not the content-type meta, no charset comes from this route.
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//meta[@http-equiv]");
                if (srcNode != null)
                {
                    MetaLines = srcNode.GetAttributeValue("content", "");

                    string[] aMetaLines = MetaLines.Split(';');

                    for (int i = 0; i <= aMetaLines.Count() - 1; i++)
                    {
                        MetaLines = "";
                        if (aMetaLines[i].ToLower().Contains("charset"))
                        {
                            MetaLines = aMetaLines[i].Replace("charset", "");
                            MetaLines = MetaLines.Replace("=", "");
                            MetaLines = MetaLines.Trim();

                            // A <meta charset> found above takes precedence; this value is used
                            // only when that was absent.
                            if (aMetaCharset == "")
                            {
                                aMetaCharset = MetaLines;
                            }
                        }
                    }
                }

                // canonical -> //link[@rel='canonical']/@href
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//link[@rel='canonical']");
                if (srcNode != null)
                {
                    aMetaCanonical = srcNode.Attributes["href"].Value;
                }

                // Language -> //meta[@name='language']/@content
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//meta[@name='language']");
                if (srcNode != null)
                {
                    aMetaLanguage = srcNode.GetAttributeValue("content", "");
                }

                // BaseTag -> //head/base[@href]/@href
                srcNode = srcHTMLDoc.DocumentNode.SelectSingleNode("//head/base[@href]");
                // Only a <base> inside <head> that has an href counts.
                if (srcNode != null)
                {
                    aBaseTag = srcNode.Attributes["href"].Value;
                }

            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Sorts the text of every h1 to h6 element into the list for its level, in the order
        /// SelectNodes returns them. HtmlAgilityPack lowercases element names, so &lt;H1&gt; also
        /// lands in aH1.
        /// </summary>
        private void DoExtractHeaderTags()
        {
            try
            {
                string XPATHSyntax = "//h1 | //h2 | //h3 | //h4 | //h5 | //h6";

                // SelectNodes returns null when the page has no heading. The foreach then throws,
                // and the empty catch leaves all six lists empty.
                foreach (HtmlAgilityPack.HtmlNode crNode in srcHTMLDoc.DocumentNode.SelectNodes(XPATHSyntax))
                {
                    // Each heading element's whole text, nested tags included, goes into the
                    // list of its level.
                    if (crNode.Name == "h1")
                    {
                        aH1.Add(crNode.InnerText);
                    }
                    if (crNode.Name == "h2")
                    {
                        aH2.Add(crNode.InnerText);
                    }
                    if (crNode.Name == "h3")
                    {
                        aH3.Add(crNode.InnerText);
                    }
                    if (crNode.Name == "h4")
                    {
                        aH4.Add(crNode.InnerText);
                    }
                    if (crNode.Name == "h5")
                    {
                        aH5.Add(crNode.InnerText);
                    }
                    if (crNode.Name == "h6")
                    {
                        aH6.Add(crNode.InnerText);
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Collects the text inside strong, em, b, i and u elements into five lists. Each query has
        /// its own null check, because SelectNodes returns null when nothing matches; that is why
        /// this method needs no try/catch.
        /// </summary>
        private void DoExtractFormattingTexts()
        {
            HtmlAgilityPack.HtmlNodeCollection strongNodes;

            // text() selects only direct text children. <strong>Neu <a>hier</a></strong> yields
            // "Neu " and not "hier", and one element with several text runs yields several
            // entries.
            strongNodes = srcHTMLDoc.DocumentNode.SelectNodes("//strong/text()");

            if (strongNodes != null)
            {
                foreach (HtmlAgilityPack.HtmlNode crNode in strongNodes)
                {
                    aFormattingStrong.Add(crNode.InnerText);
                }
            }

            HtmlAgilityPack.HtmlNodeCollection emNodes;

            emNodes = srcHTMLDoc.DocumentNode.SelectNodes("//em/text()");

            if (emNodes != null)
            {
                foreach (HtmlAgilityPack.HtmlNode crNode in emNodes)
                {
                    aFormattingEm.Add(crNode.InnerText);
                }
            }

            HtmlAgilityPack.HtmlNodeCollection boldNodes;

            boldNodes = srcHTMLDoc.DocumentNode.SelectNodes("//b/text()");

            if (boldNodes != null)
            {
                foreach (HtmlAgilityPack.HtmlNode crNode in boldNodes)
                {
                    aFormattingBold.Add(crNode.InnerText);
                }
            }

            HtmlAgilityPack.HtmlNodeCollection italicNodes;

            italicNodes = srcHTMLDoc.DocumentNode.SelectNodes("//i/text()");

            if (italicNodes != null)
            {
                foreach (HtmlAgilityPack.HtmlNode crNode in italicNodes)
                {
                    aFormattingItalic.Add(crNode.InnerText);
                }
            }

            HtmlAgilityPack.HtmlNodeCollection underlineNodes;

            underlineNodes = srcHTMLDoc.DocumentNode.SelectNodes("//u/text()");

            if (underlineNodes != null)
            {
                foreach (HtmlAgilityPack.HtmlNode crNode in underlineNodes)
                {
                    aFormattingUnderline.Add(crNode.InnerText);
                }
            }
        }

        /// <summary>
        /// Records the src and alt of every &lt;img&gt;, plus width and height when both are given.
        /// Each image is then sorted into the internal or external list by comparing its src with
        /// the page's base URL.
        /// </summary>
        private void DoExtractImages()
        {
            string BaseURLString = "";
            try
            {
                HtmlAgilityPack.HtmlNodeCollection srcNodes = new HtmlAgilityPack.HtmlNodeCollection(srcHTMLDoc.DocumentNode.ParentNode);

                // With no <img> on the page, SelectNodes returns null, the foreach throws and the
                // catch leaves both image lists unchanged.
                foreach (HtmlAgilityPack.HtmlNode crNode in srcHTMLDoc.DocumentNode.SelectNodes("//img"))
                {
                    ImageData Image = new ImageData();

                    // An <img> without src gets an empty source; a width or height that is not a
                    // number counts as 0.
                    Image.ImageSource = crNode.GetAttributeValue("src", "");

                    if (crNode.Attributes["alt"] != null)
                    {
                        Image.AltDescription = crNode.Attributes["alt"].Value;
                    }
                    else
                    {
                        Image.AltDescription = "";
                    }

                    // Width and height are read only together; when just one of them is given,
                    // neither is set.
                    if (crNode.Attributes["width"] != null && crNode.Attributes["height"] != null)
                    {
                        Image.Width = crNode.GetAttributeValue("width", 0);
                        Image.Height = crNode.GetAttributeValue("height", 0);
                    }

                    string[] UrlItems = aPageURL.Split('/');

                    // Recomputed for each image from the page URL. A URL with fewer than three
                    // '/'-parts throws here on the first image, and the catch ends the loop.
                    BaseURLString = UrlItems[0] + "//" + UrlItems[2];

                    if (Image.ImageSource.StartsWith(BaseURLString) || (!Image.ImageSource.StartsWith("http")))
                    {
                        aIntImages.Add(Image);
                    }
                    else if ((!Image.ImageSource.StartsWith(BaseURLString)) && (Image.ImageSource.StartsWith("http")))
                    {
                        aExtImages.Add(Image);
                    }
                }
            }
            catch (Exception Ex)
            {
            }

        }

        /// <summary>
        /// Counts whitespace-separated tokens, the same rule DoAnalyze uses inline.
        /// </summary>
        private int CountOfWords(string inText)
        {
            return Regex.Matches(inText, @"[\S]+").Count;
        }

        /// <summary>
        /// Builds aStrippedDocumentText from every text node outside script and style elements. Any
        /// exception leaves the field at its previous value, which is "" for a fresh instance.
        /// </summary>
        private void DoExtractDocumentText()
        {
            string srcDocumentText = "";

            try
            {
                // This deletes the nodes from the shared document itself. ToList first
                // materializes the matches, so the removal does not alter the sequence while it is
                // enumerated.
                srcHTMLDoc.DocumentNode.Descendants().Where(n => n.Name == "script" || n.Name == "style")
                      .ToList().ForEach(n => n.Remove());

               // //text() skips comment nodes. If there is no text node, SelectNodes returns null,
               // and the exception from the loop is swallowed.
               HtmlNodeCollection TextNodes = srcHTMLDoc.DocumentNode.SelectNodes("//text()");

                foreach (HtmlNode crNode in TextNodes)
                {
                    // The trailing space keeps neighbouring nodes apart: <p>A</p><p>B</p> gives "A
                    // B " rather than "AB".
                    srcDocumentText = srcDocumentText + crNode.InnerText + " ";
                }

                // Tabs and carriage returns are deleted outright rather than replaced, so a tab
                // alone between two words joins them: "a\tb" becomes "ab".
                srcDocumentText = srcDocumentText.Replace("\t", "");
                srcDocumentText = srcDocumentText.Replace("\r", "");
                // Every "\r" is already gone at this point, so this Replace never matches; the
                // "\n" Replace below still turns each line break into a space.
                srcDocumentText = srcDocumentText.Replace("\r\n", " ");
                // These fixed-size replacements only shrink some runs of spaces; the regex below
                // does the final collapse to single spaces.
                srcDocumentText = srcDocumentText.Replace("  ", " ");
                srcDocumentText = srcDocumentText.Replace("\n", " ");
                srcDocumentText = srcDocumentText.Replace("\n  ", " ");
                srcDocumentText = srcDocumentText.Replace("   ", " ");
                // Only this one entity is removed. Other entities stay encoded in the stripped
                // text and are decoded later during stop-word removal.
                srcDocumentText = srcDocumentText.Replace("&copy;", "");

                // Drops any span from '<' to the next '>' left in the collected text, including
                // everything between them.
                srcDocumentText = System.Text.RegularExpressions.Regex.Replace(srcDocumentText, @"<[^>]*>", String.Empty);
                srcDocumentText = System.Text.RegularExpressions.Regex.Replace(srcDocumentText, @"<script.*?</script>", " ", System.Text.RegularExpressions.RegexOptions.Singleline);

                System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None;
                Regex regex = new Regex(@"[ ]{2,}", options);
                // Collapses every run of two or more spaces into one. Trim then removes the edge
                // spaces left by the first and last node.
                srcDocumentText = regex.Replace(srcDocumentText, " ");

                aStrippedDocumentText = srcDocumentText.Trim();

            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Writes this instance's results into the project database with two parameterized updates
        /// on one connection: first the full result row, then the URL row's total and timestamp.
        /// Returns true on success; on any failure it shows a message box and returns false.
        /// </summary>
        public bool SaveURLAnalyzeResultToDatabase()
        {
            while (AppHost.IsStarted)
            {
            }

            // AppHost.IsStarted is set here and cleared again before returning on success and in
            // both catch blocks.
            AppHost.IsStarted = true;

            try
            {
                // The database path is the data folder, the project's file name and the shared
                // extension, built the same way LoadURLResultToAnalyzeDocument builds it.
                string sDatabaseFile = AppHost.DataFolder + "\\" + AppHost.State.ProjectDataBaseFilename + DatabaseFunctions.DatabaseExtension;

                try
                {
                    using (var dbConnection = new SQLiteConnection("Data Source=" + sDatabaseFile))
                    {
                        dbConnection.Open();
                        // SQLQueries.UpdateResultTable has to declare every parameter name added
                        // below. List values are flattened into single strings first.
                        using (var cmd = new SQLiteCommand(SQLQueries.UpdateResultTable, dbConnection))
                        {
                            cmd.Parameters.Add(new SQLiteParameter("URLID", URLID));
                            cmd.Parameters.Add(new SQLiteParameter("KEYWORD", Keyword));
                            cmd.Parameters.Add(new SQLiteParameter("TITLE", Title));
                            cmd.Parameters.Add(new SQLiteParameter("METADESCRIPTION", MetaDescription));
                            cmd.Parameters.Add(new SQLiteParameter("METAKEYWORDS", MetaKeywords));
                            cmd.Parameters.Add(new SQLiteParameter("METACHARSET", MetaCharset));
                            cmd.Parameters.Add(new SQLiteParameter("SERVERCHARSET", ServerCharset));
                            cmd.Parameters.Add(new SQLiteParameter("METALANGUAGE", MetaLanguage));
                            cmd.Parameters.Add(new SQLiteParameter("METACANONICAL", MetaCanonical));
                            cmd.Parameters.Add(new SQLiteParameter("METABASETAG", MetaBaseTag));
                            // Lists are joined with ElementDelimeter, and the load splits them
                            // with the same setting, so changing that setting makes rows saved
                            // earlier split differently.
                            cmd.Parameters.Add(new SQLiteParameter("H1", AppHost.JoinStrings(H1, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("H2", AppHost.JoinStrings(H2, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("H3", AppHost.JoinStrings(H3, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("H4", AppHost.JoinStrings(H4, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("H5", AppHost.JoinStrings(H5, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("H6", AppHost.JoinStrings(H6, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("FORMATTING_STRONG", AppHost.JoinStrings(FormattingStrong, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("FORMATTING_BOLD", AppHost.JoinStrings(FormattingBold, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("FORMATTING_EM", AppHost.JoinStrings(FormattingEm, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("FORMATTING_ITALIC", AppHost.JoinStrings(FormattingItalic, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("FORMATTING_UNDERLINE", AppHost.JoinStrings(FormattingUnderline, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("IMAGES_INT", AppHost.JoinImageData(InternalImages, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("IMAGES_EXT", AppHost.JoinImageData(ExternalImages, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("LINKS_INT", AppHost.JoinUrlElements(InternalLinks, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("LINKS_EXT", AppHost.JoinUrlElements(ExternalLinks, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("KEYWORD_PHRASE_1", AppHost.JoinStringIntResults(KeywordPhrase1, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("KEYWORD_PHRASE_2", AppHost.JoinStringIntResults(KeywordPhrase2, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("KEYWORD_PHRASE_3", AppHost.JoinStringIntResults(KeywordPhrase3, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("KEYWORD_PHRASE_4", AppHost.JoinStringIntResults(KeywordPhrase4, Properties.Settings.Default.ElementDelimeter)));
                            cmd.Parameters.Add(new SQLiteParameter("DOWNLOADTIME", StrippedDocumentText));
                            cmd.Parameters.Add(new SQLiteParameter("CLEANTEXT", StrippedDocumentTextWithoutStopWords));
                            // Stored as held, so an instance from the parameterless constructor
                            // writes -1.
                            cmd.Parameters.Add(new SQLiteParameter("PAGE_LOAD_TIME", PageLoadTime));
                            cmd.Parameters.Add(new SQLiteParameter("ANALYZE_TOTAL_SUM", AnalyzeTotalSum));
                            // DateTime.Now is read separately for each command, so the two stored
                            // timestamps can differ slightly.
                            cmd.Parameters.Add(new SQLiteParameter("ANALYZE_TOTAL_RESULT_ON_DATE", DateTime.Now));

                            // The result row is written before the URL row. No transaction wraps
                            // the two, so if the second update fails, the first one stays applied.
                            cmd.ExecuteNonQuery();

                            using SQLiteCommand urlCmd = new SQLiteCommand(SQLQueries.UpdateURLTable, dbConnection);

                            // A second command on the same open connection copies the total and a
                            // fresh timestamp into the URL table for the same URLID.
                            urlCmd.Parameters.Add(new SQLiteParameter("URLID", URLID));
                            urlCmd.Parameters.Add(new SQLiteParameter("ANALYZE_TOTAL_SUM", AnalyzeTotalSum));
                            urlCmd.Parameters.Add(new SQLiteParameter("ANALYZE_TOTAL_RESULT_ON_DATE", DateTime.Now));

                            urlCmd.ExecuteNonQuery();

                            dbConnection.Close();

                            AppHost.IsStarted = false;

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Database errors show only the raw exception message.
                    AppHost.IsStarted = false;
                    MessageBoxEx.Show(ex.Message);
                    return false;
                }

                return true;
            }
            catch (Exception Ex)
            {
                // Errors outside the connection block, such as building the path, show a localized
                // message together with the exception text.
                AppHost.IsStarted = false;
                MessageBoxEx.Show(Properties.Resources.LocalizedText073 + Environment.NewLine + Environment.NewLine + Ex.Message, Properties.Resources.LocalizedText089, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Fills this instance from the saved result row for inURLID. It then recomputes the word
        /// counts, keyword density and base URL from the loaded text. Phrase lists are parsed
        /// rather than recomputed, and the text-to-code ratio is not restored. On any exception it
        /// shows the message and returns false.
        /// </summary>
        public bool LoadURLResultToAnalyzeDocument(int inURLID)
        {
            string sDatabaseFile = AppHost.DataFolder + "\\" + AppHost.State.ProjectDataBaseFilename + DatabaseFunctions.DatabaseExtension;

            try
            {
                using (SQLiteConnection l_sqlConnection = new SQLiteConnection("Data Source=" + sDatabaseFile))
                {
                    l_sqlConnection.Open();

                    using (SQLiteCommand l_sqlCommand = new SQLiteCommand(SQLQueries.SelectResultTable, l_sqlConnection))
                    {
                        // The query selects by URLID, and the URL is read from the result set
                        // below, so the query has to return a URL column.
                        l_sqlCommand.Parameters.Add(new SQLiteParameter("URLID", inURLID));

                        using (SQLiteDataReader l_sqlReader = l_sqlCommand.ExecuteReader())
                        {
                            // If several rows come back, the last one wins. With no row, all
                            // fields keep their previous values and the counts below run on those.
                            while (l_sqlReader.Read())
                            {
                                URLID = inURLID;

                                aPageURL = l_sqlReader["URL"].ToString();
                                aKeyword = l_sqlReader["KEYWORD"].ToString();

                                aTitle = l_sqlReader["TITLE"].ToString();

                                aMetaDescription = l_sqlReader["METADESCRIPTION"].ToString();
                                aMetaKeywords = l_sqlReader["METAKEYWORDS"].ToString();
                                aMetaCharset = l_sqlReader["METACHARSET"].ToString();
                                aServerCharset = l_sqlReader["SERVERCHARSET"].ToString();

                                aMetaLanguage = l_sqlReader["METALANGUAGE"].ToString();

                                aMetaCanonical = l_sqlReader["METACANONICAL"].ToString();
                                aBaseTag = l_sqlReader["METABASETAG"].ToString();

                                // Each column string is split with the same ElementDelimeter that
                                // was used when saving.
                                aH1 = AppHost.SplitStrings(l_sqlReader["H1"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aH2 = AppHost.SplitStrings(l_sqlReader["H2"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aH3 = AppHost.SplitStrings(l_sqlReader["H3"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aH4 = AppHost.SplitStrings(l_sqlReader["H4"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aH5 = AppHost.SplitStrings(l_sqlReader["H5"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aH6 = AppHost.SplitStrings(l_sqlReader["H6"].ToString(), Properties.Settings.Default.ElementDelimeter);

                                aFormattingStrong = AppHost.SplitStrings(l_sqlReader["FORMATTING_STRONG"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aFormattingBold = AppHost.SplitStrings(l_sqlReader["FORMATTING_BOLD"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aFormattingEm = AppHost.SplitStrings(l_sqlReader["FORMATTING_EM"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aFormattingItalic = AppHost.SplitStrings(l_sqlReader["FORMATTING_ITALIC"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aFormattingUnderline = AppHost.SplitStrings(l_sqlReader["FORMATTING_UNDERLINE"].ToString(), Properties.Settings.Default.ElementDelimeter);

                                aIntImages = AppHost.ParseImageData(l_sqlReader["IMAGES_INT"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aExtImages = AppHost.ParseImageData(l_sqlReader["IMAGES_EXT"].ToString(), Properties.Settings.Default.ElementDelimeter);

                                aInternalLinks = AppHost.ParseUrlElements(l_sqlReader["LINKS_INT"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                aExternalLinks = AppHost.ParseUrlElements(l_sqlReader["LINKS_EXT"].ToString(), Properties.Settings.Default.ElementDelimeter);

                                m_aPhrase1 = AppHost.ParseStringIntResults(l_sqlReader["KEYWORD_PHRASE_1"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                m_aPhrase2 = AppHost.ParseStringIntResults(l_sqlReader["KEYWORD_PHRASE_2"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                m_aPhrase3 = AppHost.ParseStringIntResults(l_sqlReader["KEYWORD_PHRASE_3"].ToString(), Properties.Settings.Default.ElementDelimeter);
                                m_aPhrase4 = AppHost.ParseStringIntResults(l_sqlReader["KEYWORD_PHRASE_4"].ToString(), Properties.Settings.Default.ElementDelimeter);

                                aStrippedDocumentText = l_sqlReader["DOWNLOADTIME"].ToString();
                                aStrippedDocumentTextWithoutStopWords = l_sqlReader["CLEANTEXT"].ToString();

                                aDocLoadTime = Convert.ToDouble(l_sqlReader["PAGE_LOAD_TIME"]);
                                AnalyzeTotalSum = Convert.ToDouble(l_sqlReader["ANALYZE_TOTAL_SUM"]);
                                LastChange = Convert.ToDateTime(l_sqlReader["ANALYZE_TOTAL_RESULT_ON_DATE"]);
                            }

                            // The counts are derived from the loaded text rather than stored,
                            // using the same token rule as DoAnalyze.
                            aWordCountText = CountOfWords(aStrippedDocumentText);
                            aWordCountTextWithoutStopWords = CountOfWords(aStrippedDocumentTextWithoutStopWords);

                            // Unlike in DoAnalyze, this call is not guarded by a check for an
                            // empty keyword.
                            doAnalyzeKeywordDensity(aKeyword, aStrippedDocumentTextWithoutStopWords);
                        }
                    }

                    l_sqlConnection.Close();

                    // Same base URL rule as in DoAnalyze, applied to the URL read from the
                    // database.
                    string[] UrlItems = aPageURL.Split('/');

                    if (UrlItems.Count() - 1 >= 2)
                    {
                        BaseURL = UrlItems[0] + "//" + UrlItems[2];
                    }

                    return true;
                }
            }
            catch (Exception Ex)
            {
                MessageBoxEx.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the text as decoded word tokens with every stop word removed, joined by single
        /// spaces. Punctuation is lost because only regex word tokens survive, e.g. "Haus, Garten
        /// und Hof." gives "Haus Garten Hof".
        /// </summary>
        private string doRemoveStopWordsFromTheText(string inString)
        {
            // Entities are decoded first so that "&amp;" and the like are not read as words.
            string decodedText = System.Net.WebUtility.HtmlDecode(inString);

            string[] words = ConvertTextToCleanWordArray(decodedText);

            string tResult = "";

            // Each token is compared with every stop word, case-insensitively via ToUpper. A match
            // blanks the token instead of removing it, which keeps the array indices stable for
            // the loop.
            for (int i = 0; i <= words.Count() - 1; i++)
            {
                for (int j = 0; j <= stopWordList.Count() - 1; j++)
                {
                    if ((stopWordList[j].ToUpper() == words[i].ToUpper()))
                    {
                        words[i] = "";
                    }
                }
            }

            // Blanked tokens leave double spaces in the joined text, which the regex below
            // collapses.
            for (int i = 0; i <= words.Count() - 1; i++)
            {
                tResult = tResult + words[i] + " ";
            }

            Regex regex = new Regex(@"[ ]{2,}", RegexOptions.None);
            tResult = regex.Replace(tResult, " ");

            return tResult.Trim();
        }

        /// <summary>
        /// Returns the tokens of the text, where a token is a run of word characters or '+' between
        /// word boundaries. Hyphens and apostrophes split tokens, so "E-Mail" gives "E" and "Mail".
        /// </summary>
        private string[] ConvertTextToCleanWordArray(string inString)
        {
            List<string> words = new List<string>();
            foreach (Match match in Regex.Matches(inString, @"\b[\w+]+\b"))
                words.Add(match.ToString());
            return words.ToArray();
        }

        /// <summary>
        /// Counts every phrase of one to six consecutive tokens that starts at a position with at
        /// least five tokens after it and has at least inMinLength characters. Matching ignores
        /// case, and the stored text keeps the casing of the first occurrence. Returns null if an
        /// exception occurs.
        /// </summary>
        private List<KeywordPhraseObject> doSplitTextForKeywordPhrase(string inText, int inMinLength)
        {
            // This reads the field, not the inText parameter, so the field must already hold the
            // stop-word-free text when this runs.
            string[] FilteredWords = ConvertTextToCleanWordArray(aStrippedDocumentTextWithoutStopWords);

            List<KeywordPhraseObject> PhrasesObjects = new List<KeywordPhraseObject>();
            bool PhraseFound = false;

            // One scratch object is reused for every candidate. New list entries copy its values,
            // so later changes to it do not touch stored phrases.
            KeywordPhraseObject CurrentPhrase = new KeywordPhraseObject()
            {
                KeywordPhrase = "",
                KeywordLength = 0,
                KeywordOccurance = 0
            };

            try
            {
                // With this bound, a text of fewer than six tokens yields an empty list, and the
                // last five tokens never start a phrase. For example, in seven tokens only
                // positions 0 and 1 start phrases.
                for (int i = 0; i <= FilteredWords.Count() - 6; i++)
                {
                    CurrentPhrase.KeywordPhrase = "";
                    CurrentPhrase.KeywordLength = 0;
                    CurrentPhrase.KeywordOccurance = 0;

                    // Grows the phrase one token at a time, so each start yields up to six nested
                    // candidates: "a", "a b", up to "a b c d e f".
                    for (int j = 0; j <= 5; j++)
                    {
                        if (j == 0)
                        {
                            CurrentPhrase.KeywordPhrase = CurrentPhrase.KeywordPhrase + FilteredWords[i + j];
                        }
                        else
                        {
                            CurrentPhrase.KeywordPhrase = CurrentPhrase.KeywordPhrase + " " + FilteredWords[i + j];
                        }
                        CurrentPhrase.KeywordLength = j + 1;

                        // Short prefixes are skipped, but the loop keeps growing them. With a
                        // minimum of 10, "Haus" (4 characters) is skipped and "Haus Garten" (11)
                        // is counted.
                        if (CurrentPhrase.KeywordPhrase.Length >= inMinLength)
                        {
                            PhraseFound = false;
                            // The candidate is compared in lower case against every phrase stored
                            // so far; the first equal one gets its count raised.
                            for (int k = 0; k <= PhrasesObjects.Count - 1; k++)
                            {
                                if (CurrentPhrase.KeywordPhrase.ToLower() == PhrasesObjects[k].KeywordPhrase.ToLower())
                                {
                                    PhrasesObjects[k].KeywordOccurance = PhrasesObjects[k].KeywordOccurance + 1;
                                    PhraseFound = true;
                                    break;
                                }
                            }

                            if (!PhraseFound)
                            {
                                KeywordPhraseObject NewPhrase = new KeywordPhraseObject();

                                NewPhrase.KeywordPhrase = CurrentPhrase.KeywordPhrase.Trim();
                                NewPhrase.KeywordLength = CurrentPhrase.KeywordLength;
                                NewPhrase.KeywordOccurance = 1;

                                PhrasesObjects.Add(NewPhrase);
                            }
                        }
                    }
                }
                return PhrasesObjects;
            }
            catch (Exception Ex)
            {
                return null;
            }
        }

        private List<StringIntResult> doAnalyzeKeywordPhraseOccurance(List<KeywordPhraseObject> inPhrasesObjects, int inWordCount, bool inSortResult)
        {
            List<StringIntResult> aResult = new List<StringIntResult>();
            try
            {
                for (int i = 0; i <= inPhrasesObjects.Count - 1; i++)
                {
                    // Phrases seen only once are dropped.
                    if (inPhrasesObjects[i].KeywordOccurance > 1)
                    {
                        // The word count is taken again from the phrase text and must equal
                        // inWordCount exactly.
                        if (ConvertTextToCleanWordArray(inPhrasesObjects[i].KeywordPhrase).Count() == inWordCount)
                        {
                            StringIntResult Result = new StringIntResult();

                            Result.Element = inPhrasesObjects[i].KeywordPhrase;
                            Result.Value = inPhrasesObjects[i].KeywordOccurance;

                            aResult.Add(Result);
                        }
                    }
                }

                if (inSortResult)
                {
                    // OrderByDescending is a stable sort, so phrases with equal counts keep the
                    // order in which they were first found.
                    return aResult.OrderByDescending(c => c.Value).ToList();
                }
                else
                {
                    return aResult;
                }
            }
            catch (Exception Ex)
            {
                // This null replaces the corresponding phrase list in DoAnalyze.
                return null;
            }
        }

        /// <summary>
        /// Sets aKeywordDensity to keyword matches per 100 tokens of the given text. Any exception
        /// leaves the previous density in place.
        /// </summary>
        private void doAnalyzeKeywordDensity(string inWord, string inTotalDocumentText)
        {
            try
            {
                // The escaped keyword matches as plain text, case-insensitively and also inside
                // longer words: "haus" counts in "Hausbau".
                int tOccurance = System.Text.RegularExpressions.Regex.Matches(inTotalDocumentText, Regex.Escape(inWord), RegexOptions.IgnoreCase).Count;

                int tDocWordCount = System.Text.RegularExpressions.Regex.Matches(inTotalDocumentText, @"[\S]+").Count;

                // Example: 2 matches in 40 tokens give 2 / 40 * 100 = 5. Empty text gives 0 / 0 in
                // float, which is NaN rather than an exception.
                aKeywordDensity = (float)tOccurance / (float)tDocWordCount * 100;
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds both link lists from every &lt;a&gt; that has an href, skipping mailto: targets
        /// and hrefs that end in .pdf, .jpg, .png or .gif. When the page URL has fewer than three
        /// '/'-separated parts, nothing happens, not even the clearing.
        /// </summary>
        private void DoAnalyzeInternalExternalLinks()
        {
            string[] UrlItems = aPageURL.Split('/');
            string tBaseURLString = "";

            if (UrlItems.Count() - 1 >= 2)
            {
                tBaseURLString = UrlItems[0] + "//" + UrlItems[2];
                string tProtocolRelativeBaseURLString = "//" + UrlItems[2];

                aInternalLinks.Clear();

                aExternalLinks.Clear();

                try
                {
                    // With no <a> element, SelectNodes returns null, the loop throws and the catch
                    // leaves both lists empty, since they were just cleared.
                    HtmlNodeCollection LinkNodes = srcHTMLDoc.DocumentNode.SelectNodes("//a");

                    foreach (HtmlNode crNode in LinkNodes)
                    {
                        // Anchors without href, such as named targets, are not recorded.
                        if (crNode.Attributes["href"] == null)
                        {
                            continue;
                        }

                        URLElements URL = new URLElements();
                        URL.Url = crNode.Attributes["href"].Value;
                        // Mailto-Links im HTML-Code können nicht abgefragt werden.
                        if (!URL.Url.StartsWith("mailto:"))
                        {
                            // Links to these file types are left out of both lists.
                            if (!URL.Url.EndsWith(".pdf") && !URL.Url.EndsWith(".jpg") && !URL.Url.EndsWith(".png") && !URL.Url.EndsWith(".gif"))
                            {
                                if (crNode.Attributes["rel"] != null)
                                {
                                    URL.Rel = crNode.Attributes["rel"].Value;
                                }
                                else
                                {
                                    URL.Rel = "";
                                }

                                // InnerText also collects the text of nested elements; an
                                // image-only link gets "".
                                if (crNode.InnerText != "")
                                {
                                    URL.Text = crNode.InnerText;
                                }
                                else
                                {
                                    URL.Text = "";
                                }

                                if ((URL.Url.StartsWith(tBaseURLString) || (URL.Url.StartsWith(tProtocolRelativeBaseURLString)) || (!URL.Url.StartsWith("http") && !URL.Url.StartsWith("//"))))
                                {
                                    aInternalLinks.Add(URL);
                                }
                                else
                                {
                                    aExternalLinks.Add(URL);
                                }
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                }
            }
        }
    }
}
