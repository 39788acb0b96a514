/*
 * Tests the main window's URL list: adding URLs through frmURLAdd, importing a text file through
 * frmURLImport, refreshing the list and clicking a row, and editing an invalid row in frmURLEdit.
 * Each dialog is filled in as a user would through TestHost.WhenShown. Categories are chosen in
 * the nested frmSelectCategory, which Category answers once the button that opens it is clicked.
 * The grid is then read back and checked: cell 1 holds the URL, 2 the name, 3 the category and 4
 * the score.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WebsiteOptimizationWizard;
using Xunit;

public class UrlJobs
{
    static string[] Urls(frmMain main) => Ui.Grid(main).Rows.Cast<GridRow>().Select(r => (string)r.Cells[1].Value).ToArray();

    /// <summary>Chooses the category (Language.lng's Tooltips) with this id in frmSelectCategory.</summary>
    static void Category(int id)
    {
        // The handler removes itself after the first frmSelectCategory it finds, so its result
        // needs no disposal. It must be registered before the button that opens the dialog is
        // clicked.
        TestHost.WhenShown<frmSelectCategory>(f =>
        {
            // The list shows the categories in the order of PageNamesById's keys, so the id's
            // position among the keys is its row.
            Ui.F<ListBox>(f, "listCategories").SelectedIndex = AppHost.PageNamesById.Keys.ToList().IndexOf(id);
            Ui.F<Button>(f, "btnOk").PerformClick();
        });
    }

    [Fact]
    public void AddStoresTheUrlsWithTheirCategoryAndRefusesStoredOnesUnlessAllowed()
    {
        frmMain main = Ui.Opened("Add1");
        bool emptyOk = true;
        void Add(string text, bool allow)
        {
            using (TestHost.WhenShown<frmURLAdd>(f =>
            {
                Category(3);
                Ui.F<Button>(f, "URLChooseCat").PerformClick();
                // Read before any text is entered, so it records whether OK is enabled for an
                // empty entry.
                emptyOk = Ui.F<Button>(f, "buttonX1").Enabled;
                Ui.F<TextBox>(f, "textBoxX2").Text = text;
                Ui.F<CheckBox>(f, "checkBoxX2").Checked = allow;
                Ui.F<Button>(f, "buttonX1").PerformClick();
            }))
                Ui.Do(main, "ButtonAddUrl_Click");
        }

        // The blank line between the two entries adds no row.
        Add("http://www.add.example/|Home\r\n\r\nhttp://www.add.example/b|B", false);
        Assert.False(emptyOk);
        Assert.Equal(new[] { "http://www.add.example/", "http://www.add.example/b" }, Urls(main));
        GridRow row = (GridRow)Ui.Grid(main).Rows[1];
        // The second row has the name "B", the name of category 3 and the score -1.0 that
        // unchecked URLs show.
        Assert.Equal(new object[] { "B", AppHost.PageNamesById[3], -1.0 }, new[] { row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value });
        Assert.False(Ui.On(main, "buttonAnalysis")); // new URLs are not checked yet
        Assert.True(Ui.On(main, "buttonCheck"));

        // A URL that is already stored is refused, and added as a third row only when the
        // duplicate box is ticked.
        Add("http://www.add.example/b|B", false);
        Assert.Equal(2, Urls(main).Length);
        Add("http://www.add.example/b|B", true);
        Assert.Equal(3, Urls(main).Length);
    }

    [Fact]
    public void ImportStoresTheUrlsOfATextFile()
    {
        frmMain main = Ui.Opened("Import1");
        string file = Path.Combine(TestHost.DataFolder, "urls.txt");
        // The second line has no name after a pipe and has spaces around it. It appears trimmed in
        // the grid, and the blank line is skipped.
        File.WriteAllText(file, "http://www.import.example/|Home\n\n http://www.import.example/c \n");
        bool okBefore = true;
        using (TestHost.WhenShown<frmURLImport>(f =>
        {
            Ui.F<TextBox>(f, "textFile").Text = file; // as the browse button leaves it
            // The file is already set but no category is chosen yet, so OK is still disabled.
            okBefore = Ui.F<Button>(f, "btnOk").Enabled;
            Category(2);
            Ui.F<Button>(f, "btnCategory").PerformClick();
            Ui.F<Button>(f, "btnOk").PerformClick();
        }))
            Ui.Do(main, "ButtonImportUrls_Click");

        Assert.False(okBefore);
        Assert.Equal(new[] { "http://www.import.example/", "http://www.import.example/c" }, Urls(main));
        Assert.Equal(AppHost.PageNamesById[2], ((GridRow)Ui.Grid(main).Rows[1]).Cells[3].Value);
    }

    [Fact]
    public void RefreshShowsStoredUrlsAndARowClickOffersEditAndDelete()
    {
        frmMain main = Ui.Opened("Refresh1");
        // Stored directly in the project, so only Refresh brings the row into the grid.
        ProjectDatabase.ImportUrls(new List<string> { "http://www.refresh.example/|Home" }, 1, false);
        Ui.Do(main, "ButtonRefresh_Click");
        Assert.Equal(new[] { "http://www.refresh.example/" }, Urls(main));

        var view = (DataGridView)Ui.F<SuperGridControl>(main, "gridUrls").Controls[0];
        view.ClearSelection();
        // OnCellClick is protected, so it is called by reflection for column 1 of row 0. That
        // enables both row buttons.
        typeof(DataGridView).GetMethod("OnCellClick", Ui.Any).Invoke(view, new object[] { new DataGridViewCellEventArgs(1, 0) });
        Assert.True(Ui.On(main, "buttonEditUrl") && Ui.On(main, "buttonDeleteUrl"));
    }

    [Fact]
    public void EditKeepsOkDisabledForANonHttpAddressOrNoCategory()
    {
        frmMain main = Ui.Opened("Edit1");
        // A stored URL without category: a red, invalid row that a double click offers to edit. Its
        // placeholder text is a hidden resource (null), given here as the grid would show it.
        ProjectDatabase.ImportUrls(new List<string> { "www.edit.example|Edit" }, -1, false);
        Ui.Do(main, "ButtonRefresh_Click");
        GridRow row = (GridRow)Ui.Grid(main).Rows[0];
        row.Cells[3].Value = "";
        var ok = new List<bool>();
        using (TestHost.WhenShown<frmURLEdit>(f =>
        {
            var okButton = Ui.F<Button>(f, "buttonX1");
            ok.Add(okButton.Enabled);
            Ui.F<TextBox>(f, "textBoxX1").Text = "http://www.edit.example/";
            ok.Add(okButton.Enabled);
            Category(4);
            Ui.F<Button>(f, "URLChooseCat").PerformClick();
            ok.Add(okButton.Enabled);
            Ui.F<TextBox>(f, "textBoxX1").Text = "ftp://www.edit.example/";
            ok.Add(okButton.Enabled);
            Ui.F<Button>(f, "buttonX2").PerformClick();
        }))
            Ui.Do(main, "GridUrls_RowDoubleClick", new GridRowDoubleClickEventArgs(row));

        // OK is enabled only with an http address and a category. It is disabled at the start,
        // still disabled after a valid address alone, enabled once the category is chosen, and
        // disabled again for the ftp address.
        Assert.Equal(new[] { false, false, true, false }, ok.ToArray());
    }
}
