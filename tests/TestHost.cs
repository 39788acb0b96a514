using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebsiteOptimizationWizard;
using Xunit;

// The program's state is static (AppHost) and its dialogs are modal: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

/// <summary>
/// Shared test set-up. Before any test code runs, HOME and XDG_CONFIG_HOME point at a fresh temp
/// folder, so AppHost.DataFolder (Mono: XDG_CONFIG_HOME) keeps the program's files out of the real
/// user folders. Dialogs shown modally by the code under test are answered through WhenShown, and
/// MainForm builds frmMain as it stands behind the licence check, without its constructor.
/// </summary>
internal static class TestHost
{
    public static string DataFolder;

    [ModuleInitializer]
    internal static void SetDataFolder()
    {
        string home = Path.Combine(Path.GetTempPath(), "wow-tests-" + Guid.NewGuid().ToString("N"));
        DataFolder = Path.Combine(home, ".config");
        Directory.CreateDirectory(DataFolder);
        Environment.SetEnvironmentVariable("HOME", home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataFolder);
        AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { Directory.Delete(home, true); } catch (IOException) { } };
    }

    /// <summary>
    /// While the result is not disposed, the first visible form of type T is handed to act as soon
    /// as the thread showing it is idle, e.g. to fill it in and click a button as a user would.
    /// </summary>
    public static IDisposable WhenShown<T>(Action<T> act) where T : Form
    {
        EventHandler idle = null;
        idle = (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            Application.Idle -= idle;
            // As a posted message, so the modal loop sees the outcome (a closed dialog) when it ends.
            form.BeginInvoke(act, form);
        };
        Application.Idle += idle;
        return new Leave(() => Application.Idle -= idle);
    }

    public static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

    public static void Click(Form form, string name) => ((Button)Find(form, name)).PerformClick();

    /// <summary>
    /// The program's start-up up to the main window (configuration, logging, culture; a first
    /// start keeps frmLanguage's preset language), then frmMain's designer part: the window as it
    /// stands once the licence check is passed. Its constructor is not run.
    /// </summary>
    public static frmMain MainForm()
    {
        using (WhenShown<frmLanguage>(f => Click(f, "btnOk")))
            AppHost.Initialize();
        AppHost.ConfigureLogging();
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppHost.Configuration.GUILanguage);
        StringConsts.Localize();
        var form = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
        typeof(OfficeForm).GetConstructor(Type.EmptyTypes).Invoke(form, null);
        typeof(frmMain).GetField("taskId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Guid.NewGuid());
        typeof(frmMain).GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        ReportTo(form);
        return form;
    }

    /// <summary>Background workers started from now on report to this window's thread.</summary>
    public static void ReportTo(Control form)
    {
        IntPtr handle = form.Handle;
        System.Threading.SynchronizationContext.SetSynchronizationContext(new FormContext(form));
    }

    // Mono's Windows Forms context posts to the thread that first used Windows Forms, which may be an
    // earlier test's: the workers' reports go to the window instead, as on the program's one UI thread.
    sealed class FormContext : System.Threading.SynchronizationContext
    {
        readonly Control form;
        public FormContext(Control form) { this.form = form; }
        public override void Post(System.Threading.SendOrPostCallback d, object state) => form.BeginInvoke(d, state);
    }

    sealed class Leave : IDisposable
    {
        readonly Action m_leave;
        public Leave(Action leave) { m_leave = leave; }
        public void Dispose() => m_leave();
    }
}
