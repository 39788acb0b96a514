using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WebsiteOptimizationWizard;
using NLog;
using NLog.Config;
using NLog.Targets;

internal class AppHost
{
    // Public Class
    //Random number
    public static Random RandomSource;
    public static bool IsStarted = false;
    public static AppState State = new AppState();
    //WOW configuration
    public static WOWConfiguration Configuration = new WOWConfiguration();
    public static Dictionary<int,string> PageNamesById = new Dictionary<int,string>();
    // NLog
    public static NLog.Logger AppLog = NLog.LogManager.GetLogger("Website Optimization Wizard");
    //Application data
    public static string DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.apw(6249);
    //Common application data
    public static string SharedDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + StringLookup.apw(6249);
    //Working directory
    // The program's folder with a trailing separator (hosts differ in whether BaseDirectory has one).
    public static string AppFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + StringLookup.apw(6220);

    //Load the configuration and the data of the application
    public static void Initialize()
    {
        // set random object
        // The seed is the current tick count reduced modulo int.MaxValue, so it always fits in an
        // Int32 and Convert never overflows.
        RandomSource = new Random(Convert.ToInt32(DateTime.Now.Ticks % int.MaxValue));

        // is there an existing config file
        if (File.Exists(DataFolder + @"\config.ini"))
        {
            //YES, deserialize and use it
            Configuration = WOWConfiguration.Deserialize(DataFolder + @"\config.ini");
        }
        else
        {
            //No, so we need a new one
            WOWConfiguration.Serialize(DataFolder + @"\config.ini", Configuration);
        }
        //Check if directories exist
        if (!Directory.Exists(DataFolder))
            MessageBoxEx.Show("Directory not found!");

        //check if start application for the first time
        if (Configuration.FirstStart == true)
        {
            //show language selection window
            frmLanguage firstLanguageSelection = new frmLanguage();
            // The dialog is modal, so the configuration is saved with FirstStart false only after
            // the language window closes.
            firstLanguageSelection.ShowDialog();
            //Set FirstStart value to false, because it is the first start no more
            Configuration.FirstStart = false;
            //Serialize the configuration file
            WOWConfiguration.Serialize(DataFolder + @"\config.ini", Configuration);
        }
        //Is the browser emulation set
        if (BrowserEmulation.IsEmulationEnabled()==false)
        {
            //NO, apply the default emulation
            BrowserEmulation.ApplyDefaultEmulation();
        }
        //Load language dictionary to memory
        LoadPageSettings();
        //Load tooltip dictionary to memory
        LoadPageNames();
    }

    // NLog
    public static void ConfigureLogging()
    {
        // Step 1. Create configuration object
        NLog.Config.LoggingConfiguration config = new NLog.Config.LoggingConfiguration();

        // Step 2. Create targets
        var logfile = new NLog.Targets.FileTarget() { FileName = DataFolder + @"\WOWlogfile.log",};
        
        // Step 3. Define rules
        // The rule matches the logger AppLog is requested under.
        var rule1 = new NLog.Config.LoggingRule(AppLog.Name, LogLevel.Debug, logfile);
        config.LoggingRules.Add(rule1);

        // Step 4. Set configuration
        NLog.LogManager.Configuration = config;

        // The target is configured either way. This flag only switches NLog output on or off
        // globally at startup.
        if (Configuration.EnableLogging == true)
            NLog.LogManager.EnableLogging();
        else
            NLog.LogManager.DisableLogging();
    }
    public static void WriteLog(LogLevel level, string message)
    {
        // The flag is checked again on every call, so changing EnableLogging after startup takes
        // effect here without reconfiguring NLog.
        if (Configuration.EnableLogging == true)
            AppLog.Log(level, message);
    }

