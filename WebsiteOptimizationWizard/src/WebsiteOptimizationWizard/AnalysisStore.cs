using System;
using System.Collections.Generic;
using System.Linq;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Scores a page from what AnalyzeDocument.DoAnalyze collected. Each area gets 0 to 100 points
    /// and the total is their mean, so the report bands (80 and above, 50 to 80, below 50) apply to
    /// every figure alike.
    /// </summary>
    internal class AnalysisStore
    {
        public void Evaluate(ref AnalyzeDocument document)
        {
            string keyword = document.Keyword.ToLower();
            bool hasKeyword = keyword != "";

            // Meta: title and description present and of a length search engines show in full.
            double meta = 0;
            if (document.Title != "") meta += 30;
            if (document.Title.Length >= 10 && document.Title.Length <= 70) meta += 20;
            if (document.MetaDescription != "") meta += 30;
            if (document.MetaDescription.Length >= 50 && document.MetaDescription.Length <= 160) meta += 20;

            // Structure: one H1, sub-headings, and the keyword in the H1.
            double structure = 0;
            if (document.H1.Count > 0) structure += 30;
            if (document.H1.Count == 1) structure += 20;
            if (document.H2.Count > 0) structure += 20;
            if (hasKeyword && document.H1.Any(h => h.ToLower().Contains(keyword))) structure += 30;

            // Content: the keyword in title and description, its density, and enough words.
            double content = 0;
            if (hasKeyword && document.Title.ToLower().Contains(keyword)) content += 25;
            if (hasKeyword && document.MetaDescription.ToLower().Contains(keyword)) content += 25;
            if (document.KeywordDensity >= 1.5 && document.KeywordDensity <= 2.5) content += 25;
            if (document.WordCountTextWithoutStopWords >= 280) content += 25;

            // Links: internal and external links, and the share of links with a text.
            double link = 0;
            List<URLElements> links = document.InternalLinks.Concat(document.ExternalLinks).ToList();
            if (document.InternalLinks.Count > 0) link += 50;
            if (document.ExternalLinks.Count > 0) link += 25;
            if (links.Count > 0) link += 25.0 * links.Count(l => l.Text != "") / links.Count;

            // Images: the share of images with an alt text; a page without images loses nothing.
            List<ImageData> images = document.InternalImages.Concat(document.ExternalImages).ToList();
            double imagesScore = images.Count == 0 ? 100 : 100.0 * images.Count(i => i.AltDescription != "") / images.Count;

            document.AnalyzeTotalMeta = meta;
            document.AnalyzeTotalStructure = structure;
            document.AnalyzeTotalContent = content;
            document.AnalyzeTotalLink = Math.Round(link, 2);
            document.AnalyzeTotalImages = Math.Round(imagesScore, 2);
            document.AnalyzeTotalSum = Math.Round((meta + structure + content + link + imagesScore) / 5, 2);

            // The result texts are the measured figures.
            document.AnalyzeResult_Title = document.Title.Length.ToString();
            document.AnalyzeResult_Description = document.MetaDescription.Length.ToString();
            document.AnalyzeResult_Keywords = document.MetaKeywords.Length.ToString();
            document.AnalyzeResult_H1 = document.H1.Count.ToString();
            document.AnalyzeResult_H2 = document.H2.Count.ToString();
            document.AnalyzeResult_H3 = document.H3.Count.ToString();
            document.AnalyzeResult_H4 = document.H4.Count.ToString();
            document.AnalyzeResult_H5 = document.H5.Count.ToString();
            document.AnalyzeResult_H6 = document.H6.Count.ToString();
            document.AnalyzeResult_Total_Words = document.WordCountText.ToString();
            document.AnalyzeResult_Total_StopWords = (document.WordCountText - document.WordCountTextWithoutStopWords).ToString();
            document.AnalyzeResult_Rate_Stop_Text = (document.WordCountText == 0 ? 0 : 100.0 * (document.WordCountText - document.WordCountTextWithoutStopWords) / document.WordCountText).ToString("F2");
            document.AnalyzeResult_Keyword_Density = document.KeywordDensity.ToString("F2");
        }
    }
}
