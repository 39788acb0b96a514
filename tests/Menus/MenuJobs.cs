/*
 * Tests that drive frmMain's menus by calling their private click handlers through reflection.
 * TestHost answers each dialog as it appears: a WhenShown callback fills in fields and clicks a
 * button while the handler is running. Each test then checks the effect on configuration, files,
 * open forms or tabs. Static settings that the tests change (AppHost.Configuration,
 * SharedDataFolder, the RegisterToken fields, MessageBoxEx.AutoAnswer) are set back afterwards,
 * mostly in finally blocks, so later tests start from the same state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WebsiteOptimizationWizard;
using WebsiteOptimizationWizard.Security;
using Xunit;

// The jobs of frmMain's menus (File → Options, Window, Help), each from its menu handler.
public class MenuJobs
{
    /// <summary>
    /// Only non-public instance members are found with these flags, which matches private handlers
    /// and fields of the form.
    /// </summary>
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// Handlers are called with a null sender and EventArgs.Empty, as a click would pass them, so a
    /// handler that reads its sender would fail here.
    /// </summary>
    static void Menu(frmMain main, string handler) => typeof(frmMain).GetMethod(handler, Any).Invoke(main, new object[] { null, EventArgs.Empty });

    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

    [Fact]
    public void OptionsAreSavedAndReadAtTheNextStart()
    {
        using (frmMain main = TestHost.MainForm())
        {
            // The original config text is kept so that the finally block can restore both the file
            // and the in-memory configuration.
            string config = Path.Combine(TestHost.DataFolder, "config.ini"), before = File.ReadAllText(config);
            try
            {
                // The callback runs once frmOptions is shown by the menu call inside the using.
                // Clicking btnOk is what writes the values to config.ini.
                using (TestHost.WhenShown<frmOptions>(f =>
                {
                    ((IntegerInput)TestHost.Find(f, "iiScanningMaxConnections")).Value = 4;
                    ((CheckBoxX)TestHost.Find(f, "chkWebRequestsInExternalBrowser")).Checked = true;
                    ((CheckBoxX)TestHost.Find(f, "chkLogActivities")).Checked = true;
                    ((TextBoxX)TestHost.Find(f, "tbGoogleApiSecret")).Text = "key-1";
                    ((TextBoxX)TestHost.Find(f, "tbGoogleApiCustEngineId")).Text = "engine-1";
                    ((IntegerInput)TestHost.Find(f, "iiScanningMaxLevelDuplicate")).Value = 40;
                    ((IntegerInput)TestHost.Find(f, "iiScanningMaxLevelCriticalDuplicate")).Value = 70;
                    TestHost.Click(f, "btnOk");
                }))
                    Menu(main, "ItemFileOptions_Click");
                // Replacing the configuration and calling Initialize reads config.ini again, as
                // happens at the next program start.
                AppHost.Configuration = new WOWConfiguration();
                AppHost.Initialize();
                WOWConfiguration c = AppHost.Configuration;
                // Controls and settings are paired by position. The external-browser box sets
                // OpenLinksExternal, the logging box sets EnableLogging, and the duplicate level
                // 40 sets MinLevelDuplicateContent. FirstStart is expected to be false after the
                // reload.
                Assert.Equal(new object[] { 4, true, true, "key-1", "engine-1", 40, 70, false },
                    new object[] { c.MaxConnections, c.EnableLogging, c.OpenLinksExternal, c.GoogleCustomSearchAPIKey, c.GoogleCustomSearchEngineID, c.MinLevelDuplicateContent, c.CriticalLevelDuplicateContent, c.FirstStart });
                // With logging on, the program's log lines reach the log file.
                AppHost.ConfigureLogging();
                while (!NLog.LogManager.IsLoggingEnabled()) NLog.LogManager.EnableLogging(); // each earlier test's start switched it off once
                AppHost.WriteLog(NLog.LogLevel.Info, "options saved");
                // Flushing makes the file target write out before the log file is read.
                NLog.LogManager.Flush();
                Assert.Contains("options saved", File.ReadAllText(Path.Combine(TestHost.DataFolder, "WOWlogfile.log")));
            }
            finally
            {
                File.WriteAllText(config, before);
                // The configuration is reloaded from the restored file so later tests see the
                // original settings.
                AppHost.Configuration = WOWConfiguration.Deserialize(config);
            }
        }
    }

    [Fact]
    public void AboutShowsTheVersionAndYear()
    {
        // The texts are captured inside the callback and checked only after the dialog has closed.
        string version = null, copyright = null;
        using (frmMain main = TestHost.MainForm())
        using (TestHost.WhenShown<frmAbout>(f =>
        {
            version = TestHost.Find(f, "uiLabelXVersion").Text;
            copyright = TestHost.Find(f, "lblCopyright").Text;
            TestHost.Click(f, "uiButtonOK");
        }))
            Menu(main, "ItemHelpAbout_Click");
        // The label must show the full four-part assembly version string.
        Assert.Equal(typeof(frmMain).Assembly.GetName().Version.ToString(), version);
        Assert.EndsWith(DateTime.Now.Year.ToString(), copyright);
    }

    [Fact]
    public void HelpOpensTheBrowserOnTheHelpPage()
    {
        using (frmMain main = TestHost.MainForm())
        {
            Menu(main, "ItemMenuHelp_Click");
            // Single requires exactly one browser window to be open. Disposing it keeps it from
            // lingering into later tests.
            using (frmBrowser browser = Application.OpenForms.OfType<frmBrowser>().Single())
            {
                Assert.True(browser.Visible);
                // The help address contains the current GUI language, so it depends on the loaded
                // configuration.
                Assert.Equal("https://info.sitehelper.example/index.php?langid=" + AppHost.Configuration.GUILanguage + "&rd=true&v=1000&a=1",
                    Field<string>(browser, "m_URLDocument"));
            }
        }
    }

    [Fact]
    public void RegisterShowsTheTokensFields()
    {
        // These static fields feed the registration dialog. The finally block sets them back to
        // null.
        RegisterToken.ApptypeDisplay = "Professional";
        RegisterToken.Name = "Ann Example";
        RegisterToken.Company = "Example Ltd";
        RegisterToken.Email = "ann@example.org";
        RegisterToken.Serial = "WO-1234";
        string shown = null;
        try
        {
            using (frmMain main = TestHost.MainForm())
            using (TestHost.WhenShown<frmRegistrationInfo>(f => { shown = TestHost.Find(f, "labelData").Text; TestHost.Click(f, "btnClose"); }))
                Menu(main, "ItemHelpRegister_Click");
        }
        finally
        {
            RegisterToken.ApptypeDisplay = RegisterToken.Name = RegisterToken.Company = RegisterToken.Email = RegisterToken.Serial = null;
        }
        foreach (string value in new[] { "Professional", "Ann Example", "Example Ltd", "ann@example.org", "WO-1234" })
            Assert.Contains(value, shown);
    }

    [Fact]
    public void DeactivationIsRefusedAndTheLicenceFileStays()
    {
        // The licence folder is redirected to a test folder that holds one licence file, and the
        // original path is put back in finally.
        string shared = AppHost.SharedDataFolder, folder = Path.Combine(TestHost.DataFolder, "shared");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "wow.lic"), "<licence/>");
        var messages = new List<string>();
        AppHost.SharedDataFolder = folder;
        // Every message text is collected. Yes/No questions are answered Yes, so the deactivation
        // is confirmed and goes ahead to the server.
        MessageBoxEx.AutoAnswer = (text, caption, buttons) => { messages.Add(text); return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
        try
        {
            using (frmMain main = TestHost.MainForm())
            using (TestHost.WhenShown<frmLicenseManager>(f => { TestHost.Click(f, "btnDeactivate"); TestHost.Click(f, "btnClose"); }))
                Menu(main, "ItemHelpLicense_Click");
        }
        finally
        {
            MessageBoxEx.AutoAnswer = null;
            AppHost.SharedDataFolder = shared;
        }
        // The last message shown reports that the deactivation was refused.
        Assert.Equal("The licence server did not deactivate the licence.", messages.Last());
        // The licence file is still the only file in the folder, so a refused deactivation deletes
        // nothing.
        Assert.Equal(new[] { "wow.lic" }, Directory.GetFiles(folder).Select(Path.GetFileName));
    }

    [Fact]
    public void CloseAllRemovesTheUrlTabsAndKeepsTheFixedTwo()
    {
        // A URL tab reports that it has no stored result (no project is open) in a message box.
        MessageBoxEx.AutoAnswer = (text, caption, buttons) => DialogResult.OK;
        using (frmMain main = TestHost.MainForm())
        {
            var tabs = Field<SuperTabControl>(main, "tabControlMain");
            // The tabs present before any URL tab is opened are taken as the fixed set.
            BaseItem[] fixedTabs = tabs.Tabs.Cast<BaseItem>().ToArray();
            MethodInfo open = typeof(frmMain).GetMethod("OpenUrlTab", Any);
            // OpenUrlTab takes an id, a URL and a tab title. Two such tabs are added on top of the
            // fixed ones.
            open.Invoke(main, new object[] { 1, "http://127.0.0.1/a.html", "A" });
            open.Invoke(main, new object[] { 2, "http://127.0.0.1/b.html", "B" });
            Assert.Equal(fixedTabs.Length + 2, tabs.Tabs.Count);
            Menu(main, "ItemWindowCloseTabs_Click");
            Assert.Equal(2, fixedTabs.Length);
            // After Close All, exactly the original tab objects remain, in their original order.
            Assert.Equal(fixedTabs, tabs.Tabs.Cast<BaseItem>());
        }
        MessageBoxEx.AutoAnswer = null;
    }
}
