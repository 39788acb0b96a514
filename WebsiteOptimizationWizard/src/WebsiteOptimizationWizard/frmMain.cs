/*
 * Hosts the main window of a website-checking tool. The constructor allows one instance through a
 * named mutex and a process count, shows a splash screen on its own thread, and localizes the
 * interface. Projects are created, opened and closed through dialogs, and their URLs are listed in
 * a grid whose rows the project database reloads. A check runs at most MaxConnections analyzers at
 * once, and each completion starts the next row. A finished check allows a report, rendered as
 * HTML in a browser control whose special links open detail tabs or browsers. The fields isBusy,
 * reportRunning and runningTasks together decide whether the window may close.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro.ColorTables;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WebsiteOptimizationWizard.Security;
using WebsiteOptimizationWizard.Properties;
using Alternet.Common;

namespace WebsiteOptimizationWizard
{
  /// <summary>
  /// Main window. It owns the URL grid, the fixed URL and analysis tabs, and any detail tabs it
  /// opens for single URLs.
  /// </summary>
  public class frmMain : OfficeForm
  {
    [DllImport("urlmon.dll", EntryPoint = "CoInternetSetFeatureEnabled")]
    [return:
     MarshalAs(UnmanagedType.Error)]
    private static extern Int32
              CoInternetSetFeatureEnabled(int featureEntry, [MarshalAs(UnmanagedType.U4)]int flags, bool enable);

    /// <summary>
    /// UI culture built from the configured GUI language. The constructor applies it to the UI
    /// thread and to the splash thread.
    /// </summary>
    public CultureInfo Culture;
    #region MEMBER VARIABLES

    #region Constants

    private const int FeatureDisableNavigationSounds = 21;

    private const int SetFeatureOnThread = 1;

    private const int SetFeatureOnProcess = 2;

    private const int SetFeatureInRegistry = 4;

    private const int SetFeatureOnThreadLocalMachine = 8;

    private const int SetFeatureOnThreadIntranet = 16;

    private const int SetFeatureOnThreadTrusted = 32;

    private const int SetFeatureOnThreadInternet = 64;

    private const int SetFeatureOnThreadRestricted = 128;

    #endregion

    /// <summary>
    /// Set by a stop request so that completion events start no further rows. Cleared again on the
    /// next click of the check button.
    /// </summary>
    bool cancelRequested = false;

    /// <summary>
    /// Chooses what the check button does: start a check when false, stop it when true. Cleared on
    /// stop and when the last worker finishes.
    /// </summary>
    bool checkRunning = false;

    /// <summary>
    /// Index of the last grid row handed to a worker. Each completion advances it to the next row
    /// until it reaches Rows.Count - 1.
    /// </summary>
    int currentRowIndex = 0;

    /// <summary>
    /// Count of workers started for the current taskId and not yet reported done. Reaching 0 ends
    /// the check.
    /// </summary>
    int runningTasks = 0;

    /// <summary>
    /// Name of the system-wide mutex that marks a running instance.
    /// </summary>
    string instanceMutexName = StringDecoder.apw(9593);

    /// <summary>
    /// Identifies the running check. Completion events that carry another id are ignored.
    /// </summary>
    Guid taskId = Guid.NewGuid();

    /// <summary>
    /// Kept in a field so that the mutex created by the constructor stays referenced for the life
    /// of the form.
    /// </summary>
    Mutex instanceMutex = null;

    /// <summary>
    /// Blocks closing and quitting while true. Set by a check or a report, and recomputed from
    /// reportRunning and runningTasks as each one ends.
    /// </summary>
    bool isBusy = false;

    /// <summary>
    /// True while the project report is built, which keeps isBusy set.
    /// </summary>
    bool reportRunning = false;
    #endregion
    #region CONSTRUCTORS
    /// <summary>
    /// Initializes in a fixed order: designer controls, application host and logging, culture,
    /// localized strings, single-instance guard, splash screen, process-count guard, and finally
    /// the UI state.
    /// </summary>
    public frmMain()
    {
      InitializeComponent();
      AppHost.Initialize();
      AppHost.ConfigureLogging();
      // Resource lookups through the generated Resources class use CurrentUICulture, so it is set
      // here before any localized text is read.
      Culture = new CultureInfo(AppHost.Configuration.GUILanguage);
      Thread.CurrentThread.CurrentUICulture = Culture;
      StringConsts.Localize();

      #region PreventConcurrentLaunching

      // Detects another running instance. OpenExisting only succeeds when that instance already
      // created the mutex; otherwise it throws, and the catch block creates and owns the mutex.
      string mutexName = instanceMutexName;

      try
      {
        //check if exists
        instanceMutex = Mutex.OpenExisting(mutexName);

        //if exists, alert the user and close
        MessageBox.Show(Resources.LocalizedText154, StringDecoder.apw(9983), MessageBoxButtons.OK, MessageBoxIcon.Information);

        // Ends the process right after the notice, before the splash screen or any project state
        // is touched.
        Environment.Exit(0);
      }
      catch
      {
        //no instance running -> create new
        instanceMutex = new Mutex(true, mutexName);
      }

      #endregion

      // The splash form runs its own message loop on a separate STA thread, which Windows Forms
      // requires.
      Thread thread = new Thread(SplashScreen);
      thread.SetApartmentState(ApartmentState.STA);
      // A new thread does not take this thread's UI culture, so it is set before the splash form
      // is created.
      thread.CurrentUICulture = Culture;
      thread.Start();
      // Join blocks the constructor until the splash form closes and its Application.Run returns.
      thread.Join();

      //prevent other instances
      if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > RegisterToken.Concurrent)
      {
        // Reached when more processes with this name are running than RegisterToken.Concurrent
        // allows. For example, with Concurrent = 1, a second copy counts 2 > 1 and exits after the
        // message.
        MessageBoxEx.Show(Resources.LocalizedText080, Resources.LocalizedText081, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        Environment.Exit(0);
      }

      if (AppHost.Configuration.GUILanguage == StringDecoder.apw(11647))
      {
        // Grid headers are replaced only when the configured GUI language equals one specific
        // value.
        AppHost.SetGridHeaders(gridUrls);
      }
      itemHelpLicense.Enabled = true;
      buttonCheck.Text = Resources.LocalizedText075;
      timerMain.Enabled = true;
    }

    public void SplashScreen()
    {
      Application.Run(new frmSplash());
    }

    #endregion
    #region EVENT HANDLER

    /// <summary>
    /// Enables edit and delete only while the clicked row is selected.
    /// </summary>
    private void GridUrls_RowClick(object sender, GridRowClickEventArgs e)
    {
      bool selected = e.GridRow.IsSelected;
      buttonEditUrl.Enabled = selected;
      buttonDeleteUrl.Enabled = selected;
    }

    private void ItemFileOptions_Click(object sender, EventArgs e)
    {
      new frmOptions().ShowDialog();
    }

    private void ItemFileNew_Click(object sender, EventArgs e)
    {
      NewProject();
    }

    private void ItemFileOpen_Click(object sender, EventArgs e)
    {
      OpenProject();
    }

    private void ButtonAddUrl_Click(object sender, EventArgs e)
    {
      DialogResult result = new frmURLAdd(-1, "").ShowDialog();

      if (result == DialogResult.OK)
      {
        // After OK the grid is reloaded from the project database, and both buttons are recomputed
        // from the reloaded rows.
        ProjectDatabase.RefreshResultsGrid(gridUrls.PrimaryGrid);

        buttonCheck.Enabled = AllUrlsValid();

        buttonAnalysis.Enabled = AllUrlsChecked();
      }
    }

    private void ButtonImportUrls_Click(object sender, EventArgs e)
    {
      DialogResult result = new frmURLImport().ShowDialog();

      if (result == DialogResult.OK)
      {
        ProjectDatabase.RefreshResultsGrid(gridUrls.PrimaryGrid);

        // AllUrlsValid returns true for an empty grid, so the row count is required as well before
        // checking can start.
        buttonCheck.Enabled = AllUrlsValid() && gridUrls.PrimaryGrid.Rows.Count > 0;

        buttonAnalysis.Enabled = AllUrlsChecked();
      }
    }

    private void ButtonEditUrl_Click(object sender, EventArgs e)
    {
      //assume only one cell active
      GridRow row = gridUrls.PrimaryGrid.ActiveRow as GridRow;

      if (row != null)
      {

        frmURLEdit editForm = new frmURLEdit(row);
        DialogResult result = editForm.ShowDialog();

        if (result == DialogResult.OK)
        {
          // The grid is reloaded after the edit, and the button states are recomputed from the new
          // rows.
          row = editForm._inRow;
          ProjectDatabase.RefreshResultsGrid(gridUrls.PrimaryGrid);
          bool allChecked = AllUrlsChecked();

          buttonCheck.Enabled = AllUrlsValid() && gridUrls.PrimaryGrid.Rows.Count > 0;

          buttonAnalysis.Enabled = allChecked;
        }

      }
    }

    private void ButtonProjectProperties_Click(object sender, EventArgs e)
    {
      new frmProjectProperties().ShowDialog();
    }

    /// <summary>
    /// Opens the new-project dialog. Only an OK result with bCreateResult set counts as created,
    /// and only then may the user go on to open a project.
    /// </summary>
    private void NewProject()
    {
      bool created = false;
      frmProjektNew newForm = new frmProjektNew();
      DialogResult result = newForm.ShowDialog();

      if (result == DialogResult.OK)
      {
        if (newForm.bCreateResult)
        {
          created = true;
        }
      }
      if (created && MessageBoxEx.Show(Resources.LocalizedText214, Resources.LocalizedText209, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        OpenProject();
      }
    }

    /// <summary>
    /// Switches to another project. If one is open, the user must confirm, and CreateSchema runs
    /// first. After the open dialog returns OK, the project is loaded and the controls are enabled.
    /// </summary>
    private void OpenProject()
    {
      // An empty ProjectName means that no project is open.
      bool projectOpen = (AppHost.State.ProjectName != "");
      if (projectOpen)
      {

        if (MessageBoxEx.Show(Resources.LocalizedText212, Resources.LocalizedText209, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
          return;
        }
        // Same call the window makes on closing when a project is open. It runs before the open
        // dialog is shown.
        ProjectDatabase.CreateSchema();
      }

      frmProjectOpen openForm = new frmProjectOpen();
      DialogResult result = openForm.ShowDialog();
      if (result == DialogResult.OK)
      {
        // Closes every detail tab and keeps tabs 0 and 1, the URL list and the analysis tab. The
        // loop counts down so that closing a tab cannot shift an index not yet visited.
        for (int index = tabControlMain.Tabs.Count - 1; index >= 2; index--)
        {
          SuperTabItem tabItem = tabControlMain.Tabs[index] as SuperTabItem;
          if (tabItem != null)
          {
            tabItem.Close();
          }
        }

        {
          ProjectDatabase.LoadProject(openForm.databaseName);

          labelStatus.Text = Resources.LocalizedText213 + StringDecoder.apw(9560) + AppHost.DataFolder + StringDecoder.apw(14435) + AppHost.State.ProjectName + StringDecoder.apw(14461);
          TitleText = StringDecoder.apw(9563) + AppHost.State.ProjectName;
          buttonAddUrl.Enabled = true;
          buttonImportUrls.Enabled = true;
        }
        buttonProjectProperties.Enabled = true;
        // RefreshResultsGrid returns the number of URLs loaded. A count of 0 leads to the prompt
        // below.
        int urlCount = ProjectDatabase.RefreshResultsGrid(gridUrls.PrimaryGrid);
        bool allChecked = AllUrlsChecked();
        buttonCheck.Enabled = (AllUrlsValid() && gridUrls.PrimaryGrid.Rows.Count > 0);
        buttonAnalysis.Enabled = allChecked;
        buttonRefresh.Enabled = true;
        itemFileClose.Enabled = true;
        if (urlCount == 0)
        {
          MessageBoxEx.Show(Resources.LocalizedText245, Resources.LocalizedText209, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
      }
    }

    private void ButtonNewProject_Click(object sender, EventArgs e)
    {
      NewProject();
    }

    private void ButtonOpenProject_Click(object sender, EventArgs e)
    {
      OpenProject();
    }

    /// <summary>
    /// Builds a closable tab holding a URLTabControl for one URL and returns its index, or -1 after
    /// showing the error. The SettingEntry tag carries the URL id, which the double-click and
    /// report-link handlers search for so that a URL never gets a second tab.
    /// </summary>
    private int OpenUrlTab(int urlId, string url, string title)
    {
      try
      {
        SettingEntry tabEntry = new SettingEntry();
        tabEntry.Id = urlId;
        tabEntry.Name = url;

        URLTabControl urlTab = new URLTabControl(urlId, url, title);
        urlTab.Dock = DockStyle.Fill;

        SuperTabItem tabItem = new SuperTabItem();
        {
          tabItem.Visible = true;
          tabItem.Symbol = StringDecoder.apw(9656);
          tabItem.TabColor = new SuperTabItemColorTable();
          SuperTabColorTable selectedColors = new SuperTabColorTable();
          SuperTabColorTable normalColors = new SuperTabColorTable();
          // Colors the tab green while selected and orange otherwise, with the same colors under
          // the mouse.
          selectedColors.Background = new SuperTabLinearGradientColorTable(Color.Green, Color.Green);
          normalColors.Background = new SuperTabLinearGradientColorTable(Color.Orange, Color.Orange);
          tabItem.TabColor.Default.Selected.Background = selectedColors.Background;
          tabItem.TabColor.Default.SelectedMouseOver.Background = selectedColors.Background;
          tabItem.TabColor.Default.Normal.Background = normalColors.Background;
          tabItem.TabColor.Default.MouseOver.Background = normalColors.Background;
          tabItem.Tooltip = url;
          {
            tabItem.Text = StringExt.Truncate(url, 30);
            // The suffix is appended only when the URL is longer than 30 characters, the length
            // passed to Truncate. A 45-character URL is cut and gets the suffix; a 30-character
            // one stays as it is. The tooltip keeps the full URL.
            if (url.Length > 30)
            {
              tabItem.Text = tabItem.Text + StringDecoder.apw(11103);
            }
          }
          tabItem.CloseButtonVisible = true;
          tabItem.Tag = tabEntry;
        }
        SuperTabControlPanel tabPanel = new SuperTabControlPanel();
        tabPanel.Controls.Add(urlTab);

        tabPanel.TabItem = tabItem;

        // The panel is added to the control and linked both ways with the item before the item
        // joins Tabs.
        tabControlMain.Controls.Add(tabPanel);
        tabItem.AttachedControl = tabPanel;

        int tabIndex = tabControlMain.Tabs.Add(tabItem);

        tabControlMain.Tabs[tabIndex].Refresh();
        return tabIndex;
      }
      catch (Exception ex)
      {
        MessageBoxEx.Show(ex.Message);
        return -1;
      }
    }

    /// <summary>
    /// Double-clicking a row either offers to edit an invalid URL or shows its detail tab,
    /// selecting an existing tab or opening a new one.
    /// </summary>
    private void GridUrls_RowDoubleClick(object sender, GridRowDoubleClickEventArgs e)
    {
      int tabIndex = -1;

      GridRow row = e.GridRow;

      if (row != null)
      {

        //get Tag Information
        int urlId = Convert.ToInt32(row.Cells[0].Value);
        // Cells 0 to 2 hold the id, URL and title, in the column order set by InitializeComponent.
        string url = row.Cells[1].Value.ToString();
        string title = row.Cells[2].Value.ToString();

        // Tag -1 marks a row whose URL is invalid. Such a row is offered for editing instead of
        // being opened. A row under analysis holds its analyzer in the Tag.
        if ((row.Tag as int?) == -1)
        {
          if (MessageBoxEx.Show(Resources.LocalizedText242, Resources.LocalizedText243, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            frmURLEdit editForm = new frmURLEdit(row);
            if (editForm.ShowDialog() == DialogResult.OK)
            {
              row = editForm._inRow;
              ProjectDatabase.RefreshResultsGrid(gridUrls.PrimaryGrid);
              bool allChecked = AllUrlsChecked();

              buttonCheck.Enabled = AllUrlsValid() && gridUrls.PrimaryGrid.Rows.Count > 0;

              buttonAnalysis.Enabled = allChecked;
            }
          }
        }
        else
        {
          bool found = false;

          int index = 0;
          // Linear search over all tabs. Only tabs tagged with a SettingEntry whose Id matches the
          // row's id count as a match.
          while (index <= tabControlMain.Tabs.Count - 1)
          {
            object tabTag = tabControlMain.Tabs[index].Tag;
            if (tabTag is SettingEntry && ((SettingEntry)tabTag).Id == urlId)
            {
              tabIndex = index;
              found = true;
              break;
            }
            else
            {
              index++;
            }
          }

          if (!found)
          {
            this.OpenUrlTab(urlId, url, title);
          }
          else
          {
            tabControlMain.SelectedTabIndex = tabIndex;
          }
        }
      }
    }

    /// <summary>
    /// Toggles between starting and stopping a check, depending on checkRunning.
    /// </summary>
    private void ButtonCheck_Click(object sender, EventArgs e)
    {
      cancelRequested = false;

      // Set in both branches. It is cleared only by the completion handler, once runningTasks
      // reaches 0.
      isBusy = true;

      // Starting: the progress bar and every row's status cell are cleared, then up to
      // MaxConnections workers start on the first rows.
      if (!checkRunning)
      {
        #region Alle Websiten einlesen

        progressCheck.Maximum = gridUrls.PrimaryGrid.Rows.Count;
        progressCheck.Minimum = 0;
        progressCheck.Value = 0;

        int taskCount;
        // A new id for each check, so completions of workers that a stop left running are not
        // counted in this one.
        taskId = Guid.NewGuid();

        checkRunning = true;
        buttonCheck.Text = Resources.LocalizedText074;

        for (int index = 0; index <= gridUrls.PrimaryGrid.Rows.Count - 1; index++)
        {
          (gridUrls.PrimaryGrid.Rows[index] as GridRow).Cells[5].Value = "";
        }

        // Starts min(row count, MaxConnections) workers. For example, 10 rows with MaxConnections
        // 4 give 4 workers on rows 0 to 3, with currentRowIndex = 3.
        if (gridUrls.PrimaryGrid.Rows.Count <= AppHost.Configuration.MaxConnections)
        {
          taskCount = gridUrls.PrimaryGrid.Rows.Count;
        }
        else
        {
          taskCount = AppHost.Configuration.MaxConnections;
        }
        runningTasks = taskCount;
        // The first rows are all handed out before any starts, so a worker that ends while this
        // loop still runs starts the row after them, not one the loop starts too.
        currentRowIndex = taskCount - 1;

        for (int index = 0; index <= taskCount - 1; index++)
        {
          GridRow row = gridUrls.PrimaryGrid.Rows[index] as GridRow;

          row.Cells[5].Value = Resources.LocalizedText257;

          // Each analyzer carries the current taskId, so the completion handler can discard events
          // from an earlier check.
          UrlRowAnalyzer analyzer = new UrlRowAnalyzer(row, taskId, AppHost.Configuration.UrlTimeout, URLType.Own);

          analyzer.UrlAnalyzeDone += new AnalyzeURLTaskDoneEventHandler(this.UrlAnalyzer_UrlAnalyzeDone);
          // The Tag holds the analyzer while it runs, which lets the stop branch find it and
          // cancel its worker.
          row.Tag = analyzer;

          analyzer.Worker.RunWorkerAsync();
          progressCheck.Text = string.Format(StringDecoder.apw(9660), (index + 1).ToString(), progressCheck.Maximum.ToString());
          // DoEvents processes pending messages during the loop, so completion events can run
          // before the loop ends.
          Application.DoEvents();
        }

        #endregion
      }
      else
      {
        #region Alle seiten abwürgen

        // taskId is not renewed on stop. Completions that arrive afterwards still match it, so
        // they still decrement runningTasks, and cancelRequested keeps them from starting further
        // rows.
        cancelRequested = true;

        checkRunning = false;
        buttonCheck.Text = Resources.LocalizedText075;

        for (int index = 0; index <= gridUrls.PrimaryGrid.Rows.Count - 1; index++)
        {
          GridRow row = gridUrls.PrimaryGrid.Rows[index] as GridRow;

          if (row != null && row.Tag is UrlRowAnalyzer)
          {
            row.Cells[5].Value = Resources.LocalizedText259;
            // A busy worker is asked to cancel. A row whose analyzer is no longer busy gets a
            // different status text instead.
            if (((UrlRowAnalyzer)gridUrls.PrimaryGrid.Rows[index].Tag).Worker.IsBusy == true)
            {
              ((UrlRowAnalyzer)gridUrls.PrimaryGrid.Rows[index].Tag).Worker.CancelAsync();
            }
            else
            {
              row.Cells[5].Value = Resources.LocalizedText258;
            }
          }
        }
        #endregion
      }
    }

    /// <summary>
    /// Handles one finished URL. It counts the worker down, starts the next row unless a stop was
    /// requested, and resets the UI once no worker of this check remains.
    /// </summary>
    private void UrlAnalyzer_UrlAnalyzeDone(object sender, AnalyzeURLTaskDoneEventArgs e)
    {

      //seite ist fertig

      if (e.TaskGUID == taskId)
      {
        runningTasks--;

        GridRow finishedRow = e.WorkerGridRow;
        // 0 marks a finished row. It is not -1, so AllUrlsValid counts the row as valid, and it is
        // not an analyzer, so a later stop skips the row.
        finishedRow.Tag = 0;

        // With 10 rows, completions advance currentRowIndex from 3 up to 9. After that,
        // completions only count down. runningTasks-- and ++ together keep the count equal to the
        // workers still running.
        if (currentRowIndex < gridUrls.PrimaryGrid.Rows.Count - 1 && !cancelRequested)
        {
          currentRowIndex++;
          runningTasks++;

          //Fortschrittsbalken aktuallisieren
          progressCheck.Value = currentRowIndex;
          progressCheck.Text = String.Format(StringDecoder.apw(9660), (currentRowIndex + 1).ToString(), progressCheck.Maximum.ToString());

          //Starte Task für nächste Seite
          GridRow row = gridUrls.PrimaryGrid.Rows[currentRowIndex] as GridRow;

          row.Cells[5].Value = Resources.LocalizedText257;
          UrlRowAnalyzer analyzer = new UrlRowAnalyzer(row, taskId, AppHost.Configuration.UrlTimeout, URLType.Own);

          analyzer.UrlAnalyzeDone += new AnalyzeURLTaskDoneEventHandler(this.UrlAnalyzer_UrlAnalyzeDone);
          row.Tag = analyzer;

          analyzer.Worker.RunWorkerAsync();

        }

        // Ends the check. The button text and the progress bar are reset, analysis is allowed only
        // if every row is checked, and isBusy stays set only while a report is being built.
        if (runningTasks == 0)
        {
          buttonCheck.Text = Resources.LocalizedText075;
          progressCheck.ProgressType = eProgressItemType.Standard;
          progressCheck.Value = progressCheck.Maximum;
          progressCheck.Text = Resources.LocalizedText253;
          checkRunning = false;
          buttonAnalysis.Enabled = AllUrlsChecked();
          isBusy = reportRunning;
        }
      }
    }

    /// <summary>
    /// Deletes the active row after confirmation.
    /// </summary>
    private void ButtonDeleteUrl_Click(object sender, EventArgs e)
    {
      GridRow row = (gridUrls.PrimaryGrid.ActiveRow as GridRow);
      if (row != null)
      {
        if (MessageBoxEx.Show(string.Format(Resources.LocalizedText149 + Environment.NewLine + Environment.NewLine + StringDecoder.apw(9614), row.Cells[1].Value.ToString()),
          Resources.LocalizedText150, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          int urlId = Convert.ToInt32(row.Cells[0].Value);
          // The row leaves the grid only when its id is positive and HistoryDatabase reports a
          // successful delete. The button states are recomputed in either case.
          if (urlId > 0 && HistoryDatabase.DeleteRecordById(urlId))
          {
            row.IsDeleted = true;
            gridUrls.PrimaryGrid.PurgeDeletedRows();
          }

          buttonCheck.Enabled = AllUrlsValid() && gridUrls.PrimaryGrid.Rows.Count > 0;
          buttonAnalysis.Enabled = AllUrlsChecked();
        }
      }
    }

    /// <summary>
    /// Closes only the tabs above index 1 that carry a SettingEntry tag, which are the URL detail
    /// tabs.
    /// </summary>
    private void ItemWindowCloseTabs_Click(object sender, EventArgs e)
    {
      int index = tabControlMain.Tabs.Count - 1;
      while (index > 1)
      {
        SettingEntry tabEntry = tabControlMain.Tabs[index].Tag as SettingEntry;
        if (tabEntry != null)
        {
          (tabControlMain.Tabs[index] as SuperTabItem).Close();
        }
        index--;
      }
    }

    /// <summary>
    /// Returns false as soon as a row's progress cell (column 4) holds -1, the pending value. An
    /// empty grid returns true.
    /// </summary>
    private bool AllUrlsChecked()
    {
      bool result = true;
      int pending = -1;

      for (int index = 0; index <= gridUrls.PrimaryGrid.Rows.Count - 1; index++)
      {
        // Convert.ToInt32 returns 0 for a null cell value, so an empty progress cell counts as
        // checked.
        int progress = Convert.ToInt32((gridUrls.PrimaryGrid.Rows[index] as GridRow).Cells[4].Value);

        if (progress == pending)
        {
          result = false;
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Returns false as soon as a row's Tag is the boxed int -1. An empty grid returns true.
    /// </summary>
    private bool AllUrlsValid()
    {
      bool result = true;
      int invalid = -1;

      for (int index = 0; index <= gridUrls.PrimaryGrid.Rows.Count - 1; index++)
      {
        // An analyzer or null in the Tag is not an int, so `as int?` gives null, which is read as
        // 0, meaning valid.
        int state = ((gridUrls.PrimaryGrid.Rows[index] as GridRow).Tag as int?) ?? 0;

        if (state == invalid)
        {
          result = false;
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Reloads the grid only. The button states are left as they are.
    /// </summary>
    private void ButtonRefresh_Click(object sender, EventArgs e)
    {
      ProjectDatabase.RefreshResultsGrid(gridUrls.PrimaryGrid);
    }

    private void ButtonAnalysis_Click(object sender, EventArgs e)
    {
      // The designer hides the analysis tab, and it becomes visible here.
      tabItemAnalysis.Visible = true;
      tabControlMain.SelectedTab = tabItemAnalysis;
    }

    private void ProgressCheck_ValueChanged(object sender, EventArgs e)
    {
      // The text switches to white from the halfway point; for example, Maximum 10 and Value 5
      // give 0.5. Float division means Maximum 0 does not throw. This handler never sets the color
      // back.
      if ((float)progressCheck.Value / (float)progressCheck.Maximum >= 0.5f)
      {
        progressCheck.BackStyle.TextColor = Color.White;
      }
    }

    /// <summary>
    /// Loads the analyzed URLs and builds the project report on a background worker, which fills
    /// progressAnalysis. If the load returns null, a message is shown instead.
    /// </summary>
    private void ButtonResults_Click(object sender, EventArgs e)
    {
      isBusy = true;

      List<AnalyzeProjectURLData> analyzedUrls = ProjectDatabase.LoadAnalyzedUrls();

      if (analyzedUrls != null)
      {
        ProjectUrlAnalyzer analyzer = new ProjectUrlAnalyzer(analyzedUrls, progressAnalysis);

        analyzer.AnalyzeProjectTaskDone += new AnalyzeProjectTaskDoneEventHandler(this.ProjectAnalyzer_AnalyzeProjectTaskDone);

        reportRunning = true;
        analyzer.Worker.RunWorkerAsync();
      }
      else
      {
        MessageBoxEx.Show(Resources.LocalizedText073);
      }

      // Busy while the report is built or a check still runs.
      isBusy = reportRunning || runningTasks > 0;
    }

    /// <summary>
    /// Shows the finished report HTML and clears reportRunning. isBusy stays set while check
    /// workers remain.
    /// </summary>
    private void ProjectAnalyzer_AnalyzeProjectTaskDone(object sender, AnalyzeProjectTaskDoneEventArgs e)
    {
      string document = e.HTML_Document_Export;
      reportRunning = false;
      isBusy = runningTasks > 0;

      webBrowserResults.DocumentText = document;
    }

    private void ProgressAnalysis_ValueChanged(object sender, EventArgs e)
    {
      if ((float)progressAnalysis.Value / (float)progressAnalysis.Maximum >= 0.5f)
      {
        progressAnalysis.BackStyle.TextColor = Color.White;
      }
    }

    /// <summary>
    /// Intercepts links in the report. URLs with the outer prefix are handled here and then
    /// cancelled, so the report page stays loaded; all other URLs navigate normally.
    /// </summary>
    private void WebBrowserResults_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
      string url = e.Url.ToString();
      string target = "";
      bool found = false;
      int tabIndex = -1;

      if (url.StartsWith(StringDecoder.apw(15245)))
      {
        //Ext url
        if (url.StartsWith(StringDecoder.apw(9602)))
        {
          // External link. Once the prefix is removed, the target opens either through the shell,
          // and then only if it is an http(s) address, or in an internal browser window, depending
          // on OpenLinksExternal.
          target = url.Replace(StringDecoder.apw(9602), "");
          if (AppHost.Configuration.OpenLinksExternal)
          {
            if (IsWebAddress(target))
            {
              Process.Start(target);
            }
          }
          else
          {
            new frmBrowser(target, true, true, false, FormWindowState.Normal).Show();
          }
        }
        else
        {
          //local url
          if (url.StartsWith(StringDecoder.apw(9620)))
          {
            target = url.Replace(StringDecoder.apw(9620), "");
            if (AppHost.Configuration.OpenLinksExternal)
            {
              if (IsWebAddress(target))
              {
                Process.Start(target);
              }
            }
            else
            {
              // Local link. It takes the same route as an external one, but frmBrowser receives
              // different flags.
              new frmBrowser(target, false, false, false, FormWindowState.Normal).Show();
            }
          }
          else        //system url
          {
            if (url.StartsWith(StringDecoder.apw(9699)))
            {
              target = url.Replace(StringDecoder.apw(9699), "");
              // System link. The remainder splits into the URL (part 0), the numeric id (part 1)
              // and the title (part 2), and the existing tab for that id is then selected or a new
              // one opened.
              string[] parts = System.Text.RegularExpressions.Regex.Split(target, StringDecoder.apw(9715));
              int urlId = Convert.ToInt32(parts[1]);
              int index = 0;
              while (index <= tabControlMain.Tabs.Count - 1)
              {
                object tabTag = tabControlMain.Tabs[index].Tag;
                if (tabTag is SettingEntry && ((SettingEntry)tabTag).Id == urlId)
                {
                  tabIndex = index;
                  found = true;
                  break;
                }
                else
                {
                  index++;
                }
              }

              if (!found)
              {
                this.OpenUrlTab(urlId, parts[0], parts[2]);
              }
              else
              {
                tabControlMain.SelectedTabIndex = tabIndex;
              }
            }
          }
        }
        e.Cancel = true;
      }
    }

    private static bool IsWebAddress(string target)
    {
      Uri uri;
      return Uri.TryCreate(target, UriKind.Absolute, out uri)
        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }

    private void ButtonPrint_Click(object sender, EventArgs e)
    {
      webBrowserResults.ShowPrintDialog();
    }

    /// <summary>
    /// Refuses to close while isBusy is set. Otherwise, if a project is open, CreateSchema runs
    /// before the window closes.
    /// </summary>
    private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (isBusy)
      {
        MessageBoxEx.Show(Resources.LocalizedText228, Resources.LocalizedText227, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        e.Cancel = true;
      }
      else if (AppHost.State.ProjectName != "")
      {
        ProjectDatabase.CreateSchema();
      }
    }

    private void ItemFileQuit_Click(object sender, EventArgs e)
    {
      QuitApplication();
    }

    private void ItemHelpRegister_Click(object sender, EventArgs e)
    {
      new frmRegistrationInfo().ShowDialog();
    }

    private void ItemHelpAbout_Click(object sender, EventArgs e)
    {
      new frmAbout().ShowDialog();
    }

    /// <summary>
    /// Refuses while busy, then closes; closing the window runs CreateSchema if a project is open.
    /// </summary>
    private void QuitApplication()
    {
      if (isBusy)
      {
        MessageBoxEx.Show(Resources.LocalizedText228, Resources.LocalizedText227, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }

      Close();
    }

    private void ItemHelpLicense_Click(object sender, EventArgs e)
    {
      new frmLicenseManager().ShowDialog();
    }

    private void ItemFileDelete_Click(object sender, EventArgs e)
    {
      new frmProjectDelete().ShowDialog();
    }

    private void ItemFileClose_Click(object sender, EventArgs e)
    {
      CloseProject();
    }

    /// <summary>
    /// After confirmation, unloads the project. Detail tabs are closed, the project name is cleared
    /// (an empty name means no project to OpenProject and FormClosing), the grid is emptied and
    /// every project-dependent control is disabled.
    /// </summary>
    private void CloseProject()
    {
      //unlading and closing project 
      DialogResult result = MessageBoxEx.Show(Resources.LocalizedText146, Resources.LocalizedText209, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (result == DialogResult.Yes)
      {
        //close all productsites
        for (int index = tabControlMain.Tabs.Count - 1; index >= 2; index--)
        {
          SuperTabItem tabItem = tabControlMain.Tabs[index] as SuperTabItem;
          if (tabItem != null)
          {
            tabItem.Close();
          }
        }

        //properties
        AppHost.State.ProjectName = "";
        AppHost.State.Description = "";

        //reset productlist
        gridUrls.PrimaryGrid.Rows.Clear();

        labelStatus.Text = "";
        // Same TitleText value the designer assigns at startup.
        TitleText = StringDecoder.apw(9983);

        buttonAddUrl.Enabled = false;
        buttonImportUrls.Enabled = false;

        buttonEditUrl.Enabled = false;
        buttonDeleteUrl.Enabled = false;

        buttonProjectProperties.Enabled = false;

        buttonCheck.Enabled = false;

        buttonAnalysis.Enabled = false;

        buttonRefresh.Enabled = false;

        itemFileClose.Enabled = false;
      }
    }

    private void ItemHelpAgreement_Click(object sender, EventArgs e)
    {
      // The browser window is 1100 wide and centered on its parent.
      new frmBrowser(StringDecoder.apw(9719), StringDecoder.apw(9669)) { Width = 1100, StartPosition = FormStartPosition.CenterParent }.ShowDialog();
    }

    private void ItemHelpSupport_Click(object sender, EventArgs e)
    {
      new frmBrowser(StringDecoder.apw(9983), StringDecoder.apw(8731) + AppHost.Configuration.GUILanguage + StringDecoder.apw(8776)).Show();
    }

    private void ItemMenuHelp_Click(object sender, EventArgs e)
    {
      AppHost.ShowBrowser(1000);
    }

    private void ButtonToolbarHelp_Click(object sender, EventArgs e)
    {
      AppHost.ShowBrowser(2000);
    }

    private void ButtonAnalysisHelp_Click(object sender, EventArgs e)
    {
      AppHost.ShowBrowser(4000);
    }

    private void ItemLanguageReload_Click(object sender, EventArgs e)
    {
      AppHost.LoadPageSettings();
    }

    /// <summary>
    /// Installs the custom progress editor on the column found by the same name the designer gives
    /// columnProgress, whose EditorType the designer sets to null.
    /// </summary>
    private void FrmMain_Load(object sender, EventArgs e)
    {
      gridUrls.PrimaryGrid.Columns[StringDecoder.apw(8772)].EditorType = typeof(MyGridProgressBarXEditControl);
    }

    private void ItemHelpManual_Click(object sender, EventArgs e)
    {
      Process.Start(StringDecoder.apw(8785));
    }

    /// <summary>
    /// Setting TopMost and then clearing it brings the window to the front once without keeping it
    /// above other windows.
    /// </summary>
    private void FrmMain_Shown(object sender, EventArgs e)
    {
      TopMost = true;
      BringToFront();
      TopMost = false;
    }

    /// <summary>
    /// Disposes the designer component container, which holds the style manager and the timer, and
    /// then the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private DevComponents.DotNetBar.StyleManager styleManager;
    private DevComponents.DotNetBar.ButtonItem itemDesignerTheme;
    private DevComponents.DotNetBar.ButtonItem itemHelpUpdates;
    private DevComponents.DotNetBar.Bar barMenu;
    private DevComponents.DotNetBar.ButtonItem itemFile;
    private DevComponents.DotNetBar.ButtonItem itemHelp;
    private DevComponents.DotNetBar.SuperTabControl tabControlMain;
    private DevComponents.DotNetBar.SuperTabControlPanel tabPanelUrls;
    private DevComponents.DotNetBar.Bar barStatus;
    private DevComponents.DotNetBar.LabelItem labelStatus;
    private DevComponents.DotNetBar.SuperTabItem tabItemUrls;
    private DevComponents.DotNetBar.ButtonItem itemFileOptions;
    private DevComponents.DotNetBar.ButtonItem itemFileNew;
    private DevComponents.DotNetBar.ButtonItem itemFileOpen;
    private DevComponents.DotNetBar.SuperGrid.SuperGridControl gridUrls;
    private DevComponents.DotNetBar.SuperGrid.GridColumn columnId;
    private DevComponents.DotNetBar.SuperGrid.GridColumn columnUrl;
    private DevComponents.DotNetBar.SuperGrid.GridColumn columnTitle;
    private DevComponents.DotNetBar.SuperGrid.GridColumn columnProgress;
    private DevComponents.DotNetBar.SuperGrid.GridColumn columnState;
    private DevComponents.DotNetBar.Bar barToolbar;
    private DevComponents.DotNetBar.ButtonItem buttonAddUrl;
    private DevComponents.DotNetBar.ButtonItem buttonImportUrls;
    private DevComponents.DotNetBar.ButtonItem buttonEditUrl;
    private DevComponents.DotNetBar.ButtonItem buttonDeleteUrl;
    private DevComponents.DotNetBar.ButtonItem buttonProjectProperties;
    private DevComponents.DotNetBar.ButtonItem buttonNewProject;
    private DevComponents.DotNetBar.ButtonItem buttonOpenProject;
    private DevComponents.DotNetBar.ButtonItem buttonCheck;
    private DevComponents.DotNetBar.ProgressBarItem progressCheck;
    private DevComponents.DotNetBar.SuperGrid.GridColumn columnUrlType;
    private DevComponents.DotNetBar.SuperGrid.GridColumn columnStatePercent;
    private DevComponents.DotNetBar.ButtonItem buttonAnalysis;
    private DevComponents.DotNetBar.ButtonItem itemWindow;
    private DevComponents.DotNetBar.ButtonItem itemWindowCloseTabs;
    private DevComponents.DotNetBar.ButtonItem itemFileQuit;
    private DevComponents.DotNetBar.ButtonItem buttonRefresh;
    private DevComponents.DotNetBar.SuperTabControlPanel tabPanelAnalysis;
    private DevComponents.DotNetBar.SuperTabItem tabItemAnalysis;
    private DevComponents.DotNetBar.Bar barAnalysis;
    private DevComponents.DotNetBar.ButtonItem buttonResults;
    private System.Windows.Forms.WebBrowser webBrowserResults;
    private DevComponents.DotNetBar.LabelItem labelAnalysis;
    private DevComponents.DotNetBar.ProgressBarItem progressAnalysis;
    private DevComponents.DotNetBar.ButtonItem buttonPrint;
    private DevComponents.DotNetBar.ButtonItem itemHelpSupport;
    private DevComponents.DotNetBar.ButtonItem itemHelpManual;
    private DevComponents.DotNetBar.ButtonItem itemHelpRegister;
    private DevComponents.DotNetBar.ButtonItem itemHelpLicense;
    private DevComponents.DotNetBar.ButtonItem itemHelpAgreement;
    private DevComponents.DotNetBar.ButtonItem itemHelpAbout;
    private DevComponents.DotNetBar.ButtonItem itemMenuHelp;
    private DevComponents.DotNetBar.ButtonItem buttonToolbarHelp;
    private DevComponents.DotNetBar.ButtonItem buttonAnalysisHelp;
    private DevComponents.DotNetBar.ButtonItem itemFileDelete;
    private DevComponents.DotNetBar.ButtonItem itemFileClose;
    private DevComponents.DotNetBar.ButtonItem itemLanguage;
    private DevComponents.DotNetBar.ButtonItem itemLanguageReload;
    private System.Windows.Forms.Timer timerMain;

    /// <summary>
    /// Builds the controls. The grid columns are added in the order id, URL, title, URL type,
    /// progress, state and percent, which fixes the cell indexes 0 to 6 that the handlers use. The
    /// URL and analysis tabs take indexes 0 and 1, so detail tabs start at 2. The analysis tab and
    /// the project buttons start hidden or disabled until a project is opened.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
      this.itemDesignerTheme = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelpUpdates = new DevComponents.DotNetBar.ButtonItem();
      this.barMenu = new DevComponents.DotNetBar.Bar();
      this.itemFile = new DevComponents.DotNetBar.ButtonItem();
      this.itemFileNew = new DevComponents.DotNetBar.ButtonItem();
      this.itemFileOpen = new DevComponents.DotNetBar.ButtonItem();
      this.itemFileClose = new DevComponents.DotNetBar.ButtonItem();
      this.itemFileDelete = new DevComponents.DotNetBar.ButtonItem();
      this.itemFileOptions = new DevComponents.DotNetBar.ButtonItem();
      this.itemFileQuit = new DevComponents.DotNetBar.ButtonItem();
      this.itemWindow = new DevComponents.DotNetBar.ButtonItem();
      this.itemWindowCloseTabs = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelp = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelpSupport = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelpManual = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelpRegister = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelpLicense = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelpAgreement = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelpAbout = new DevComponents.DotNetBar.ButtonItem();
      this.itemLanguage = new DevComponents.DotNetBar.ButtonItem();
      this.itemLanguageReload = new DevComponents.DotNetBar.ButtonItem();
      this.itemMenuHelp = new DevComponents.DotNetBar.ButtonItem();
      this.tabControlMain = new DevComponents.DotNetBar.SuperTabControl();
      this.tabPanelUrls = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.gridUrls = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
      this.columnId = new DevComponents.DotNetBar.SuperGrid.GridColumn();
      this.columnUrl = new DevComponents.DotNetBar.SuperGrid.GridColumn();
      this.columnTitle = new DevComponents.DotNetBar.SuperGrid.GridColumn();
      this.columnUrlType = new DevComponents.DotNetBar.SuperGrid.GridColumn();
      this.columnProgress = new DevComponents.DotNetBar.SuperGrid.GridColumn();
      this.columnState = new DevComponents.DotNetBar.SuperGrid.GridColumn();
      this.columnStatePercent = new DevComponents.DotNetBar.SuperGrid.GridColumn();
      this.barToolbar = new DevComponents.DotNetBar.Bar();
      this.buttonNewProject = new DevComponents.DotNetBar.ButtonItem();
      this.buttonOpenProject = new DevComponents.DotNetBar.ButtonItem();
      this.buttonAddUrl = new DevComponents.DotNetBar.ButtonItem();
      this.buttonImportUrls = new DevComponents.DotNetBar.ButtonItem();
      this.buttonEditUrl = new DevComponents.DotNetBar.ButtonItem();
      this.buttonDeleteUrl = new DevComponents.DotNetBar.ButtonItem();
      this.buttonProjectProperties = new DevComponents.DotNetBar.ButtonItem();
      this.buttonRefresh = new DevComponents.DotNetBar.ButtonItem();
      this.buttonCheck = new DevComponents.DotNetBar.ButtonItem();
      this.buttonAnalysis = new DevComponents.DotNetBar.ButtonItem();
      this.buttonToolbarHelp = new DevComponents.DotNetBar.ButtonItem();
      this.barStatus = new DevComponents.DotNetBar.Bar();
      this.labelStatus = new DevComponents.DotNetBar.LabelItem();
      this.progressCheck = new DevComponents.DotNetBar.ProgressBarItem();
      this.tabItemUrls = new DevComponents.DotNetBar.SuperTabItem();
      this.tabPanelAnalysis = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.webBrowserResults = new System.Windows.Forms.WebBrowser();
      this.barAnalysis = new DevComponents.DotNetBar.Bar();
      this.buttonResults = new DevComponents.DotNetBar.ButtonItem();
      this.labelAnalysis = new DevComponents.DotNetBar.LabelItem();
      this.progressAnalysis = new DevComponents.DotNetBar.ProgressBarItem();
      this.buttonPrint = new DevComponents.DotNetBar.ButtonItem();
      this.buttonAnalysisHelp = new DevComponents.DotNetBar.ButtonItem();
      this.tabItemAnalysis = new DevComponents.DotNetBar.SuperTabItem();
      this.timerMain = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.barMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
      this.tabControlMain.SuspendLayout();
      this.tabPanelUrls.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
      this.tabPanelAnalysis.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barAnalysis)).BeginInit();
      this.SuspendLayout();
      // 
      // styleManager
      // 
      this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
      this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199))))));
      // 
      // itemDesignerTheme
      // 
      this.itemDesignerTheme.Name = StringDecoder.apw(8933);
      resources.ApplyResources(this.itemDesignerTheme, StringDecoder.apw(8933));
      // 
      // itemHelpUpdates
      // 
      this.itemHelpUpdates.Name = StringDecoder.apw(8946);
      resources.ApplyResources(this.itemHelpUpdates, StringDecoder.apw(8946));
      // 
      // barMenu
      // 
      resources.ApplyResources(this.barMenu, StringDecoder.apw(8911));
      this.barMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
      this.barMenu.AntiAlias = true;
      this.barMenu.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
      this.barMenu.IsMaximized = false;
      this.barMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemFile,
            this.itemWindow,
            this.itemHelp,
            this.itemLanguage,
            this.itemMenuHelp});
      this.barMenu.MenuBar = true;
      this.barMenu.Name = StringDecoder.apw(8911);
      this.barMenu.RoundCorners = false;
      this.barMenu.Stretch = true;
      this.barMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.barMenu.TabStop = false;
      // 
      // itemFile
      // 
      this.itemFile.Name = StringDecoder.apw(10730);
      this.itemFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemFileNew,
            this.itemFileOpen,
            this.itemFileClose,
            this.itemFileDelete,
            this.itemFileOptions,
            this.itemFileQuit});
      resources.ApplyResources(this.itemFile, StringDecoder.apw(10730));
      // 
      // itemFileNew
      // 
      this.itemFileNew.Name = StringDecoder.apw(10692);
      this.itemFileNew.Symbol = StringDecoder.apw(8900);
      resources.ApplyResources(this.itemFileNew, StringDecoder.apw(10692));
      this.itemFileNew.Click += new System.EventHandler(this.ItemFileNew_Click);
      // 
      // itemFileOpen
      // 
      this.itemFileOpen.Name = StringDecoder.apw(8920);
      this.itemFileOpen.Symbol = StringDecoder.apw(8916);
      resources.ApplyResources(this.itemFileOpen, StringDecoder.apw(8920));
      this.itemFileOpen.Click += new System.EventHandler(this.ItemFileOpen_Click);
      // 
      // itemFileClose
      // 
      this.itemFileClose.Enabled = false;
      this.itemFileClose.Name = StringDecoder.apw(9000);
      this.itemFileClose.Symbol = StringDecoder.apw(8997);
      resources.ApplyResources(this.itemFileClose, StringDecoder.apw(9000));
      this.itemFileClose.Click += new System.EventHandler(this.ItemFileClose_Click);
      // 
      // itemFileDelete
      // 
      this.itemFileDelete.BeginGroup = true;
      this.itemFileDelete.Name = StringDecoder.apw(9017);
      this.itemFileDelete.Symbol = StringDecoder.apw(9014);
      resources.ApplyResources(this.itemFileDelete, StringDecoder.apw(9017));
      this.itemFileDelete.Click += new System.EventHandler(this.ItemFileDelete_Click);
      // 
      // itemFileOptions
      // 
      this.itemFileOptions.BeginGroup = true;
      this.itemFileOptions.Name = StringDecoder.apw(10751);
      this.itemFileOptions.Symbol = StringDecoder.apw(8970);
      resources.ApplyResources(this.itemFileOptions, StringDecoder.apw(10751));
      this.itemFileOptions.Click += new System.EventHandler(this.ItemFileOptions_Click);
      // 
      // itemFileQuit
      // 
      this.itemFileQuit.BeginGroup = true;
      this.itemFileQuit.Name = StringDecoder.apw(8974);
      this.itemFileQuit.Symbol = StringDecoder.apw(8987);
      resources.ApplyResources(this.itemFileQuit, StringDecoder.apw(8974));
      this.itemFileQuit.Click += new System.EventHandler(this.ItemFileQuit_Click);
      // 
      // itemWindow
      // 
      this.itemWindow.Name = StringDecoder.apw(8991);
      this.itemWindow.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemWindowCloseTabs});
      resources.ApplyResources(this.itemWindow, StringDecoder.apw(8991));
      // 
      // itemWindowCloseTabs
      // 
      this.itemWindowCloseTabs.Name = StringDecoder.apw(9068);
      this.itemWindowCloseTabs.Symbol = StringDecoder.apw(9081);
      resources.ApplyResources(this.itemWindowCloseTabs, StringDecoder.apw(9068));
      this.itemWindowCloseTabs.Click += new System.EventHandler(this.ItemWindowCloseTabs_Click);
      // 
      // itemHelp
      // 
      this.itemHelp.Name = StringDecoder.apw(9769);
      this.itemHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemHelpSupport,
            this.itemHelpManual,
            this.itemHelpRegister,
            this.itemHelpLicense,
            this.itemHelpAgreement,
            this.itemHelpAbout});
      resources.ApplyResources(this.itemHelp, StringDecoder.apw(9769));
      // 
      // itemHelpSupport
      // 
      this.itemHelpSupport.Name = StringDecoder.apw(9085);
      this.itemHelpSupport.Symbol = StringDecoder.apw(9034);
      resources.ApplyResources(this.itemHelpSupport, StringDecoder.apw(9085));
      this.itemHelpSupport.Click += new System.EventHandler(this.ItemHelpSupport_Click);
      // 
      // itemHelpManual
      // 
      this.itemHelpManual.Name = StringDecoder.apw(9038);
      this.itemHelpManual.Symbol = StringDecoder.apw(9051);
      resources.ApplyResources(this.itemHelpManual, StringDecoder.apw(9038));
      this.itemHelpManual.Click += new System.EventHandler(this.ItemHelpManual_Click);
      // 
      // itemHelpRegister
      // 
      this.itemHelpRegister.BeginGroup = true;
      this.itemHelpRegister.Name = StringDecoder.apw(9055);
      this.itemHelpRegister.Symbol = StringDecoder.apw(9132);
      resources.ApplyResources(this.itemHelpRegister, StringDecoder.apw(9055));
      this.itemHelpRegister.Click += new System.EventHandler(this.ItemHelpRegister_Click);
      // 
      // itemHelpLicense
      // 
      this.itemHelpLicense.Name = StringDecoder.apw(9120);
      this.itemHelpLicense.Symbol = StringDecoder.apw(9149);
      resources.ApplyResources(this.itemHelpLicense, StringDecoder.apw(9120));
      this.itemHelpLicense.Click += new System.EventHandler(this.ItemHelpLicense_Click);
      // 
      // itemHelpAgreement
      // 
      this.itemHelpAgreement.BeginGroup = true;
      this.itemHelpAgreement.Name = StringDecoder.apw(9137);
      this.itemHelpAgreement.Symbol = StringDecoder.apw(9102);
      resources.ApplyResources(this.itemHelpAgreement, StringDecoder.apw(9137));
      this.itemHelpAgreement.Click += new System.EventHandler(this.ItemHelpAgreement_Click);
      // 
      // itemHelpAbout
      // 
      this.itemHelpAbout.BeginGroup = true;
      this.itemHelpAbout.Name = StringDecoder.apw(9090);
      this.itemHelpAbout.Symbol = StringDecoder.apw(9119);
      resources.ApplyResources(this.itemHelpAbout, StringDecoder.apw(9090));
      this.itemHelpAbout.Click += new System.EventHandler(this.ItemHelpAbout_Click);
      // 
      // itemLanguage
      // 
      this.itemLanguage.Name = StringDecoder.apw(9107);
      this.itemLanguage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemLanguageReload});
      resources.ApplyResources(this.itemLanguage, StringDecoder.apw(9107));
      this.itemLanguage.Visible = false;
      // 
      // itemLanguageReload
      // 
      this.itemLanguageReload.Name = StringDecoder.apw(9184);
      resources.ApplyResources(this.itemLanguageReload, StringDecoder.apw(9184));
      this.itemLanguageReload.Click += new System.EventHandler(this.ItemLanguageReload_Click);
      // 
      // itemMenuHelp
      // 
      this.itemMenuHelp.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.itemMenuHelp.Name = StringDecoder.apw(9213);
      this.itemMenuHelp.Symbol = StringDecoder.apw(9162);
      this.itemMenuHelp.SymbolSize = 10F;
      resources.ApplyResources(this.itemMenuHelp, StringDecoder.apw(9213));
      this.itemMenuHelp.Click += new System.EventHandler(this.ItemMenuHelp_Click);
      // 
      // tabControlMain
      // 
      this.tabControlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.tabControlMain.CloseButtonOnTabsVisible = true;
      // 
      // tabControlMain.ControlBox.CloseBox
      // 
      this.tabControlMain.ControlBox.CloseBox.Name = "";
      // 
      // tabControlMain.ControlBox.MenuBox
      // 
      this.tabControlMain.ControlBox.MenuBox.Name = "";
      this.tabControlMain.ControlBox.Name = "";
      this.tabControlMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControlMain.ControlBox.MenuBox,
            this.tabControlMain.ControlBox.CloseBox});
      this.tabControlMain.Controls.Add(this.tabPanelAnalysis);
      this.tabControlMain.Controls.Add(this.tabPanelUrls);
      resources.ApplyResources(this.tabControlMain, StringDecoder.apw(9166));
      this.tabControlMain.ForeColor = System.Drawing.Color.Black;
      this.tabControlMain.Name = StringDecoder.apw(9166);
      this.tabControlMain.ReorderTabsEnabled = true;
      this.tabControlMain.SelectedTabIndex = 0;
      this.tabControlMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemUrls,
            this.tabItemAnalysis});
      this.tabControlMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
      // 
      // tabPanelUrls
      // 
      this.tabPanelUrls.Controls.Add(this.gridUrls);
      this.tabPanelUrls.Controls.Add(this.barToolbar);
      this.tabPanelUrls.Controls.Add(this.barStatus);
      resources.ApplyResources(this.tabPanelUrls, StringDecoder.apw(9183));
      this.tabPanelUrls.Name = StringDecoder.apw(9183);
      this.tabPanelUrls.TabItem = this.tabItemUrls;
      // 
      // gridUrls
      // 
      this.gridUrls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      resources.ApplyResources(this.gridUrls, StringDecoder.apw(8229));
      this.gridUrls.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
      this.gridUrls.ForeColor = System.Drawing.Color.Black;
      this.gridUrls.LicenseKey = StringDecoder.apw(8247);
      this.gridUrls.Name = StringDecoder.apw(8229);
      this.gridUrls.PrimaryGrid.AllowEdit = false;
      this.gridUrls.PrimaryGrid.Columns.Add(this.columnId);
      this.gridUrls.PrimaryGrid.Columns.Add(this.columnUrl);
      this.gridUrls.PrimaryGrid.Columns.Add(this.columnTitle);
      this.gridUrls.PrimaryGrid.Columns.Add(this.columnUrlType);
      this.gridUrls.PrimaryGrid.Columns.Add(this.columnProgress);
      this.gridUrls.PrimaryGrid.Columns.Add(this.columnState);
      this.gridUrls.PrimaryGrid.Columns.Add(this.columnStatePercent);
      this.gridUrls.PrimaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.Font = new System.Drawing.Font(StringDecoder.apw(9827), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gridUrls.PrimaryGrid.FocusCuesEnabled = false;
      this.gridUrls.PrimaryGrid.InitialActiveRow = DevComponents.DotNetBar.SuperGrid.RelativeRow.First;
      this.gridUrls.PrimaryGrid.InitialSelection = DevComponents.DotNetBar.SuperGrid.RelativeSelection.First;
      this.gridUrls.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
      this.gridUrls.PrimaryGrid.ShowRowHeaders = false;
      this.gridUrls.RowClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(this.GridUrls_RowClick);
      this.gridUrls.RowDoubleClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs>(this.GridUrls_RowDoubleClick);
      // 
      // columnId
      // 
      resources.ApplyResources(this.columnId, StringDecoder.apw(8300));
      this.columnId.Name = StringDecoder.apw(8312);
      this.columnId.Visible = false;
      // 
      // columnUrl
      // 
      this.columnUrl.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.DisplayedCells;
      this.columnUrl.FillWeight = 40;
      resources.ApplyResources(this.columnUrl, StringDecoder.apw(8304));
      this.columnUrl.Name = StringDecoder.apw(8268);
      // 
      // columnTitle
      // 
      this.columnTitle.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.DisplayedCells;
      this.columnTitle.FillWeight = 20;
      resources.ApplyResources(this.columnTitle, StringDecoder.apw(8260));
      this.columnTitle.Name = StringDecoder.apw(8272);
      // 
      // columnUrlType
      // 
      this.columnUrlType.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.DisplayedCells;
      this.columnUrlType.FillWeight = 20;
      resources.ApplyResources(this.columnUrlType, StringDecoder.apw(8360));
      this.columnUrlType.Name = StringDecoder.apw(8356);
      this.columnUrlType.Width = 300;
      // 
      // columnProgress
      // 
      this.columnProgress.EditorType = null;
      this.columnProgress.FillWeight = 20;
      resources.ApplyResources(this.columnProgress, StringDecoder.apw(8380));
      this.columnProgress.MinimumWidth = 100;
      this.columnProgress.Name = StringDecoder.apw(8772);
      this.columnProgress.Width = 200;
      // 
      // columnState
      // 
      this.columnState.FillWeight = 20;
      resources.ApplyResources(this.columnState, StringDecoder.apw(8328));
      this.columnState.MinimumWidth = 150;
      this.columnState.Name = StringDecoder.apw(8324);
      this.columnState.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl);
      // 
      // columnStatePercent
      // 
      resources.ApplyResources(this.columnStatePercent, StringDecoder.apw(8348));
      this.columnStatePercent.Name = StringDecoder.apw(8424);
      this.columnStatePercent.Visible = false;
      // 
      // barToolbar
      // 
      this.barToolbar.AntiAlias = true;
      resources.ApplyResources(this.barToolbar, StringDecoder.apw(8416));
      this.barToolbar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
      this.barToolbar.IsMaximized = false;
      this.barToolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonNewProject,
            this.buttonOpenProject,
            this.buttonAddUrl,
            this.buttonImportUrls,
            this.buttonEditUrl,
            this.buttonDeleteUrl,
            this.buttonProjectProperties,
            this.buttonRefresh,
            this.buttonCheck,
            this.buttonAnalysis,
            this.buttonToolbarHelp});
      this.barToolbar.Name = StringDecoder.apw(8416);
      this.barToolbar.RoundCorners = false;
      this.barToolbar.Stretch = true;
      this.barToolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.barToolbar.TabStop = false;
      // 
      // buttonNewProject
      // 
      this.buttonNewProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonNewProject.Name = StringDecoder.apw(8421);
      this.buttonNewProject.Symbol = StringDecoder.apw(8900);
      resources.ApplyResources(this.buttonNewProject, StringDecoder.apw(8421));
      this.buttonNewProject.Click += new System.EventHandler(this.ButtonNewProject_Click);
      // 
      // buttonOpenProject
      // 
      this.buttonOpenProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonOpenProject.Name = StringDecoder.apw(8434);
      this.buttonOpenProject.Symbol = StringDecoder.apw(8916);
      resources.ApplyResources(this.buttonOpenProject, StringDecoder.apw(8434));
      this.buttonOpenProject.Click += new System.EventHandler(this.ButtonOpenProject_Click);
      // 
      // buttonAddUrl
      // 
      this.buttonAddUrl.BeginGroup = true;
      this.buttonAddUrl.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonAddUrl.Enabled = false;
      this.buttonAddUrl.Name = StringDecoder.apw(8399);
      this.buttonAddUrl.Symbol = StringDecoder.apw(8411);
      resources.ApplyResources(this.buttonAddUrl, StringDecoder.apw(8399));
      this.buttonAddUrl.Click += new System.EventHandler(this.ButtonAddUrl_Click);
      // 
      // buttonImportUrls
      // 
      this.buttonImportUrls.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonImportUrls.Enabled = false;
      this.buttonImportUrls.Name = StringDecoder.apw(8415);
      this.buttonImportUrls.Symbol = StringDecoder.apw(8491);
      resources.ApplyResources(this.buttonImportUrls, StringDecoder.apw(8415));
      this.buttonImportUrls.Click += new System.EventHandler(this.ButtonImportUrls_Click);
      // 
      // buttonEditUrl
      // 
      this.buttonEditUrl.BeginGroup = true;
      this.buttonEditUrl.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonEditUrl.Enabled = false;
      this.buttonEditUrl.Name = StringDecoder.apw(8495);
      this.buttonEditUrl.Symbol = StringDecoder.apw(8507);
      resources.ApplyResources(this.buttonEditUrl, StringDecoder.apw(8495));
      this.buttonEditUrl.Click += new System.EventHandler(this.ButtonEditUrl_Click);
      // 
      // buttonDeleteUrl
      // 
      this.buttonDeleteUrl.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonDeleteUrl.Enabled = false;
      this.buttonDeleteUrl.Name = StringDecoder.apw(8511);
      this.buttonDeleteUrl.Symbol = StringDecoder.apw(9014);
      resources.ApplyResources(this.buttonDeleteUrl, StringDecoder.apw(8511));
      this.buttonDeleteUrl.Click += new System.EventHandler(this.ButtonDeleteUrl_Click);
      // 
      // buttonProjectProperties
      // 
      this.buttonProjectProperties.BeginGroup = true;
      this.buttonProjectProperties.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonProjectProperties.Enabled = false;
      this.buttonProjectProperties.Name = StringDecoder.apw(8459);
      this.buttonProjectProperties.Symbol = StringDecoder.apw(8970);
      resources.ApplyResources(this.buttonProjectProperties, StringDecoder.apw(8459));
      this.buttonProjectProperties.Click += new System.EventHandler(this.ButtonProjectProperties_Click);
      // 
      // buttonRefresh
      // 
      this.buttonRefresh.BeginGroup = true;
      this.buttonRefresh.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonRefresh.Enabled = false;
      this.buttonRefresh.Name = StringDecoder.apw(8472);
      this.buttonRefresh.Symbol = StringDecoder.apw(8469);
      resources.ApplyResources(this.buttonRefresh, StringDecoder.apw(8472));
      this.buttonRefresh.Click += new System.EventHandler(this.ButtonRefresh_Click);
      // 
      // buttonCheck
      // 
      this.buttonCheck.BeginGroup = true;
      this.buttonCheck.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonCheck.Enabled = false;
      this.buttonCheck.Name = StringDecoder.apw(8553);
      this.buttonCheck.Symbol = StringDecoder.apw(8550);
      resources.ApplyResources(this.buttonCheck, StringDecoder.apw(8553));
      this.buttonCheck.Click += new System.EventHandler(this.ButtonCheck_Click);
      // 
      // buttonAnalysis
      // 
      this.buttonAnalysis.BeginGroup = true;
      this.buttonAnalysis.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonAnalysis.Enabled = false;
      this.buttonAnalysis.Name = StringDecoder.apw(8570);
      this.buttonAnalysis.Symbol = StringDecoder.apw(8567);
      resources.ApplyResources(this.buttonAnalysis, StringDecoder.apw(8570));
      this.buttonAnalysis.Click += new System.EventHandler(this.ButtonAnalysis_Click);
      // 
      // buttonToolbarHelp
      // 
      this.buttonToolbarHelp.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonToolbarHelp.Name = StringDecoder.apw(8523);
      this.buttonToolbarHelp.Symbol = StringDecoder.apw(9162);
      resources.ApplyResources(this.buttonToolbarHelp, StringDecoder.apw(8523));
      this.buttonToolbarHelp.Click += new System.EventHandler(this.ButtonToolbarHelp_Click);
      // 
      // barStatus
      // 
      this.barStatus.AntiAlias = true;
      this.barStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
      resources.ApplyResources(this.barStatus, StringDecoder.apw(10645));
      this.barStatus.DockSide = DevComponents.DotNetBar.eDockSide.Document;
      this.barStatus.IsMaximized = false;
      this.barStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelStatus,
            this.progressCheck});
      this.barStatus.Name = StringDecoder.apw(10645);
      this.barStatus.RoundCorners = false;
      this.barStatus.Stretch = true;
      this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.barStatus.TabStop = false;
      // 
      // labelStatus
      // 
      this.labelStatus.Name = StringDecoder.apw(8536);
      resources.ApplyResources(this.labelStatus, StringDecoder.apw(8536));
      // 
      // progressCheck
      // 
      this.progressCheck.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.progressCheck.BackStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.progressCheck.BackStyle.TextColor = System.Drawing.Color.Black;
      this.progressCheck.ChunkColor2 = System.Drawing.Color.White;
      this.progressCheck.ChunkGradientAngle = 0F;
      this.progressCheck.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.progressCheck.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
      this.progressCheck.Name = StringDecoder.apw(8531);
      this.progressCheck.RecentlyUsed = false;
      this.progressCheck.TextVisible = true;
      this.progressCheck.Width = 180;
      this.progressCheck.ValueChanged += new System.EventHandler(this.ProgressCheck_ValueChanged);
      // 
      // tabItemUrls
      // 
      this.tabItemUrls.AttachedControl = this.tabPanelUrls;
      this.tabItemUrls.CloseButtonVisible = false;
      this.tabItemUrls.GlobalItem = false;
      this.tabItemUrls.Name = StringDecoder.apw(8612);
      this.tabItemUrls.Symbol = StringDecoder.apw(8626);
      this.tabItemUrls.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      resources.ApplyResources(this.tabItemUrls, StringDecoder.apw(8612));
      // 
      // tabPanelAnalysis
      // 
      this.tabPanelAnalysis.Controls.Add(this.webBrowserResults);
      this.tabPanelAnalysis.Controls.Add(this.barAnalysis);
      resources.ApplyResources(this.tabPanelAnalysis, StringDecoder.apw(8584));
      this.tabPanelAnalysis.Name = StringDecoder.apw(8584);
      this.tabPanelAnalysis.TabItem = this.tabItemAnalysis;
      // 
      // webBrowserResults
      // 
      resources.ApplyResources(this.webBrowserResults, StringDecoder.apw(9791));
      this.webBrowserResults.Name = StringDecoder.apw(9791);
      this.webBrowserResults.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowserResults_Navigating);
      // 
      // barAnalysis
      // 
      this.barAnalysis.AntiAlias = true;
      resources.ApplyResources(this.barAnalysis, StringDecoder.apw(8606));
      this.barAnalysis.DockSide = DevComponents.DotNetBar.eDockSide.Document;
      this.barAnalysis.IsMaximized = false;
      this.barAnalysis.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonResults,
            this.labelAnalysis,
            this.progressAnalysis,
            this.buttonPrint,
            this.buttonAnalysisHelp});
      this.barAnalysis.Name = StringDecoder.apw(8606);
      this.barAnalysis.RoundCorners = false;
      this.barAnalysis.Stretch = true;
      this.barAnalysis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.barAnalysis.TabStop = false;
      // 
      // buttonResults
      // 
      this.buttonResults.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonResults.Name = StringDecoder.apw(8595);
      this.buttonResults.Symbol = StringDecoder.apw(9102);
      resources.ApplyResources(this.buttonResults, StringDecoder.apw(8595));
      this.buttonResults.Click += new System.EventHandler(this.ButtonResults_Click);
      // 
      // labelAnalysis
      // 
      this.labelAnalysis.BeginGroup = true;
      this.labelAnalysis.Name = StringDecoder.apw(8672);
      this.labelAnalysis.PaddingLeft = 10;
      resources.ApplyResources(this.labelAnalysis, StringDecoder.apw(8672));
      // 
      // progressAnalysis
      // 
      this.progressAnalysis.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.progressAnalysis.BackStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.progressAnalysis.ChunkGradientAngle = 0F;
      this.progressAnalysis.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
      this.progressAnalysis.Name = StringDecoder.apw(8699);
      this.progressAnalysis.RecentlyUsed = false;
      this.progressAnalysis.TextVisible = true;
      this.progressAnalysis.Width = 300;
      this.progressAnalysis.ValueChanged += new System.EventHandler(this.ProgressAnalysis_ValueChanged);
      // 
      // buttonPrint
      // 
      this.buttonPrint.Name = StringDecoder.apw(8652);
      resources.ApplyResources(this.buttonPrint, StringDecoder.apw(8652));
      this.buttonPrint.Visible = false;
      this.buttonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
      // 
      // buttonAnalysisHelp
      // 
      this.buttonAnalysisHelp.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonAnalysisHelp.Name = StringDecoder.apw(8665);
      this.buttonAnalysisHelp.Symbol = StringDecoder.apw(9162);
      resources.ApplyResources(this.buttonAnalysisHelp, StringDecoder.apw(8665));
      this.buttonAnalysisHelp.Click += new System.EventHandler(this.ButtonAnalysisHelp_Click);
      // 
      // tabItemAnalysis
      // 
      this.tabItemAnalysis.AttachedControl = this.tabPanelAnalysis;
      this.tabItemAnalysis.CloseButtonVisible = false;
      this.tabItemAnalysis.GlobalItem = false;
      this.tabItemAnalysis.Name = StringDecoder.apw(8662);
      this.tabItemAnalysis.Symbol = StringDecoder.apw(8567);
      resources.ApplyResources(this.tabItemAnalysis, StringDecoder.apw(8662));
      this.tabItemAnalysis.Visible = false;
      // 
      // frmMain
      // 
      resources.ApplyResources(this, StringDecoder.apw(10657));
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControlMain);
      this.Controls.Add(this.barMenu);
      this.DoubleBuffered = true;
      this.EnableGlass = false;
      this.Name = StringDecoder.apw(7716);
      this.TitleText = StringDecoder.apw(9983);
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
      this.Load += new System.EventHandler(this.FrmMain_Load);
      this.Shown += new System.EventHandler(this.FrmMain_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.barMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
      this.tabControlMain.ResumeLayout(false);
      this.tabPanelUrls.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
      this.tabPanelAnalysis.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barAnalysis)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
