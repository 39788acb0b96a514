/*
 * Analyzes the URL of one grid row on a BackgroundWorker and writes its progress and score back
 * into that same row. The constructor copies the id, URL and keyword out of the row. DoWork
 * downloads the page; for HTML it then runs the analysis, evaluation and database save, and for
 * competitor rows also the short comparison. Progress numbers serve as status codes, which
 * ProgressChanged maps to texts in cell 5 for own rows or cell 12 for competitor rows. Completion
 * raises a done event carrying the row and the task id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using HtmlAgilityPack;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WebsiteOptimizationWizard;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Hands the finished row and its task id back to the done-event subscriber. TaskGUID can be
    /// changed after construction; WorkerGridRow cannot.
    /// </summary>
    public class AnalyzeURLTaskDoneEventArgs : EventArgs
    {
        private GridRow InRow;
        private Guid InGUID;
        public AnalyzeURLTaskDoneEventArgs(GridRow inRow, Guid inGUID)
        {
            this.InRow = inRow;
            this.InGUID = inGUID;
        }
        public GridRow WorkerGridRow
        {
            get { return InRow; }
        }
        public Guid TaskGUID
        {
            get { return InGUID; }
            set { InGUID = value; }
        }
    }

    public delegate void AnalyzeURLTaskDoneEventHandler(object sender, AnalyzeURLTaskDoneEventArgs e);

    /// <summary>
    /// Own-site row or competitor row.
    /// </summary>
    public enum URLType { Own, Competition }
}

internal class UrlRowAnalyzer
{

    public GridRow TargetRow;
    /// <summary>
    /// Copied unchanged into the done event, so a caller running several analyzers can tell which
    /// one finished.
    /// </summary>
    public Guid TaskId;
    /// <summary>
    /// Selects the cells that get written: Own uses 4 and 5, Competition uses 11 and 12 and also
    /// gets row coloring.
    /// </summary>
    URLType UrlKind;

    int HTTPResponseTimeout = 10000;
    int UrlId = -1;
    string Keyword = "";
    string URL = "";

    public BackgroundWorker Worker = new BackgroundWorker();
    /// <summary>
    /// Starts as an empty analysis and is replaced only on the HTML path. The case 100 handler
    /// reads its AnalyzeTotalSum, and 100 is reported only after that replacement.
    /// </summary>
    AnalyzeDocument MyDocument = new AnalyzeDocument();
    /// <summary>
    /// Filled only for competitor rows; the case 100 handler passes it to ColorGridRowByAnalysis.
    /// </summary>
    List<CompetitionerShortAnalysis> CompetitionData = new List<CompetitionerShortAnalysis>();

    public event AnalyzeURLTaskDoneEventHandler UrlAnalyzeDone;
    // CONSTRUCTOR
    public UrlRowAnalyzer(GridRow row, Guid taskId, int timeout, URLType urlType)
    {
        TargetRow = row;
        TaskId = taskId;
        HTTPResponseTimeout = timeout;
        UrlKind = urlType;

        // Reads the row's cells on the constructing thread, so DoWork never has to touch the grid.
        // Cells 0 to 2 must hold a number-convertible id, the URL and the keyword; a null in
        // cell 1 or 2 throws here.
        UrlId = Convert.ToInt32(row.Cells[0].Value);
        URL = row.Cells[1].Value.ToString();
        Keyword = row.Cells[2].Value.ToString();

        // Init Background thread manager settings
        Worker.DoWork += URLBackgroundWorker_DoWork;
        Worker.RunWorkerCompleted += URLBackgroundWorker_RunWorkerCompleted;
        Worker.ProgressChanged += URLBackgroundWorker_ProgressChanged;
        Worker.WorkerReportsProgress = true;
        Worker.WorkerSupportsCancellation = true;
    }
    private void URLBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        HtmlDocument Document = new HtmlDocument();
        dalmeTiaWebRequests wRequest = new dalmeTiaWebRequests(HTTPResponseTimeout);

        Worker.ReportProgress(10);
        // The request runs synchronously on the worker thread, so a stop request is noticed only
        // once it has returned.
        dalmeTiaWebRequests.RequestResult result = wRequest.GetURLDocument(URL);

        // A stop pressed while the page was loading leaves it unanalyzed and unsaved.
        if (Worker.CancellationPending)
        {
            e.Cancel = true;
            return;
        }

        // RSS is tested first, so a result that both tests accept is handled as a feed.
        if (wRequest.DocumentIsRSS(result))
        {
            // Codes 92 and 93 mark a feed and a result that is neither feed nor HTML. Neither path
            // analyzes or saves anything, and the row's status goes directly to the matching text.
            Worker.ReportProgress(92);
        }
        else if (wRequest.DocumentIsHTML(result))
        {
            Worker.ReportProgress(20);
            MyDocument = new AnalyzeDocument(result, URL, UrlId, Keyword);
            MyDocument.DoAnalyze();

            Worker.ReportProgress(30);
            AnalysisStore Store = new AnalysisStore();
            // Evaluate takes the field by ref and can therefore replace the instance. The save,
            // the competitor build and the total sum all use whatever the field holds afterward.
            Store.Evaluate(ref MyDocument);
            Worker.ReportProgress(90);
            // The save happens before the competitor build. If that build throws, the saved result
            // stays in place, but 100 is never reported and the error goes to the status cell.
            MyDocument.SaveURLAnalyzeResultToDatabase();

            // if result kind = Competition
            if (UrlKind == URLType.Competition)
                CompetitionData = SeoReportBuilder.BuildCompetitorShortAnalysis(MyDocument);
            Worker.ReportProgress(100);
        }
        else
        {
            Worker.ReportProgress(93);
        }

        // As in the project analyzer, this only sets CancellationPending after the work is done,
        // and completion counts as normal.
        Worker.CancelAsync();
    }
    private void URLBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // A request, analysis or save that threw leaves its error in the row's status cell.
        if (e.Error != null)
            TargetRow.Cells[UrlKind == URLType.Own ? 5 : 12].Value = e.Error.Message;
        // After a stop, e.Error is null, so the row keeps the status text of code 10 and the done
        // event is still raised.
        AnalyzeURLTaskIsDone();
    }
    /// <summary>
    /// Raised through the context captured when the worker starts, so these grid writes run on the
    /// starting thread, not on the worker thread.
    /// </summary>
    private void URLBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        switch (e.ProgressPercentage)
        {
            case 10: {
                    if (UrlKind == URLType.Own)
                    {
                        TargetRow.Cells[5].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText254;
                    }
                    else
                    {
                        TargetRow.Cells[12].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText254;
                    }
                } break;
            case 20: {
                    if (UrlKind == URLType.Own)
                    {
                        TargetRow.Cells[5].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText251;
                    }
                    else
                    {
                        TargetRow.Cells[12].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText251;
                    }
                } break;
            case 30: {
                    if (UrlKind == URLType.Own)
                    {
                        TargetRow.Cells[5].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText252;
                    }
                    else
                    {
                        TargetRow.Cells[12].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText252;
                    }
                } break;
            case 92: {
                    if (UrlKind == URLType.Own)
                    {
                        TargetRow.Cells[5].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText256;
                    }
                    else
                    {
                        TargetRow.Cells[12].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText256;
                    }
                } break;
            case 93: {
                    if (UrlKind == URLType.Own)
                    {
                        TargetRow.Cells[5].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText255;
                    }
                    else
                    {
                        TargetRow.Cells[12].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText255;
                    }
                } break;
            case 100:
                {
                    if (UrlKind == URLType.Own)
                    {
                        // Own rows get the raw sum. Competitor rows get it below as text with two
                        // decimals, so 73.456 shows as "73.46".
                        TargetRow.Cells[4].Value = MyDocument.AnalyzeTotalSum;

                        TargetRow.Cells[5].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText250;
                    }
                    else
                    {
                        // The row is colored before the score and status are written.
                        SeoReportBuilder.ColorGridRowByAnalysis(TargetRow, CompetitionData);

                        TargetRow.Cells[11].Value = MyDocument.AnalyzeTotalSum.ToString("F2");
                        TargetRow.Cells[12].Value = WebsiteOptimizationWizard.Properties.Resources.LocalizedText250;
                    }
                } break;
        }
    }

    private void AnalyzeURLTaskIsDone()
    {
        if (UrlAnalyzeDone != null)
            UrlAnalyzeDone(this, new AnalyzeURLTaskDoneEventArgs(TargetRow, TaskId));
    }
}
