/*
 * Hosts one URL's competitor work. The constructor fills the grid with the competitor rows stored
 * for URLID and, when a result for the URL itself loads, renders its report. Adding competitors by
 * dialog or by Google import writes to ProjectDatabase and then refills the grid. Check starts one
 * background analyzer per row and counts their done events under a batch id to re-enable the
 * button, and a double-click renders the URL against the chosen competitor. All rendering goes
 * through ShowReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dalmeTia.Search;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// One checked URL in its own tab: its competitor pages (added by hand or found through Google),
    /// their check, the URL's own report and, on a double-click on a competitor, the comparison of
    /// the two. The title is the row's cell 2, the keyword the check used for the URL.
    /// </summary>
    public class URLTabControl : UserControl
    {
        int URLID = -1;
        string Keyword = "";

        /// <summary>
        /// Id of the latest Check batch; done events that carry another id leave runningTasks
        /// untouched.
        /// </summary>
        Guid taskId;
        /// <summary>
        /// Rows of the current batch still running; with three rows it starts at 3, and the third
        /// matching done event brings it to 0.
        /// </summary>
        int runningTasks;
        AnalyzeDocument ownDocument = new AnalyzeDocument();
        AnalyzeDocument competitorDocument;

        public URLTabControl(int urlId, string url, string title)
        {
            InitializeComponent();
            URLID = urlId;
            Keyword = title;

            ProjectDatabase.PopulatePageGrid(gridPages.PrimaryGrid, URLID);
            if (ownDocument.LoadURLResultToAnalyzeDocument(URLID))
            {
                // Without a stored result the browser stays blank.
                ShowReport(delegate { return ReportBuilder.FillAnalysisReport(ownDocument, ReportTemplateKey, new Dictionary<string, string>(), false); });
            }
        }

        // LoadPageSettings keys the templates by their Index1; it loads only those of index 0.
        const string ReportTemplateKey = "0";

        private void ShowReport(Func<string> fill)
        {
            // An exception from filling the report shows its message instead of leaving the
            // constructor or event handler, and the browser keeps what it showed before.
            try
            {
                webBrowserReport.DocumentText = fill();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        private void ButtonAddUrls_Click(object sender, EventArgs e)
        {
            using (frmURLAdd addForm = new frmURLAdd(URLID, Keyword))
            {
                if (addForm.ShowDialog() == DialogResult.OK)
                {
                    ProjectDatabase.PopulatePageGrid(gridPages.PrimaryGrid, URLID);
                }
            }
        }

        /// <summary>
        /// Stores the first page of Google's results for the keyword as competitors of this URL.
        /// </summary>
        private void ButtonGoogle_Click(object sender, EventArgs e)
        {
            List<SearchItem> items = GoogleSearchService.SearchGoogle(Keyword, 1, AppHost.Configuration.GUILanguage);
            // A null result skips both the import and the grid refresh.
            if (items != null)
            {
                ProjectDatabase.ImportUrlsWithSource(items.Select(i => i.Link).ToList(), URLID, Keyword);
                ProjectDatabase.PopulatePageGrid(gridPages.PrimaryGrid, URLID);
            }
        }

        /// <summary>
        /// Checks every competitor at once; each row gets its short analysis and score when done.
        /// </summary>
        private void ButtonCheck_Click(object sender, EventArgs e)
        {
            taskId = Guid.NewGuid();
            runningTasks = gridPages.PrimaryGrid.Rows.Count;
            // With no rows no done event ever arrives, so the button is left enabled.
            buttonCheck.Enabled = runningTasks == 0;
            foreach (GridRow row in gridPages.PrimaryGrid.Rows)
            {
                UrlRowAnalyzer analyzer = new UrlRowAnalyzer(row, taskId, AppHost.Configuration.UrlTimeout, URLType.Competition);
                analyzer.UrlAnalyzeDone += new AnalyzeURLTaskDoneEventHandler(this.UrlAnalyzer_UrlAnalyzeDone);
                analyzer.Worker.RunWorkerAsync();
            }
        }

        private void UrlAnalyzer_UrlAnalyzeDone(object sender, AnalyzeURLTaskDoneEventArgs e)
        {
            // The && keeps an event of an older batch from decrementing the counter.
            if (e.TaskGUID == taskId && --runningTasks == 0)
            {
                buttonCheck.Enabled = true;
            }
        }

        private void ButtonOptions_Click(object sender, EventArgs e)
        {
            new frmOptions(1).ShowDialog();
        }

        private void GridPages_RowDoubleClick(object sender, GridRowDoubleClickEventArgs e)
        {
            competitorDocument = new AnalyzeDocument();
            // Cell 0 is the hidden ID column; Convert.ToInt32 turns a null cell value into 0.
            if (e.GridRow != null && competitorDocument.LoadURLResultToAnalyzeDocument(Convert.ToInt32(e.GridRow.Cells[0].Value)))
            {
                ShowReport(delegate { return ReportBuilder.FillComparisonReport(ownDocument, competitorDocument, ReportTemplateKey); });
            }
        }

        #region [Designer]
        private FlowLayoutPanel panelButtons;
        private ButtonX buttonAddUrls;
        private ButtonX buttonGoogle;
        private ButtonX buttonCheck;
        private ButtonX buttonOptions;
        private SuperGridControl gridPages;
        private WebBrowser webBrowserReport;

        /// <summary>
        /// Controls added last are docked first, so the button panel sits at the very top, the grid
        /// below it, and the browser fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new FlowLayoutPanel();
            this.buttonAddUrls = new ButtonX();
            this.buttonGoogle = new ButtonX();
            this.buttonCheck = new ButtonX();
            this.buttonOptions = new ButtonX();
            this.gridPages = new SuperGridControl();
            this.webBrowserReport = new WebBrowser();
            this.SuspendLayout();

            this.buttonAddUrls.Text = "Add competitors";
            this.buttonAddUrls.Click += new EventHandler(this.ButtonAddUrls_Click);
            this.buttonGoogle.Text = "Google search";
            this.buttonGoogle.Click += new EventHandler(this.ButtonGoogle_Click);
            this.buttonCheck.Text = "Check competitors";
            this.buttonCheck.Click += new EventHandler(this.ButtonCheck_Click);
            this.buttonOptions.Text = "Options";
            this.buttonOptions.Click += new EventHandler(this.ButtonOptions_Click);
            foreach (ButtonX button in new[] { buttonAddUrls, buttonGoogle, buttonCheck, buttonOptions })
            {
                button.AutoSize = true;
                this.panelButtons.Controls.Add(button);
            }
            this.panelButtons.AutoSize = true;
            this.panelButtons.Dock = DockStyle.Top;

            // Cell 0 id, 1 URL, 2 keyword, 3 to 10 the short analysis (SeoReportBuilder's order),
            // 11 score, 12 state.
            foreach (string header in new[] { "ID", "URL", "Keyword", "Title", "Description", "Keywords", "H1", "H2", "H3", "Density", "Words", "Score", "State" })
            {
                this.gridPages.PrimaryGrid.Columns.Add(new GridColumn { Name = header, HeaderText = header, Visible = header != "ID" });
            }
            this.gridPages.PrimaryGrid.AllowEdit = false;
            this.gridPages.PrimaryGrid.ShowRowHeaders = false;
            this.gridPages.Dock = DockStyle.Top;
            this.gridPages.Height = 250;
            this.gridPages.RowDoubleClick += new EventHandler<GridRowDoubleClickEventArgs>(this.GridPages_RowDoubleClick);

            this.webBrowserReport.Dock = DockStyle.Fill;

            this.Controls.Add(this.webBrowserReport);
            this.Controls.Add(this.gridPages);
            this.Controls.Add(this.panelButtons);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
