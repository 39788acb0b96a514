/*
 * Builds report text by taking a template from the shared Templates dictionary and running ordered
 * string.Replace passes that swap placeholder tokens for localized resources, project state and
 * AnalyzeDocument values. The analysis and comparison fills first apply ReplaceCommonTokens, then
 * their own tokens, and get HTML fragments such as highlighted text, heading lists and image or
 * link rows from HtmlReportBuilder. Each pass replaces every occurrence and also acts on text
 * inserted by earlier passes, so call order decides which tokens can still match. A missing
 * template key makes the indexer throw KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using WebsiteOptimizationWizard;
using WebsiteOptimizationWizard.Properties;

internal class ReportBuilder
{
	/// <summary>
	/// Process-wide and mutable, keyed by template name. Every fill method reads it by indexer and
	/// none here adds entries, so it must be loaded before any report is built.
	/// </summary>
	public static Dictionary<string, string> Templates = new Dictionary<string, string>();

	/// <summary>
	/// Fills the template under one fixed key in three stages: thirteen fixed tokens, then the
	/// caller's pairs in dictionary enumeration order, then six more fixed tokens. Because the
	/// caller's pairs run between the two fixed groups, a replacement value containing one of the
	/// final six tokens gets substituted too, while one containing a token from the first group
	/// stays as typed.
	/// </summary>
	public static string FillTemplate(Dictionary<string, string> replacements)
	{
		// The key is fixed rather than passed in, so this throws KeyNotFoundException when
		// Templates lacks that entry.
		string text = Templates[StringLookup.apw(3124)];
		text = text.Replace(StringLookup.apw(3075), Resources.LocalizedText210);
		// The only value in the first group not taken from resources; it is read from
		// AppHost.State at call time.
		text = text.Replace(StringLookup.apw(3178), AppHost.State.ProjectName);
		text = text.Replace(StringLookup.apw(3197), Resources.LocalizedText100);
		text = text.Replace(StringLookup.apw(3152), Resources.LocalizedText158);
		text = text.Replace(StringLookup.apw(3260), Resources.LocalizedText099);
		text = text.Replace(StringLookup.apw(3221), Resources.LocalizedText157);
		text = text.Replace(StringLookup.apw(3319), Resources.LocalizedText098);
		text = text.Replace(StringLookup.apw(3374), Resources.LocalizedText106);
		text = text.Replace(StringLookup.apw(3336), Resources.LocalizedText097);
		text = text.Replace(StringLookup.apw(3347), Resources.LocalizedText156);
		text = text.Replace(StringLookup.apw(3431), Resources.LocalizedText143);
		text = text.Replace(StringLookup.apw(3394), Resources.LocalizedText095);
		text = text.Replace(StringLookup.apw(3514), Resources.LocalizedText094);
		// Each pair replaces all occurrences of its key. If one key is a substring of another,
		// enumeration order decides the outcome: replacing the shorter key first breaks every
		// occurrence of the longer one.
		foreach (KeyValuePair<string, string> item in replacements)
		{
			text = text.Replace(item.Key, item.Value);
		}
		text = text.Replace(StringLookup.apw(11691), Resources.LocalizedText096);
		text = text.Replace(StringLookup.apw(10975), Resources.LocalizedText096);
		text = text.Replace(StringLookup.apw(11757), Resources.LocalizedText145);
		text = text.Replace(StringLookup.apw(3475), Resources.LocalizedText226);
		text = text.Replace(StringLookup.apw(3556), Resources.LocalizedText181);
		text = text.Replace(StringLookup.apw(10898), Resources.LocalizedText072);
		return text;
	}

	/// <summary>
	/// Swaps label tokens for localized resource strings only, with no document data, so the result
	/// depends solely on the template text and the current resources. The analysis and comparison
	/// fills call it before any data token is filled, so a label resource that contains a data
	/// token would have that token filled later.
	/// </summary>
	private static string ReplaceCommonTokens(string text)
	{
		return text.Replace(StringLookup.apw(3575), Resources.LocalizedText197).Replace(StringLookup.apw(3526), Resources.LocalizedText144).Replace(StringLookup.apw(3539), Resources.LocalizedText249)
			.Replace(StringLookup.apw(2607), Resources.LocalizedText079)
			.Replace(StringLookup.apw(2621), Resources.LocalizedText104)
			.Replace(StringLookup.apw(2573), Resources.LocalizedText077)
			.Replace(StringLookup.apw(2585), Resources.LocalizedText078)
			.Replace(StringLookup.apw(2667), Resources.LocalizedText118)
			.Replace(StringLookup.apw(2675), Resources.LocalizedText115)
			.Replace(StringLookup.apw(2626), Resources.LocalizedText103)
			.Replace(StringLookup.apw(2641), Resources.LocalizedText216)
			.Replace(StringLookup.apw(2732), Resources.LocalizedText087)
			.Replace(StringLookup.apw(2744), Resources.LocalizedText215)
			.Replace(StringLookup.apw(2743), Resources.LocalizedText196)
			.Replace(StringLookup.apw(2717), Resources.LocalizedText088)
			.Replace(StringLookup.apw(2795), Resources.LocalizedText182)
			.Replace(StringLookup.apw(2790), Resources.LocalizedText192)
			.Replace(StringLookup.apw(2806), Resources.LocalizedText163)
			.Replace(StringLookup.apw(2756), Resources.LocalizedText170)
			.Replace(StringLookup.apw(2768), Resources.LocalizedText166)
			.Replace(StringLookup.apw(2861), Resources.LocalizedText183)
			.Replace(StringLookup.apw(2873), Resources.LocalizedText162)
			.Replace(StringLookup.apw(2816), Resources.LocalizedText178)
			.Replace(StringLookup.apw(2924), Resources.LocalizedText179)
			.Replace(StringLookup.apw(2894), Resources.LocalizedText175)
			.Replace(StringLookup.apw(2982), Resources.LocalizedText176)
			.Replace(StringLookup.apw(2971), Resources.LocalizedText177)
			.Replace(StringLookup.apw(3068), Resources.LocalizedText194)
			.Replace(StringLookup.apw(3037), Resources.LocalizedText195)
			.Replace(StringLookup.apw(2099), Resources.LocalizedText193)
			.Replace(StringLookup.apw(2066), Resources.LocalizedText229)
			.Replace(StringLookup.apw(2157), Resources.LocalizedText230)
			.Replace(StringLookup.apw(2122), Resources.LocalizedText200)
			.Replace(StringLookup.apw(2129), Resources.LocalizedText199)
			.Replace(StringLookup.apw(2222), Resources.LocalizedText185)
			.Replace(StringLookup.apw(2187), Resources.LocalizedText187)
			.Replace(StringLookup.apw(2280), Resources.LocalizedText189)
			.Replace(StringLookup.apw(2293), Resources.LocalizedText191)
			.Replace(StringLookup.apw(2258), Resources.LocalizedText184)
			.Replace(StringLookup.apw(2312), Resources.LocalizedText186)
			.Replace(StringLookup.apw(2414), Resources.LocalizedText188)
			.Replace(StringLookup.apw(2372), Resources.LocalizedText190)
			.Replace(StringLookup.apw(2490), Resources.LocalizedText119)
			.Replace(StringLookup.apw(2437), Resources.LocalizedText117)
			.Replace(StringLookup.apw(2552), Resources.LocalizedText116)
			.Replace(StringLookup.apw(2511), Resources.LocalizedText231)
			.Replace(StringLookup.apw(2523), Resources.LocalizedText076)
			.Replace(StringLookup.apw(2768), Resources.LocalizedText108)
			.Replace(StringLookup.apw(1581), Resources.LocalizedText109)
			.Replace(StringLookup.apw(1546), Resources.LocalizedText110)
			.Replace(StringLookup.apw(1564), Resources.LocalizedText167)
			.Replace(StringLookup.apw(1636), Resources.LocalizedText165)
			.Replace(StringLookup.apw(1615), Resources.LocalizedText164)
			.Replace(StringLookup.apw(1706), Resources.LocalizedText171)
			.Replace(StringLookup.apw(1712), Resources.LocalizedText169)
			.Replace(StringLookup.apw(1689), Resources.LocalizedText168);
	}

	/// <summary>
	/// Builds a one-page report from the template named by templateKey. Passes run as common
	/// labels, URL and date, six scores, the rating pair, HtmlReportBuilder fragments and counts,
	/// four keyword phrases, keyword and density, and last the caller's pairs. Since the caller's
	/// pairs run last, they act on all inserted content, including page text.
	/// </summary>
	public static string FillAnalysisReport(AnalyzeDocument document, string templateKey, Dictionary<string, string> replacements, bool compact)
	{
		string text = Templates[templateKey];
		text = ReplaceCommonTokens(text);
		text = text.Replace(StringLookup.apw(1762), document.PageURL);
		text = text.Replace(StringLookup.apw(1781), document.LastChange.ToString());
		// All six score tokens share the format string apw(1840), so changing that one string
		// changes how every score is shown.
		text = text.Replace(StringLookup.apw(1748), string.Format(StringLookup.apw(1840), document.AnalyzeTotalMeta));
		text = text.Replace(StringLookup.apw(1802), string.Format(StringLookup.apw(1840), document.AnalyzeTotalStructure));
		text = text.Replace(StringLookup.apw(1899), string.Format(StringLookup.apw(1840), document.AnalyzeTotalContent));
		text = text.Replace(StringLookup.apw(1866), string.Format(StringLookup.apw(1840), document.AnalyzeTotalLink));
		text = text.Replace(StringLookup.apw(1879), string.Format(StringLookup.apw(1840), document.AnalyzeTotalImages));
		text = text.Replace(StringLookup.apw(1973), string.Format(StringLookup.apw(1840), document.AnalyzeTotalSum));
		// The sum picks the rating pair: 85 takes the first branch, 65 the second and 30 the
		// third. The first and third branches give apw(2047) the same value, so only apw(1948)
		// separates those ranges. Should the sum be NaN, no branch matches and both tokens stay in
		// the text.
		if (document.AnalyzeTotalSum >= 80.0)
		{
			text = text.Replace(StringLookup.apw(1948), StringLookup.apw(2041));
			text = text.Replace(StringLookup.apw(2047), StringLookup.apw(1991));
		}
		else if (document.AnalyzeTotalSum >= 50.0 && document.AnalyzeTotalSum < 80.0)
		{
			text = text.Replace(StringLookup.apw(1948), StringLookup.apw(2013));
			text = text.Replace(StringLookup.apw(2047), StringLookup.apw(2004));
		}
		else if (document.AnalyzeTotalSum < 50.0)
		{
			text = text.Replace(StringLookup.apw(1948), StringLookup.apw(1066));
			text = text.Replace(StringLookup.apw(2047), StringLookup.apw(1991));
		}
		// This token's content comes from ProjectDatabase keyed by document.URLID, not from the
		// document's own fields.
		text = text.Replace(StringLookup.apw(1070), ProjectDatabase.BuildReportText(document.URLID));
		// Title, both meta fields and both body texts are highlighted against the document's own
		// Keyword.
		text = text.Replace(StringLookup.apw(1072), HtmlReportBuilder.HighlightMatches(document.Title, document.Keyword));
		text = text.Replace(StringLookup.apw(1030), HtmlReportBuilder.HighlightMatches(document.MetaDescription, document.Keyword));
		text = text.Replace(StringLookup.apw(1122), HtmlReportBuilder.HighlightMatches(document.MetaKeywords, document.Keyword));
		text = text.Replace(StringLookup.apw(1099), HtmlReportBuilder.BuildMetaSummary(document));
		text = text.Replace(StringLookup.apw(1109), document.WordCountText.ToString());
		text = text.Replace(StringLookup.apw(1205), document.WordCountTextWithoutStopWords.ToString());
		// Stop-word share in percent: 200 words with 150 left after removal gives (200 - 150) /
		// 200 * 100 = 25. The casts make this float division, so a zero WordCountText yields NaN
		// or infinity instead of an exception.
		float stopWordPercent = (float)(document.WordCountText - document.WordCountTextWithoutStopWords) / (float)document.WordCountText * 100f;
		text = text.Replace(StringLookup.apw(1258), string.Format(StringLookup.apw(1224), stopWordPercent));
		text = text.Replace(StringLookup.apw(1231), HtmlReportBuilder.HighlightMatches(document.StrippedDocumentText, document.Keyword));
		text = text.Replace(StringLookup.apw(1320), HtmlReportBuilder.HighlightMatches(document.StrippedDocumentTextWithoutStopWords, document.Keyword));
		// Each heading level and formatting list goes through BuildIndexedList with its own
		// StringLookup argument and the document Keyword.
		text = text.Replace(StringLookup.apw(1293), HtmlReportBuilder.BuildIndexedList(document.H1, StringLookup.apw(15222), document.Keyword));
		text = text.Replace(StringLookup.apw(1384), HtmlReportBuilder.BuildIndexedList(document.H2, StringLookup.apw(15177), document.Keyword));
		text = text.Replace(StringLookup.apw(1395), HtmlReportBuilder.BuildIndexedList(document.H3, StringLookup.apw(15180), document.Keyword));
		text = text.Replace(StringLookup.apw(1374), HtmlReportBuilder.BuildIndexedList(document.H4, StringLookup.apw(15183), document.Keyword));
		text = text.Replace(StringLookup.apw(1465), HtmlReportBuilder.BuildIndexedList(document.H5, StringLookup.apw(15170), document.Keyword));
		text = text.Replace(StringLookup.apw(1412), HtmlReportBuilder.BuildIndexedList(document.H6, StringLookup.apw(15173), document.Keyword));
		text = text.Replace(StringLookup.apw(1519), HtmlReportBuilder.BuildIndexedList(document.FormattingStrong, StringLookup.apw(1486), document.Keyword));
		text = text.Replace(StringLookup.apw(1477), HtmlReportBuilder.BuildIndexedList(document.FormattingBold, StringLookup.apw(559), document.Keyword));
		text = text.Replace(StringLookup.apw(548), HtmlReportBuilder.BuildIndexedList(document.FormattingEm, StringLookup.apw(527), document.Keyword));
		text = text.Replace(StringLookup.apw(514), HtmlReportBuilder.BuildIndexedList(document.FormattingItalic, StringLookup.apw(620), document.Keyword));
		text = text.Replace(StringLookup.apw(611), HtmlReportBuilder.BuildIndexedList(document.FormattingUnderline, StringLookup.apw(589), document.Keyword));
		// Totals are summed here from the two lists, for example 3 internal and 5 external images
		// give 8.
		text = text.Replace(StringLookup.apw(583), (document.InternalImages.Count + document.ExternalImages.Count).ToString());
		text = text.Replace(StringLookup.apw(672), document.InternalImages.Count.ToString());
		text = text.Replace(StringLookup.apw(652), document.ExternalImages.Count.ToString());
		// compact and BaseURL are passed through unchanged, so internal and external rows are
		// built under the same settings.
		text = text.Replace(StringLookup.apw(744), HtmlReportBuilder.BuildImageRows(document.InternalImages, document.Keyword, compact, document.BaseURL));
		// Both image calls pass the same compact flag and BaseURL, so internal and external rows
		// are built the same way.
		text = text.Replace(StringLookup.apw(756), HtmlReportBuilder.BuildImageRows(document.ExternalImages, document.Keyword, compact, document.BaseURL));
		text = text.Replace(StringLookup.apw(720), (document.InternalLinks.Count + document.ExternalLinks.Count).ToString());
		text = text.Replace(StringLookup.apw(807), document.InternalLinks.Count.ToString());
		text = text.Replace(StringLookup.apw(769), document.ExternalLinks.Count.ToString());
		// Link rows reuse BuildImageRows with the same compact and BaseURL arguments as the image
		// rows.
		text = text.Replace(StringLookup.apw(875), HtmlReportBuilder.BuildImageRows(document.InternalLinks, document.Keyword, compact, document.BaseURL));
		text = text.Replace(StringLookup.apw(886), HtmlReportBuilder.BuildImageRows(document.ExternalLinks, document.Keyword, compact, document.BaseURL));
		// phrase is reused for all four keyword phrases. Each result fills one element token and
		// two value tokens, which get the same number.
		StringIntResult phrase = default(StringIntResult);
		phrase = HtmlReportBuilder.HighlightKeywordElements(document.KeywordPhrase1, document.Keyword);
		text = text.Replace(StringLookup.apw(849), phrase.Element);
		text = text.Replace(StringLookup.apw(955), phrase.Value.ToString());
		text = text.Replace(StringLookup.apw(921), phrase.Value.ToString());
		phrase = HtmlReportBuilder.HighlightKeywordElements(document.KeywordPhrase2, document.Keyword);
		text = text.Replace(StringLookup.apw(997), phrase.Element);
		text = text.Replace(StringLookup.apw(975), phrase.Value.ToString());
		text = text.Replace(StringLookup.apw(45), phrase.Value.ToString());
		phrase = HtmlReportBuilder.HighlightKeywordElements(document.KeywordPhrase3, document.Keyword);
		text = text.Replace(StringLookup.apw(9), phrase.Element);
		text = text.Replace(StringLookup.apw(19), phrase.Value.ToString());
		text = text.Replace(StringLookup.apw(113), phrase.Value.ToString());
		phrase = HtmlReportBuilder.HighlightKeywordElements(document.KeywordPhrase4, document.Keyword);
		text = text.Replace(StringLookup.apw(93), phrase.Element);
		text = text.Replace(StringLookup.apw(167), phrase.Value.ToString());
		text = text.Replace(StringLookup.apw(133), phrase.Value.ToString());
		text = text.Replace(StringLookup.apw(225), document.Keyword);
		// Density uses format apw(1224), the same string as the stop-word share.
		text = text.Replace(StringLookup.apw(205), string.Format(StringLookup.apw(1224), document.KeywordDensity));
		// Caller pairs run last here, unlike FillTemplate, where six fixed tokens still follow
		// them.
		foreach (KeyValuePair<string, string> item in replacements)
		{
			text = text.Replace(item.Key, item.Value);
		}
		return text;
	}

	public static string FillBlankReport(AnalyzeDocument document, string templateKey, Dictionary<string, string> replacements)
	{
		return "";
	}

	/// <summary>
	/// Builds a side-by-side report for two documents from one template, using ReplaceCommonTokens
	/// plus its own chain and taking no caller replacements. Every highlight and nested list for
	/// both sides is matched against left.Keyword, so the right page is measured by the left page's
	/// keyword. Only KeywordDensity and the counts are read from each side separately.
	/// </summary>
	public static string FillComparisonReport(AnalyzeDocument left, AnalyzeDocument right, string templateKey)
	{
		// The heading, formatting and meta tokens are the same ones FillAnalysisReport fills, but
		// here they get BuildNestedLists and BuildMetaComparison output that pairs left and right
		// instead of single-document fragments.
		string text = ReplaceCommonTokens(Templates[templateKey]).Replace(StringLookup.apw(289), Resources.LocalizedText159).Replace(StringLookup.apw(310), Resources.LocalizedText161).Replace(StringLookup.apw(283), Resources.LocalizedText160)
			.Replace(StringLookup.apw(357), HtmlReportBuilder.HighlightMatches(left.Title, left.Keyword))
			.Replace(StringLookup.apw(344), HtmlReportBuilder.HighlightMatches(right.Title, left.Keyword))
			.Replace(StringLookup.apw(441), HtmlReportBuilder.HighlightMatches(left.MetaDescription, left.Keyword))
			.Replace(StringLookup.apw(402), HtmlReportBuilder.HighlightMatches(right.MetaDescription, left.Keyword))
			.Replace(StringLookup.apw(457), HtmlReportBuilder.HighlightMatches(left.MetaKeywords, left.Keyword))
			.Replace(StringLookup.apw(32303), HtmlReportBuilder.HighlightMatches(right.MetaKeywords, left.Keyword))
			.Replace(StringLookup.apw(1099), HtmlReportBuilder.BuildMetaComparison(left, right))
			.Replace(StringLookup.apw(1293), HtmlReportBuilder.BuildNestedLists(left.H1, right.H1, left.Keyword))
			.Replace(StringLookup.apw(1384), HtmlReportBuilder.BuildNestedLists(left.H2, right.H2, left.Keyword))
			.Replace(StringLookup.apw(1395), HtmlReportBuilder.BuildNestedLists(left.H3, right.H3, left.Keyword))
			.Replace(StringLookup.apw(1374), HtmlReportBuilder.BuildNestedLists(left.H4, right.H4, left.Keyword))
			.Replace(StringLookup.apw(1465), HtmlReportBuilder.BuildNestedLists(left.H5, right.H5, left.Keyword))
			.Replace(StringLookup.apw(1412), HtmlReportBuilder.BuildNestedLists(left.H6, right.H6, left.Keyword))
			.Replace(StringLookup.apw(1519), HtmlReportBuilder.BuildNestedLists(left.FormattingStrong, right.FormattingStrong, left.Keyword))
			.Replace(StringLookup.apw(1477), HtmlReportBuilder.BuildNestedLists(left.FormattingBold, right.FormattingBold, left.Keyword))
			.Replace(StringLookup.apw(548), HtmlReportBuilder.BuildNestedLists(left.FormattingEm, right.FormattingEm, left.Keyword))
			.Replace(StringLookup.apw(514), HtmlReportBuilder.BuildNestedLists(left.FormattingItalic, right.FormattingItalic, left.Keyword))
			.Replace(StringLookup.apw(611), HtmlReportBuilder.BuildNestedLists(left.FormattingUnderline, right.FormattingUnderline, left.Keyword))
			.Replace(StringLookup.apw(32259), left.WordCountText.ToString())
			.Replace(StringLookup.apw(32378), right.WordCountText.ToString())
			.Replace(StringLookup.apw(32351), left.WordCountTextWithoutStopWords.ToString())
			.Replace(StringLookup.apw(32395), right.WordCountTextWithoutStopWords.ToString());
		// Same stop-word share as the single report, computed per side: left 100 words with 80
		// kept gives 20, right 400 with 300 kept gives 25. A side with zero words yields NaN or
		// infinity rather than throwing.
		float leftPercent = (float)(left.WordCountText - left.WordCountTextWithoutStopWords) / (float)left.WordCountText * 100f;
		float rightPercent = (float)(right.WordCountText - right.WordCountTextWithoutStopWords) / (float)right.WordCountText * 100f;
		// Two different tokens both receive left.Keyword, while the two density tokens take
		// KeywordDensity from each side. Link and image totals are summed per side from internal
		// and external counts.
		return text.Replace(StringLookup.apw(32485), string.Format(StringLookup.apw(1224), leftPercent)).Replace(StringLookup.apw(32474), string.Format(StringLookup.apw(1224), rightPercent))
			.Replace(StringLookup.apw(32573), HtmlReportBuilder.HighlightMatches(left.StrippedDocumentText, left.Keyword))
			.Replace(StringLookup.apw(32541), HtmlReportBuilder.HighlightMatches(right.StrippedDocumentText, left.Keyword))
			.Replace(StringLookup.apw(32635), HtmlReportBuilder.HighlightMatches(left.StrippedDocumentTextWithoutStopWords, left.Keyword))
			.Replace(StringLookup.apw(32599), HtmlReportBuilder.HighlightMatches(right.StrippedDocumentTextWithoutStopWords, left.Keyword))
			.Replace(StringLookup.apw(32641), left.Keyword)
			.Replace(StringLookup.apw(32740), string.Format(StringLookup.apw(1224), left.KeywordDensity))
			.Replace(StringLookup.apw(32735), left.Keyword)
			.Replace(StringLookup.apw(31792), string.Format(StringLookup.apw(1224), right.KeywordDensity))
			.Replace(StringLookup.apw(31849), (left.InternalLinks.Count + left.ExternalLinks.Count).ToString())
			.Replace(StringLookup.apw(31863), left.InternalLinks.Count.ToString())
			.Replace(StringLookup.apw(31912), left.ExternalLinks.Count.ToString())
			.Replace(StringLookup.apw(31881), (right.InternalLinks.Count + right.ExternalLinks.Count).ToString())
			.Replace(StringLookup.apw(31893), right.InternalLinks.Count.ToString())
			.Replace(StringLookup.apw(31988), right.ExternalLinks.Count.ToString())
			.Replace(StringLookup.apw(31955), (left.InternalImages.Count + left.ExternalImages.Count).ToString())
			.Replace(StringLookup.apw(32051), left.InternalImages.Count.ToString())
			.Replace(StringLookup.apw(32022), left.ExternalImages.Count.ToString())
			.Replace(StringLookup.apw(32073), (right.InternalImages.Count + right.ExternalImages.Count).ToString())
			.Replace(StringLookup.apw(32087), right.InternalImages.Count.ToString())
			.Replace(StringLookup.apw(32136), right.ExternalImages.Count.ToString());
	}
}
