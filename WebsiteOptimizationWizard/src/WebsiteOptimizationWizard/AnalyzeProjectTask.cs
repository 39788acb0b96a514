/*
 * Builds a project-wide SEO report on a BackgroundWorker. DoWork runs a fixed sequence of report
 * builders over the shared URL analysis list and stores each text under a section key in
 * DocContents. It then fills the HTML template from that dictionary. The progress values reported
 * between builders double as step codes: the ProgressChanged handler turns them into status text
 * and a bar value on the ProgressBarItem. On completion the done event carries the filled HTML.
 * The constructor only wires the handlers and flags, so whoever holds the public Worker has to
 * start it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevComponents.DotNetBar;
using HtmlAgilityPack;
using WebsiteOptimizationWizard;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Carries the finished report HTML to subscribers of the done event. The text is set once in
    /// the constructor and exposed read-only.
    /// </summary>
    public class AnalyzeProjectTaskDoneEventArgs : EventArgs
    {
        string HTMLDocumentExport = "";
        public AnalyzeProjectTaskDoneEventArgs(string HTMLDocumentExport)
        {
            this.HTMLDocumentExport = HTMLDocumentExport;
        }
        public string HTML_Document_Export
        {
            get { return HTMLDocumentExport; }
        }
    }

    public delegate void AnalyzeProjectTaskDoneEventHandler(object sender, AnalyzeProjectTaskDoneEventArgs e);
}

internal class ProjectUrlAnalyzer
{
    /// <summary>
    /// Only the reference is stored, so the builders see whatever the caller's list holds when
    /// DoWork runs, not what it held at construction.
    /// </summary>
    List<AnalyzeProjectURLData> URLAnalysis;
    int HTTPResponseTimeout = 10000;

    public BackgroundWorker Worker = new BackgroundWorker();
    AnalyzeDocument OwnDocument = new AnalyzeDocument();

    public DevComponents.DotNetBar.ProgressBarItem ProgressItem;
    string HTMLDocumentExport = "";

    public event AnalyzeProjectTaskDoneEventHandler AnalyzeProjectTaskDone;

    /// <summary>
    /// The dictionary is never cleared, and Add throws on an existing key. DoWork can therefore run
    /// only once per instance: a second run fails at the first Add, and that failure reaches
    /// RunWorkerCompleted as an error.
    /// </summary>
    Dictionary<string, string> DocContents = new Dictionary<string, string>();

    // CONSTRUCTOR
    public ProjectUrlAnalyzer(List<AnalyzeProjectURLData> inURLAnalysisData, DevComponents.DotNetBar.ProgressBarItem inProgressBarTaskRunning)
    {
        HTTPResponseTimeout = AppHost.Configuration.UrlTimeout;
        ProgressItem = inProgressBarTaskRunning;

        // Set References
        URLAnalysis = inURLAnalysisData;

        // Init Background thread manager settings
        Worker.DoWork += ProjectBackgroundWorker_DoWork;
        Worker.RunWorkerCompleted += ProjectBackgroundWorker_RunWorkerCompleted;
        Worker.ProgressChanged += ProjectBackgroundWorker_ProgressChanged;
        Worker.WorkerReportsProgress = true;
        Worker.WorkerSupportsCancellation = true;
    }

    private void ProjectBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Each value passed to ReportProgress must match a case in the ProgressChanged switch to
        // show anything. A value with no case, such as 70, changes neither text nor bar.
        Worker.ReportProgress(10);

        string TitleDup = "";
        TitleDup = SeoReportBuilder.BuildDuplicateMetaTitlesReport(URLAnalysis);
        // When a builder returns an empty string, a fixed placeholder text takes its place, so no
        // template section is left blank.
        if (TitleDup == "") TitleDup = "keine Duplikate gefunden";
        // Each dictionary key picks the report section the text lands in, named for the check
        // that produced the text.
        DocContents.Add("Titel doppelt", TitleDup);
        Worker.ReportProgress(15);

        string TitleEmpty = "";
        TitleEmpty = SeoReportBuilder.BuildEmptyMetaTitlesReport(URLAnalysis);
        if (TitleEmpty == "") TitleEmpty = "keine Duplikate gefunden";
        DocContents.Add("Titel fehlt", TitleEmpty);
        Worker.ReportProgress(20);

        string DescriptionDup = "";
        DescriptionDup = SeoReportBuilder.BuildDuplicateMetaDescriptionsReport(URLAnalysis);
        if (DescriptionDup == "") DescriptionDup = "keine Duplikate gefunden";
        DocContents.Add("Beschreibung doppelt", DescriptionDup);
        Worker.ReportProgress(25);

        string DescriptionMissing = "";
        DescriptionMissing = SeoReportBuilder.BuildEmptyMetaDescriptionsReport(URLAnalysis);
        if (DescriptionMissing == "") DescriptionMissing = "keine Duplikate gefunden";
        DocContents.Add("Beschreibung fehlt", DescriptionMissing);
        Worker.ReportProgress(30);

        string CanonicalDup = "";
        CanonicalDup = SeoReportBuilder.BuildDuplicateCanonicalsReport(URLAnalysis);
        if (CanonicalDup == "") CanonicalDup = "keine Duplikate gefunden";
        DocContents.Add("Canonical doppelt", CanonicalDup);
        Worker.ReportProgress(40);

        string H1Dup = "";
        H1Dup = SeoReportBuilder.BuildDuplicateH1Report(URLAnalysis);
        if (H1Dup == "") H1Dup = "keine Duplikate gefunden";
        DocContents.Add("H1 doppelt", H1Dup);
        Worker.ReportProgress(45);

        string H1Missing = "";
        // The builder lists pages without an H1 only for its own header key, so that key is passed.
        H1Missing = SeoReportBuilder.BuildMissingH1ReportForKeyword(URLAnalysis, StringLookup.apw(10932));
        if (H1Missing == "") H1Missing = "keine Duplikate gefunden";
        DocContents.Add("H1 fehlt", H1Missing);
        Worker.ReportProgress(50);

        string SlowPages = "";
        SlowPages = SeoReportBuilder.BuildSlowPagesReport(URLAnalysis);
        // From here on the placeholders are wrapped in parentheses, unlike the earlier ones.
        if (SlowPages == "") SlowPages = "(keine Duplikate gefunden)";
        DocContents.Add("Ladezeit zu lang", SlowPages);
        Worker.ReportProgress(60);

        string DuplicatedContentMediumLevel = "";
        // This medium band is bounded by the configured minimum and critical levels, for example
        // 50 and 80 with the defaults. The next call reuses the critical level as its lower bound
        // and 100 as its upper, giving 80 and 100.
        DuplicatedContentMediumLevel = SeoReportBuilder.BuildDuplicateContentReport(URLAnalysis, AppHost.Configuration.MinLevelDuplicateContent, AppHost.Configuration.CriticalLevelDuplicateContent);
        if (DuplicatedContentMediumLevel == "") DuplicatedContentMediumLevel = "(keine Duplikate gefunden)";
        DocContents.Add("Doppelter Inhalt (mittel)", DuplicatedContentMediumLevel);
        Worker.ReportProgress(70);

        string DuplicatedContentCriticalLevel = "";
        DuplicatedContentCriticalLevel = SeoReportBuilder.BuildDuplicateContentReport(URLAnalysis, AppHost.Configuration.CriticalLevelDuplicateContent, 100);
        if (DuplicatedContentCriticalLevel == "") DuplicatedContentCriticalLevel = "(keine Duplikate gefunden)";
        DocContents.Add("Doppelter Inhalt (kritisch)", DuplicatedContentCriticalLevel);

        // HTMLDocumentExport stays "" unless this line completes, and the done event carries
        // whatever it holds at that point.
        HTMLDocumentExport = ReportBuilder.FillTemplate(DocContents);
        Worker.ReportProgress(100);
        // Calling CancelAsync after all work is done only sets CancellationPending. DoWork returns
        // right after without setting e.Cancel, so completion is reported as a normal finish.
        Worker.CancelAsync();
    }
    private void ProjectBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // A builder or the template fill that threw is shown before the done event.
        if (e.Error != null)
            MessageBoxEx.Show(e.Error.Message);
        AnalyzeProjectTaskIsDone();
    }
    /// <summary>
    /// ProgressChanged is raised through the synchronization context captured when the worker
    /// starts. If the worker is started from a UI thread, these ProgressItem writes therefore run
    /// on that thread.
    /// </summary>
    private void ProjectBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // Each case sets the bar to the number it matches. Because 70 has no case, the bar stays
        // at 60 through both duplicate-content builds and jumps straight to 100.
        switch (e.ProgressPercentage)
        {
            case 10:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText203 + "- Suche nach doppelten Title...";
                    ProgressItem.Value = 10;
                }
                break;
            case 15:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText206 + "- Suche nach doppelten Title...";
                    ProgressItem.Value = 15;
                }
                break;
            case 20:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText202 + "- Suche nach doppelten Title...";
                    ProgressItem.Value = 20;
                }
                break;
            case 25:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText205 + "- Suche nach doppelten Title...";
                    ProgressItem.Value = 25;
                }
                break;
            case 30:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText204 + "- Suche nach doppelten Title...";
                    ProgressItem.Value = 30;
                }
                break;
            case 40:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText207 + "- Suche fehlende Elemente...";
                    ProgressItem.Value = 40;
                }
                break;
            case 45:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText207 + "- Suche überlange Elemente...";
                    ProgressItem.Value = 45;
                }
                break;
            case 50:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText207 + "- Analysiere Inhalte...";
                    ProgressItem.Value = 50;
                }
                break;
            case 60:
                {
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText201 + "- Suche nach doppelten Title...";
                    ProgressItem.Value = 60;
                }
                break;
            case 100:
                {
                    // At 100 only the resource text is shown, with no step suffix appended.
                    ProgressItem.Text = WebsiteOptimizationWizard.Properties.Resources.LocalizedText208;
                    ProgressItem.Value = 100;
                }
                break;
        }
    }

    /// <summary>
    /// Raises the done event with an empty string if DoWork threw before the report was built; the
    /// worker's error has been shown by then.
    /// </summary>
    private void AnalyzeProjectTaskIsDone()
    {
        // The null check skips raising the event when nobody has subscribed.
        if (AnalyzeProjectTaskDone != null)
            AnalyzeProjectTaskDone(this, new AnalyzeProjectTaskDoneEventArgs(HTMLDocumentExport));
    }
}
