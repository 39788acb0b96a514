using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebsiteOptimizationWizard;
using WebsiteOptimizationWizard.API;
using WebsiteOptimizationWizard.Core;
using WebsiteOptimizationWizard.Security;
using Xunit;

// Start-up as frmMain's constructor runs it, part by part, up to the licence refusal.
public class StartUp
{
    [Fact]
    public void FirstStartSavesTheLanguageChosenInTheLanguageWindow()
    {
        string file = Path.Combine(TestHost.DataFolder, "config.ini");
        File.Delete(file);
        AppHost.Configuration = new WOWConfiguration();

        using (TestHost.WhenShown<frmLanguage>(f =>
        {
            ((ComboBox)TestHost.Find(f, "comboLanguage")).SelectedItem = "English";
            TestHost.Click(f, "btnOk");
        }))
            AppHost.Initialize();

        WOWConfiguration saved = WOWConfiguration.Deserialize(file);
        Assert.Equal("en", saved.GUILanguage);
        Assert.False(saved.FirstStart);
        // The categories come from Language.lng beside the program.
        Assert.NotEmpty(AppHost.PageNamesById);
    }

    [Fact]
    public async Task WithoutLicenceTheCheckAsksForActionAndAllowsNoWindow()
    {
        AppHost.Configuration.FirstStart = false;
        var init = new Initialization();
        var progress = new List<int>();
        init.InitializationUpdate += (s, e) => progress.Add(e.UpdateValue);
        string text = null, code = null;

        using (TestHost.WhenShown<frmSelectLicenseAction>(f =>
        {
            text = TestHost.Find(f, "labelResult").Text;
            code = TestHost.Find(f, "labelCode").Text;
            TestHost.Click(f, "btnClose");
        }))
            Assert.True(await init.DoInitialization());

        // No public key ships, so the check fails before it reads any licence file.
        Assert.StartsWith(Strings.Lic_ActivationProblem, text);
        Assert.Equal("", code);
        Assert.Equal(new[] { 10, 20, 30, 40 }, progress);
        // frmMain ends the program when more processes than this run: at least one always does.
        Assert.Equal(0, RegisterToken.Concurrent);
    }
}