    //Get Language from database and store it in the special variable
    public static void LoadPageSettings()
    {
        string language = AppFolder + "Language.lng";
        //Clear the language dictionary
        ReportBuilder.Templates.Clear();
        //Variable for holding the strings
        string result = "";
        //get special message from database
        try
        {
            string cs = @"Data Source=" + language;
            using (var con = new SQLiteConnection(cs))
            {
                con.Open();
                // Only rows with Index1 = 0 are loaded, so every key added to Templates is "0". A
                // second such row makes Add throw a duplicate key error, which the catch shows as
                // a message box.
                using (var cmd = new SQLiteCommand("SELECT Index1,Index2 FROM Language where Index1 = 0;", con))
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        result = rdr["Index2"].ToString();
                        // Every "$PATH$" in a template becomes AppFolder minus its last character,
                        // plus the suffix from StringLookup. The last character is dropped because
                        // AppFolder is built with a trailing separator.
                        result = result.Replace("$PATH$", AppFolder.Substring(0, AppFolder.Length - 1) + StringLookup.apw(7088));
                        ReportBuilder.Templates.Add(rdr["Index1"].ToString(), result);

                    }
                }
                con.Close();
            }

        }
        catch (Exception e)
        {
            // Errors are only shown, not rethrown, so startup goes on with whatever templates were
            // loaded before the failure.
            MessageBoxEx.Show(e.Message);
        }
    }

    //Get Language from database and store it in the special variable
    public static void LoadPageNames()
    {
        string language = AppFolder + "Language.lng";
        //Clear the language dictionary
        PageNamesById.Clear();
        //get special message from database
        try
        {
            string cs = @"Data Source=" + language;
            using (var con = new SQLiteConnection(cs))
            {
                con.Open();
                using (var cmd = new SQLiteCommand("SELECT * FROM Tooltips;", con))
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // Add throws on a repeated ID. Rows read before that stay in PageNamesById
                        // and the rest are skipped.
                        PageNamesById.Add(Convert.ToInt32(rdr["ID"]), rdr["Content"].ToString());
                    }
                }
                con.Close();
            }

        }
        catch (Exception e)
        {
            MessageBoxEx.Show(e.Message);
        }
    }

    // Return a list to a string for readability
    public static string JoinStrings(List<string> list, string separator)
    {
        string result = "";
        // Empty entries are skipped. Every kept entry is followed by the separator, so
        // ["a","","b"] with "," gives "a,b,".
        for (int index = 0; index <= list.Count() - 1; index++)
        {
            if (list[index] != "")
                result += list[index] + separator;
        }
        return result;
    }

    // Return a string to a list
    public static List<string> SplitStrings(string text, string separator)
    {
        List<string> result = new List<string>();

        // The separator is used as a regex pattern, so characters like "|" or "." in it act as
        // regex operators unless escaped.
        string[] pieces = Regex.Split(text, separator);

        for (int index = 0; index <= pieces.Count() - 1; index++)
        {
            // Empty pieces are dropped, which removes the trailing blank produced by the joiner's
            // final separator.
            if (pieces[index] != "")
                result.Add(pieces[index]);
        }
        return result;
    }

    // Return a list to a string for readability
    public static string JoinStringIntResults(List<StringIntResult> list, string separator)
    {
        string result = "";
        for (int index = 0; index <= list.Count() - 1; index++)
        {
            // Each entry is written as Element;Value followed by the separator, so ("x",3) with
            // "#" gives "x;3#".
            result += list[index].Element + ";" + list[index].Value.ToString() + separator;
        }
        return result;
    }
    
    // Return a string to a list
    public static List<StringIntResult> ParseStringIntResults(string text, string separator)
    {
        List<StringIntResult> result = new List<StringIntResult>();

        string[] pieces = Regex.Split(text, separator);

        for (int index = 0; index <= pieces.Count() - 1; index++)
        {
            if (pieces[index] != "")
            {
                // Each piece is split on ';' as the joiner wrote it and needs at least two parts
                // with an integer second part. Otherwise indexing or Convert throws, and that
                // exception is not caught here.
                string[] fields = pieces[index].Split(';');
                StringIntResult entry = new StringIntResult();
                entry.Element = fields[0];
                entry.Value = Convert.ToInt32(fields[1]);
                result.Add(entry);
            }
        }
        return result;
    }

    // Return a list to a string for readability
    public static string JoinUrlElements(List<URLElements> list, string separator)
    {
        string result = "";
        for (int index = 0; index <= list.Count() - 1; index++)
        {
            // Each entry is url::rel::text followed by the separator, as ParseUrlElements reads it.
            result += list[index].Url + "::" + list[index].Rel + "::" + list[index].Text + separator;
        }
        return result;
    }
    
    // Return a string to a list
    public static List<URLElements> ParseUrlElements(string text, string separator)
    {
        List<URLElements> result = new List<URLElements>();
        // Input is split on the separator and fields on "::". Entries without exactly three
        // fields are silently skipped.
        string[] pieces = Regex.Split(text, separator);

        try
        {
            for (int index = 0; index <= pieces.Count() - 1; index++)
            {
                if (pieces[index] != "")
                {
                    string[] fields = Regex.Split(pieces[index], "::");
                    URLElements link = new URLElements();
                    if (fields.Length == 3)
                    {
                        link.Url = fields[0];
                        link.Rel = fields[1];
                        link.Text = fields[2];
                        result.Add(link);
                    }
                }
            }
            return result;
        }
        catch (Exception)
        {
            // On any exception the partly built list is emptied, so callers get all entries or
            // none.
            result.Clear();
            return result;
        }
    }

    // Return a list to a string for readability
    public static string JoinImageData(List<ImageData> list, string separator)
    {
        string result = "";
        for (int index = 0; index <= list.Count() - 1; index++)
        {
            // Each image is written as source::alt::width::height followed by the separator, as
            // ParseImageData reads it.
            result += list[index].ImageSource + "::" + list[index].AltDescription + "::" + list[index].Width.ToString() + "::" + list[index].Height.ToString() + separator;
        }
        return result;
    }
    
    // Return a string to a list
    public static List<ImageData> ParseImageData(string text, string separator)
    {
        List<ImageData> result = new List<ImageData>();
        string[] pieces = Regex.Split(text, separator);

        try
        {
            for (int index = 0; index <= pieces.Count() - 1; index++)
            {
                if (pieces[index] != "")
                {
                    // Fewer than four "::" fields, or a non-numeric width or height, throws. The
                    // catch then empties the whole list.
                    string[] fields = Regex.Split(pieces[index], "::");
                    ImageData image = new ImageData();
                    image.ImageSource = fields[0];
                    image.AltDescription = fields[1];
                    image.Width = Convert.ToInt32(fields[2]);
                    image.Height = Convert.ToInt32(fields[3]);
                    result.Add(image);
                }
            }
            return result;
        }
        catch (Exception)
        {
            result.Clear();
            return result;
        }
    }

    //Show the online information page
    public static void ShowBrowser(int page)
    {
        // Opens a non-modal window. The page is chosen by the GUI language and by its number.
        frmBrowser browser = new frmBrowser("Website Optimization Wizard", "https://info.sitehelper.example/index.php?langid=" + Configuration.GUILanguage + "&rd=true&v=" + page.ToString() + "&a=1");
        browser.Show();
    }

    // Set the headers of the grid columns
    public static void SetGridHeaders(SuperGridControl grid)
    {
        // Assumes the grid has at least six columns; indexes 3 to 5 are renamed with looked-up
        // texts.
        grid.PrimaryGrid.Columns[3].HeaderText = StringLookup.apw(6205);

        grid.PrimaryGrid.Columns[4].HeaderText = StringLookup.apw(6199);
        grid.PrimaryGrid.Columns[5].HeaderText = StringLookup.apw(6147);
    }

    // Check if the current user has administrative rights.
    public static bool IsAdministrator()
    {
        WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
        WindowsPrincipal principal = new WindowsPrincipal(identity);
        // Under UAC this reflects the current token, so an unelevated admin usually reports false.
        return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
    }
}

namespace WebsiteOptimizationWizard
{
    // Public Classes
    public static class StringExt
    {
        public static string Truncate(this string value, int maxLength)
        {
            // Null and empty input are returned unchanged. A negative maxLength on a non-empty
            // string makes Substring throw.
            if (string.IsNullOrEmpty(value)) return value;
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        public static string[] GetWordArray(this string strToSplit)
        {
            List<string> words = new List<string>();
            // Use Regex class to construct a regex pattern
            // that matches any Unicode letter or number.
            // See http://msdn.microsoft.com/library/20bw873z.aspx


            // Get the collection returned by using the Matches method.
            foreach (Match m in Regex.Matches(strToSplit,
                                             // Pattern to match words that start with a letter.
                                             @"\b(?<word>\p{L}[\p{L}\p{Nd}'-]*)\b"))
                words.Add(m.ToString());

            return words.ToArray();
        }
    }
}
