/*
 * Keeps each project in its own SQLite database file under AppHost.DataFolder, copied from a
 * template by CreateProject and listed by the empty .data marker files that GetProjectNames reads.
 * Every method is static, opens a fresh connection for its one task and runs SQL text taken from
 * Properties.Resources. Each then fills a SuperGrid, sets AppHost.State fields, returns records or
 * report text, or inserts rows. Every method that touches a database, except CreateProject and
 * LoadProject, builds its path from AppHost.State.ProjectName, which LoadProject sets when it
 * reads a project row. Failures are shown in a message box and become a return of false, -1, null
 * or an empty string, or no result at all, rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar;
using System.Data.SQLite;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using System.Drawing;
using System.IO;
using WebsiteOptimizationWizard;
using Properties = WebsiteOptimizationWizard.Properties;

/// <summary>
/// Holds no state of its own; each call rebuilds the database path as
/// DataFolder\&lt;project&gt;\appName.db and disposes its connection before returning.
/// </summary>
class ProjectDatabase
{
    /// <summary>
    /// Creating the folder first means a first run, with no folder yet, returns an empty list
    /// instead of throwing.
    /// </summary>
    public static List<String> GetProjectNames()
    {
        List<String> names = new List<string>();
        // Project names come from the files in the "Text data" folder; CreateProject writes one
        // there for each project whose database it puts in its own folder under DataFolder.
        Directory.CreateDirectory(AppHost.DataFolder + @"\Text data\");
        string[] files = Directory.GetFiles(AppHost.DataFolder + @"\Text data\", "*.data");
        foreach (string filePath in files)
        {
            string file = Path.GetFileName(filePath);
            // Drops the last five characters, which are the ".data" extension, so "shop.data"
            // yields the project name "shop".
            names.Add(file.Substring(0,file.Length - 5));                 
        }

        return names;
    }
    /// <summary>
    /// Appends the suffix unless it is the empty string, then looks for an exact, case-sensitive
    /// match. For example, list {"shop.data"}, value "shop" and suffix ".data" give "shop.data", so
    /// the result is true. A null suffix also leaves the value unchanged, since concatenating null
    /// adds nothing.
    /// </summary>
    public static bool ContainsWithSuffix(List<String> list, String value,String suffix)
    {
        if (suffix != "")
        {
            value = value + suffix;
        }
        for (int i = 0; i <= list.Count - 1; i++)
        {
            if (list[i] == value)
            {
                return true;
            }
        }
        
        return false;
    }              
    /// <summary>
    /// Works in two stages with separate handlers. Creating the folder, copying the template and
    /// writing the marker file fall to the outer catch, which shows the localized error text. The
    /// insert of the project row falls to the inner catch. If the insert fails, the copied database
    /// and the marker file stay behind, so GetProjectNames still lists the name.
    /// </summary>
    public static bool CreateProject(string domain, string projectName)
    {
        try
        {
            string dbPath = AppHost.DataFolder + @"\" + projectName + @"\appName.db";
            // The template database is copied over any existing file, so creating a project under
            // an existing name replaces that project's data. The name's file in "Text data" lists it.
            Directory.CreateDirectory(AppHost.DataFolder + @"\" + projectName);
            File.Copy(AppHost.AppFolder + "template.db", dbPath, true);
            // The marker file is written empty, because only its name is read back. It is written
            // before the project row is inserted.
            File.WriteAllText(AppHost.DataFolder + @"\Text data\" + projectName + ".data", "");
            try
            {
                using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
                {
                    Con.Open();
                    using SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.InsertProject, Con);
                    cmd.Parameters.Add(new SQLiteParameter("@URL", domain));
                    cmd.Parameters.Add(new SQLiteParameter("@KEYW", ""));
                    cmd.Parameters.Add(new SQLiteParameter("@AT", Convert.ToDateTime(DateTime.Now)));
                    cmd.ExecuteNonQuery();
                    Con.Close();
                }
            }
            catch (System.Exception ex)
            {
                MessageBoxEx.Show(ex.Message);                    
                return false;
            }
            return true;
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(WebsiteOptimizationWizard.Properties.Resources.LocalizedText073 + Environment.NewLine + Environment.NewLine + ex.Message, Properties.Resources.LocalizedText089,  MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
    public static bool SaveProjectValue(string keyword, string url)
    {
        string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";
        try
        {
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.UpdateProject, Con);
                cmd.Parameters.Add(new SQLiteParameter("@KEYW", keyword));
                cmd.Parameters.Add(new SQLiteParameter("@URL", url));
                cmd.ExecuteNonQuery();
                Con.Close();
            }
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
            return false;
        }
        return true;
    }
    /// <summary>
    /// Returns true even when SelectProject yields no rows. In that case AppHost.State is left
    /// unchanged, including ProjectName, because ProjectName is only set inside the read loop. If
    /// several rows come back, the last one wins.
    /// </summary>
    public static bool LoadProject(string projectName)
    {
        string dbPath = AppHost.DataFolder + @"\" + projectName + @"\appName.db";
        try
        {
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.SelectProject, Con))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            AppHost.State.Domain = reader["DMN"].ToString();
                            AppHost.State.ProjectName = projectName;
                            AppHost.State.Description = reader["CD"].ToString();
                            // A null AT column makes Convert.ToDateTime throw, which returns false
                            // with Domain and ProjectName already overwritten.
                            AppHost.State.AddedAt= Convert.ToDateTime(reader["AT"]);
                        }
                    }
                }
                Con.Close();
                return true;
            }
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
            return false;
        }
    }
    /// <summary>
    /// The grid is cleared before the query runs, so after an error it is left empty or holding
    /// only the rows added before the failure.
    /// </summary>
    public static int RefreshResultsGrid(DevComponents.DotNetBar.SuperGrid.GridContainer grid)
    {            
        string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";

        string keyword = "";
        string categoryName = "";
        bool hasKeyword = true;
        bool hasCategory = true;
        int count = 0;
        try
        {
            grid.Rows.Clear();
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.SelectOwnUrls, Con))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Both flags are reset for every row; otherwise one row missing a
                            // keyword would mark all the rows after it.
                            hasKeyword = true;
                            hasCategory = true;
                            keyword = reader["C"].ToString();
                            // A URL stored with an empty keyword (column C) shows the
                            // LocalizedText244 text in its place and is flagged for red display
                            // below.
                            if (keyword == "")
                            {
                                keyword = Properties.Resources.LocalizedText244;
                                hasKeyword = false;
                            }
                            // STAT -1 stands for a URL with no category. Any other value is used
                            // as a key into AppHost.PageNamesById to get the display name.
                            if (Convert.ToInt32(reader["STAT"]) == -1) {
                                categoryName = Properties.Resources.LocalizedText241;
                                hasCategory = false;
                            }
                            else
                            {
                                categoryName = AppHost.PageNamesById[Convert.ToInt32(reader["STAT"])];
                            }                                
                            // The values fill the cells in order: U, URL, keyword, category name,
                            // PL as a double, DOWN and STAT. This order has to match the grid's
                            // columns, and the styling below addresses cells 1 to 3 by index.
                            GridRow row = new GridRow(Convert.ToInt32(reader["U"]), reader["URL"].ToString(), keyword, categoryName, Convert.ToDouble(reader["PL"]), reader["DOWN"].ToString(), Convert.ToInt32(reader["STAT"]));
                            row.Cells[1].CellStyles.Default.SymbolDef.Symbol = "<font face='wst_pageloadtime' size='11' color='#077BDB'>A</font>";
                            if (hasKeyword == false)
                            {
                                row.Cells[2].CellStyles.Default.TextColor = Color.Red;
                                // Tag -1 is set when either the keyword or the category is
                                // missing, so a row that lacks both still carries just the one
                                // marker.
                                row.Tag= -1;
                            }
                            if (hasCategory == false)
                            {
                                row.Cells[3].CellStyles.Default.TextColor = Color.Red;
                                row.Tag = -1;
                            }
                            grid.Rows.Add(row);
                            count++;
                        }
                    }
                }
                Con.Close();
            }
            // The number of rows read, 0 for a project without URLs. -1 means an error.
            return count;
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
            return -1;
        }

    }
    public static void PopulatePageGrid(DevComponents.DotNetBar.SuperGrid.GridContainer grid, int referenceId)
    {
        string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";
        
        int i = 0;
        try
        {
            grid.Rows.Clear();
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.SelectCompetitorUrls, Con))
                {
                    cmd.Parameters.Add(new SQLiteParameter("@REF", referenceId));                    

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {                                
                              // Thirteen values: U, URL and C, then eight empty cells, then PL
                              // formatted with G and finally DOWN. Unlike RefreshResultsGrid, the
                              // load time goes in as text.
                              GridRow row = new GridRow(Convert.ToInt32(reader["U"]), reader["URL"].ToString(), reader["C"].ToString(), "", "", "", "", "", "", "", "", string.Format("{0:G}", reader["PL"]), reader["DOWN"].ToString());
                              // Same symbol as the own-URL grid but in grey, so these rows read
                              // differently from the project's own URLs.
                              row.Cells[1].CellStyles.Default.SymbolDef.Symbol = "<font face='wst_pageloadtime' size='11' color='#929292'>A</font>";
                              grid.Rows.Add(row);
                              i++;                                
                        }
                    }
                }
                Con.Close();
            }
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
            
        }

    }
    /// <summary>
    /// Returns null on any error but an empty list when no checked rows exist, so callers have to
    /// tell the two apart.
    /// </summary>
    public static List<AnalyzeProjectURLData> LoadAnalyzedUrls()
            {
        List<AnalyzeProjectURLData> data = new List<AnalyzeProjectURLData>();
        string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";
        try
        {
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.SelectCheckedOwnUrls, Con))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            AnalyzeProjectURLData record = new AnalyzeProjectURLData();
                            record.URLID = Convert.ToInt32(reader["ID"]);
                            record.URL = reader["URL"].ToString();
                            record.Keyword = reader["KEYW"].ToString();
                            record.MetaTitle = reader["MT"].ToString();
                            record.MetaDescription = reader["MD"].ToString();
                            // HF is split on the separator the check joined the H1 list with.
                            record.H1 = AppHost.SplitStrings(reader["HF"].ToString(), Properties.Settings.Default.ElementDelimeter);
                            record.Text = reader["CONT"].ToString();
                            record.Canonical = reader["LC"].ToString();
                            // Shingles starts as an empty array, so it is never null when callers
                            // read it.
                            record.Shingles = new string[] { };
                            record.PageLoadTime = Convert.ToDouble(reader["PL"]);
                            data.Add(record);
                        }
                    }
                }
                Con.Close();
                return data;
            }
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
            return null;
        }
    }
    /// <summary>
    /// Runs in two phases. The first collects the project's stored addresses; if that read fails,
    /// the error is shown and the import goes on with an empty list, so nothing counts as existing.
    /// The second inserts the URLs. The existing list is not updated during the loop, so a URL
    /// repeated within urls is inserted each time it appears.
    /// </summary>
    public static bool ImportUrls(List<string> urls, int categoryId, bool allowExisting)
    {
        List<String> existing = new List<string>();
        string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";            
        try
        {
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using (var cmd = new SQLiteCommand(Properties.Resources.SelectOwnUrlAddresses, Con))
                {                        
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            existing.Add(reader["URL"].ToString());
                        }
                    }
                }
                Con.Close();
            }
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
        }

        string keyword = "";
        bool insert = true;

        try
        {
            try
            {
                using (SQLiteConnection Con = new SQLiteConnection("Data Source=" + dbPath))
                {
                    Con.Open();
                    using SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.InsertUrl, Con);
                    for (int i = 0; i <= urls.Count - 1; i++)
                    {
                        insert = true;
                        var parts = urls[i].Split('|');
                        // The three branches give one rule: an address already stored is skipped
                        // only when allowExisting is false, and every other address is inserted.
                        if (existing.Contains(parts[0]) & allowExisting == true)
                        {
                            insert = true;
                        }
                        else if (existing.Contains(parts[0]) & allowExisting == false)
                        {
                            insert = false;
                        }
                        else if (existing.Contains(parts[0]) != true)
                        {
                            insert = true;
                        }

                        // Only exactly two parts yield a keyword. "a|b|c" stores address "a" with
                        // an empty keyword, and an entry with no bar also gets an empty keyword.
                        if (parts.Count() == 2)
                        {
                            keyword = parts[1];
                        }
                        else
                        {
                            keyword = "";
                        }
                        
                        // One command object is reused for every URL, so its parameters are
                        // cleared and added again for each row; without the clear, parameters
                        // would pile up from earlier rows.
                        if (insert)
                        {
                            // Own URLs have no source row (@UR -1).
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SQLiteParameter("@URL", parts[0]));
                            // The chosen categoryId goes into @REP for every imported URL. PL and
                            // DOWN start at 0 until a check fills them.
                            cmd.Parameters.Add(new SQLiteParameter("@REP", categoryId));
                            cmd.Parameters.Add(new SQLiteParameter("@C", keyword));
                            cmd.Parameters.Add(new SQLiteParameter("@PL", Convert.ToInt32(0)));
                            cmd.Parameters.Add(new SQLiteParameter("@QUA", Convert.ToInt32(-1)));
                            cmd.Parameters.Add(new SQLiteParameter("@UR", Convert.ToInt32(-1)));
                            cmd.Parameters.Add(new SQLiteParameter("@DOWN", Convert.ToInt32(0)));
                            cmd.Parameters.Add(new SQLiteParameter("@AT", Convert.ToDateTime(DateTime.Now)));
                            cmd.ExecuteNonQuery();
                        }                                                                      
                    }
                    Con.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Rows written before the failure stay in the database.
                MessageBoxEx.Show(ex.Message);
                return false;
            }

            return true;
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(WebsiteOptimizationWizard.Properties.Resources.LocalizedText073 + Environment.NewLine + Environment.NewLine + ex.Message, Properties.Resources.LocalizedText089, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
    /// <summary>
    /// Unlike ImportUrls, there is no allowExisting switch: an address already stored is always
    /// skipped. Existing addresses are read only for this referenceId, so the same URL stored under
    /// another reference is still inserted. If that read fails, nothing is filtered.
    /// </summary>
    public static bool ImportUrlsWithSource(List<string> urls, int referenceId, string keyword)
    {
        List<String> existing = new List<string>();
        string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";            
        try
        {
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using (var cmd = new SQLiteCommand(Properties.Resources.SelectCompetitorUrlAddresses, Con))
                {
                    cmd.Parameters.Add(new SQLiteParameter("@REF", referenceId));
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            existing.Add(reader["URL"].ToString());
                        }
                    }
                }
                Con.Close();
            }
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
        }

        bool insert = true;
                    
        try
        {
            try
            {
                using (SQLiteConnection Con = new SQLiteConnection("Data Source=" + dbPath))
                {
                    Con.Open();
                    using SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.InsertUrl, Con);
                    for (int i = 0; i <= urls.Count - 1; i++)
                    {
                        insert = true;
                        // Only parts[0] is used. Any text after a bar is ignored, and every row
                        // gets the keyword parameter instead.
                        var parts = urls[i].Split('|');

                        if (existing.Contains(parts[0]))
                        {
                            insert = false;
                        }

                        if (insert)
                        {
                            // As in ImportUrls, the part before the first bar is stored as the
                            // address, the same part that is compared with the stored addresses
                            // for this referenceId.
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SQLiteParameter("@URL", parts[0]));
                            // Rows imported here always carry -1 as @REP and link to the source
                            // through @UR instead; @QUA -1 marks them unchecked.
                            cmd.Parameters.Add(new SQLiteParameter("@REP", Convert.ToInt32(-1)));
                            cmd.Parameters.Add(new SQLiteParameter("@C", keyword));
                            cmd.Parameters.Add(new SQLiteParameter("@UR", referenceId));
                            cmd.Parameters.Add(new SQLiteParameter("@PL", Convert.ToInt32(0)));
                            cmd.Parameters.Add(new SQLiteParameter("@QUA", Convert.ToInt32(-1)));
                            cmd.Parameters.Add(new SQLiteParameter("@DOWN", Convert.ToInt32(0)));
                            cmd.Parameters.Add(new SQLiteParameter("@AT", Convert.ToDateTime(DateTime.Now)));
                            cmd.ExecuteNonQuery();
                        }
                    }
                    Con.Close();
                }
            }
            catch (System.Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return false;
            }

            return true;
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(WebsiteOptimizationWizard.Properties.Resources.LocalizedText073 + Environment.NewLine + Environment.NewLine + ex.Message, Properties.Resources.LocalizedText089, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }        
    /// <summary>
    /// Returns an empty string both when no rows match referenceId and after an error, so an empty
    /// report does not by itself mean failure.
    /// </summary>
    public static string BuildReportText(int referenceId)
    {
        string report = "";
        string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";
        try
        {
            using (SQLiteConnection Con = new SQLiteConnection(@"Data Source=" + dbPath))
            {
                Con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.SelectCompetitorLoadTimes, Con))
                {
                    cmd.Parameters.Add(new SQLiteParameter("@REF", referenceId));
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                             // For example, PL 1.23456 is rendered by F4 as "1.2346", using the
                             // current culture's decimal separator.
                             double loadTime = Convert.ToDouble(reader["PL"]);
                             string url = string.Format("{0:G}", reader["URL"]);                                 
                             // The load time in seconds with four decimals.
                             var loadTimeText = string.Format("<html><Font=\"Arial\"><left>{0:F4}", loadTime);
                             // Each line is ReportLineStart, URL, ReportLineSeparator, the
                             // HTML-wrapped load time, ReportLineEnd and a newline, appended in
                             // the order the query returns rows.
                             report = report + Properties.Resources.ReportLineStart + url + Properties.Resources.ReportLineSeparator + loadTimeText + Properties.Resources.ReportLineEnd + Environment.NewLine;

                        }
                    }
                }
                Con.Close();
            }
            return report;
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(ex.Message);
            return "";
        }
    }
    /// <summary>
    /// Works on the database of AppHost.State.ProjectName and returns nothing. Errors from either
    /// script are only shown, so a caller cannot tell whether the tables exist.
    /// </summary>
    public static void CreateSchema()
    {
        try
        {
            string dbPath = AppHost.DataFolder + @"\" + AppHost.State.ProjectName + @"\appName.db";

            try
            {
                using (SQLiteConnection Con = new SQLiteConnection("Data Source=" + dbPath))
                {
                    Con.Open();
                    // Runs CreateProjectAndUrlTables first and then CreateResultsTable on the same connection. Both are resource scripts,
                    // and the order is kept as written.
                    using SQLiteCommand cmd = new SQLiteCommand(Properties.Resources.CreateProjectAndUrlTables, Con);
                    cmd.ExecuteNonQuery();

                    // Reached only if the first script succeeded; an exception in it jumps to the
                    // catch and skips this one.
                    using (SQLiteCommand command = Con.CreateCommand())
                    {
                        command.CommandText = Properties.Resources.CreateResultsTable;
                        command.ExecuteNonQuery();
                    }

                    Con.Close();
                }
            }
            catch (System.Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }
        catch (System.Exception ex)
        {
            MessageBoxEx.Show(WebsiteOptimizationWizard.Properties.Resources.LocalizedText073 + Environment.NewLine + Environment.NewLine + ex.Message, Properties.Resources.LocalizedText089, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
