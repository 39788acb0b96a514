/*
 * Tests for project lifecycle jobs on frmMain: creating, opening, editing properties, closing,
 * deleting and quitting. The Ui helper reaches private fields and handlers by reflection, answers
 * message boxes automatically while recording their buttons, and reads each project's SQLite file
 * directly. Ui.Opened sets up most tests. It resets AppState, creates a project through File >
 * New, answers Yes to opening it and then picks it in the open dialog. Project folders and list
 * entries use the lower-cased name, while the typed text is kept as the domain. Asked and
 * MessageBoxEx.AutoAnswer are static and are replaced by each Answer call.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WebsiteOptimizationWizard;
using Xunit;

/// <summary>frmMain's parts and dialogs reached as a user would: fields, handlers, message box answers.</summary>
internal static class Ui
{
    /// <summary>
    /// Public members are included too, so the same helpers reach both public and private fields
    /// and handlers.
    /// </summary>
    public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public static T F<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);
    /// <summary>
    /// A handler is called with a null sender and, unless given, EventArgs.Empty.
    /// </summary>
    public static void Do(object o, string handler, EventArgs e = null) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, e ?? EventArgs.Empty });
    public static GridPanel Grid(frmMain main) => F<SuperGridControl>(main, "gridUrls").PrimaryGrid;
    public static bool On(frmMain main, string item) => F<BaseItem>(main, item).Enabled;

    /// <summary>Yes/No boxes get the answer, others OK; Asked keeps the buttons of each box shown.</summary>
    public static List<MessageBoxButtons> Asked;
    /// <summary>
    /// The list is returned and also stored in Asked, so a caller that did not keep it, such as a
    /// test after Ui.Opened, can still read it.
    /// </summary>
    public static List<MessageBoxButtons> Answer(DialogResult yesNo)
    {
        // The lambda captures this local list, so a later Answer call starts a new list and leaves
        // this one unchanged.
        var asked = Asked = new List<MessageBoxButtons>();
        MessageBoxEx.AutoAnswer = (t, c, b) => { asked.Add(b); return b == MessageBoxButtons.YesNo ? yesNo : DialogResult.OK; };
        return asked;
    }

    /// <summary>
    /// The database sits in a folder named after the project under the data folder. For example,
    /// typing "Shop.modb" gives the folder "shop", whose project row holds "Shop.modb" in DMN.
    /// </summary>
    public static object Scalar(string project, string sql)
    {
        using (var con = new SQLiteConnection("Data Source=" + Path.Combine(TestHost.DataFolder, project, "appName.db")))
        {
            con.Open();
            return new SQLiteCommand(sql, con).ExecuteScalar();
        }
    }

    /// <summary>Picks a row of a dialog's project list by its name.</summary>
    public static void Pick(Form f, string grid, string name)
    {
        // The name is matched against the first cell, and First throws if no row has it.
        GridRow row = F<SuperGridControl>(f, grid).PrimaryGrid.Rows.Cast<GridRow>().First(r => (string)r.Cells[0].Value == name);
        // The dialog's row-click handler is called directly with event args for that row, as a
        // click on it would do.
        Do(f, "ProjectGrid_RowClick", new GridRowClickEventArgs(row));
    }

    public static void OpenFromList(frmMain main, string name)
    {
        using (TestHost.WhenShown<frmProjectOpen>(f => { Pick(f, "supergridOpen", name); F<Button>(f, "btnSelect").PerformClick(); }))
            Do(main, "ItemFileOpen_Click");
    }

    /// <summary>A fresh main window on a project created through File > New (typed as name) and opened.</summary>
    public static frmMain Opened(string name)
    {
        // A fresh AppState makes sure no earlier project counts as open.
        AppHost.State = new AppState();
        frmMain main = TestHost.MainForm();
        // Yes answers both the "open it now?" question and the later prompt for a project without
        // URLs.
        Answer(DialogResult.Yes);
        // The open dialog lists lower-cased names, so the typed name is lowered before it is
        // picked.
        using (TestHost.WhenShown<frmProjektNew>(f => { F<TextBox>(f, "textboxName").Text = name; F<Button>(f, "buttnOk").PerformClick(); }))
        using (TestHost.WhenShown<frmProjectOpen>(f => { Pick(f, "supergridOpen", name.ToLower()); F<Button>(f, "btnSelect").PerformClick(); }))
            Do(main, "ItemFileNew_Click");
        return main;
    }
}

public class ProjectJobs
{
    /// <summary>
    /// A newly built open dialog is used only to read the project list it fills, which reflects the
    /// projects stored when it is called.
    /// </summary>
    static List<string> Listed() => Ui.F<List<string>>(new frmProjectOpen(), "projectList");

    [Fact]
    public void CreateStoresTheProjectRowListsItAndWarnsOfAnExistingName()
    {
        frmMain main = TestHost.MainForm();
        // No declines opening the new project, so only one Yes/No box is expected.
        var asked = Ui.Answer(DialogResult.No);
        bool emptyOk = true, warned = false;
        using (TestHost.WhenShown<frmProjektNew>(f =>
        {
            var name = Ui.F<TextBox>(f, "textboxName");
            // Typing and then clearing the name shows that the OK button is disabled for an empty
            // name.
            name.Text = "ab";
            name.Text = "";
            emptyOk = Ui.F<Button>(f, "buttnOk").Enabled;
            name.Text = "Shop.modb";
            Ui.F<Button>(f, "buttnOk").PerformClick();
        }))
            Ui.Do(main, "ItemFileNew_Click");

        Assert.False(emptyOk);
        Assert.Equal("Shop.modb", Ui.Scalar("shop", "SELECT DMN FROM project"));
        Assert.Contains("shop", Listed());
        Assert.Equal(new[] { MessageBoxButtons.YesNo }, asked.ToArray()); // open it now? No

        // The same name again is marked as existing (the overwrite question's text is a hidden resource).
        using (TestHost.WhenShown<frmProjektNew>(f =>
        {
            Ui.F<TextBox>(f, "textboxName").Text = "shop";
            // The warning appears as the text is typed, because "shop" already exists, before any
            // button is clicked.
            warned = Ui.F<LabelX>(f, "labelWarning").Visible;
            Ui.F<Button>(f, "buttnCancel").PerformClick();
        }))
            Ui.Do(main, "ItemFileNew_Click");
        Assert.True(warned);
    }

    [Fact]
    public void OpenFillsStateTitleStatusAndGridAndEnablesTheButtons()
    {
        frmMain main = Ui.Opened("Open1");
        // Open it now? Yes; then the prompt for a project without URLs.
        Assert.Equal(new[] { MessageBoxButtons.YesNo, MessageBoxButtons.YesNo }, Ui.Asked.ToArray());
        Assert.Empty(Ui.Grid(main).Rows);
        // The URLs go straight into the open project's database in "url|title" form. The grid
        // shows them only after the project is opened again.
        ProjectDatabase.ImportUrls(new List<string> { "http://www.open.example/|Home", "http://www.open.example/a|A" }, 1, false);
        // Yes answers the question about leaving the project that is open.
        var asked = Ui.Answer(DialogResult.Yes);
        Ui.OpenFromList(main, "open1");

        Assert.Equal("open1", AppHost.State.ProjectName);
        // ProjectName is the lower-cased folder name, while Domain keeps the text as typed.
        Assert.Equal("Open1", AppHost.State.Domain); // the typed text
        Assert.Equal("open1", main.Text);
        Assert.Contains("open1", Ui.F<LabelItem>(main, "labelStatus").Text);
        // The URL is in the second cell of each grid row.
        Assert.Equal(new[] { "http://www.open.example/", "http://www.open.example/a" }, Ui.Grid(main).Rows.Cast<GridRow>().Select(r => r.Cells[1].Value));
        Assert.All(new[] { "buttonAddUrl", "buttonImportUrls", "buttonProjectProperties", "buttonRefresh", "itemFileClose" }, b => Assert.True(Ui.On(main, b)));
        Assert.Equal(new[] { MessageBoxButtons.YesNo }, asked.ToArray()); // only: leave the open project?
    }

    [Fact]
    public void PropertiesAreSavedAndComeBackOnTheNextOpen()
    {
        frmMain main = Ui.Opened("Props");
        using (TestHost.WhenShown<frmProjectProperties>(f =>
        {
            Ui.F<TextBox>(f, "boxTitle").Text = "www.props.example";
            Ui.F<TextBox>(f, "boxKeywords").Text = "seo, speed";
            // btnSelect saves the properties. The state is then reset and the project reopened, so
            // the values below must come from storage.
            Ui.F<Button>(f, "btnSelect").PerformClick();
        }))
            Ui.Do(main, "ButtonProjectProperties_Click");
        AppHost.State = new AppState();
        Ui.OpenFromList(main, "props");

        string domain = null, keywords = null;
        using (TestHost.WhenShown<frmProjectProperties>(f =>
        {
            domain = Ui.F<TextBox>(f, "boxTitle").Text;
            keywords = Ui.F<TextBox>(f, "boxKeywords").Text;
            // The values are read before btnPrevious closes the dialog, and nothing in the fields
            // was changed.
            Ui.F<Button>(f, "btnPrevious").PerformClick();
        }))
            Ui.Do(main, "ButtonProjectProperties_Click");
        Assert.Equal("www.props.example", domain);
        Assert.Equal("seo, speed", keywords);
    }

    [Fact]
    public void CloseClearsStateAndGridAndDisablesTheButtons()
    {
        frmMain main = Ui.Opened("Close1");
        ProjectDatabase.ImportUrls(new List<string> { "http://www.example.com/|Home" }, 1, false);
        // Refreshing puts the imported URL in the grid, so the close step has a row to clear.
        Ui.Do(main, "ButtonRefresh_Click");
        Ui.Answer(DialogResult.Yes);
        Ui.Do(main, "ItemFileClose_Click");

        // Closing leaves empty strings rather than null in the state.
        Assert.Equal("", AppHost.State.ProjectName);
        Assert.Equal("", AppHost.State.Description);
        Assert.Empty(Ui.Grid(main).Rows);
        // The edit, delete, check and analysis buttons also end up disabled, in addition to the
        // ones that opening enabled.
        Assert.All(new[] { "buttonAddUrl", "buttonImportUrls", "buttonEditUrl", "buttonDeleteUrl", "buttonProjectProperties",
            "buttonCheck", "buttonAnalysis", "buttonRefresh", "itemFileClose" }, b => Assert.False(Ui.On(main, b)));
    }

    [Fact]
    public void DeleteRefusesTheOpenProject()
    {
        frmMain main = Ui.Opened("Kept");
        var asked = Ui.Answer(DialogResult.Yes);
        // The dialog is closed by the test after its select step, because the refusal does not
        // close it.
        using (TestHost.WhenShown<frmProjectDelete>(f => { Ui.Pick(f, "supergridDelete", "kept"); Ui.F<Button>(f, "btnSelect").PerformClick(); f.Close(); }))
            Ui.Do(main, "ItemFileDelete_Click");
        // Refused with a message; for another project the confirmation's text is a hidden resource (null format).
        Assert.Equal(new[] { MessageBoxButtons.OK }, asked.ToArray());
        Assert.True(File.Exists(Path.Combine(TestHost.DataFolder, "kept", "appName.db")));
        Assert.Contains("kept", Listed());
    }

    [Fact]
    public void QuitRunsTheSchemaScriptOnceAndClosesTheWindow()
    {
        frmMain main = Ui.Opened("Quit1");
        main.Show();
        // OpenCount is a static counter, so the difference counts only the connections opened
        // while quitting: exactly one.
        long opened = SQLiteConnection.OpenCount;
        Ui.Do(main, "ItemFileQuit_Click");
        Assert.Equal(1, SQLiteConnection.OpenCount - opened);
        // Either outcome counts as closed, because the handler may dispose the window or only hide
        // it.
        Assert.True(main.IsDisposed || !main.Visible);
    }
}
