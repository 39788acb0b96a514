/*
 * An options dialog that copies settings from the shared AppHost.Configuration object into its
 * controls on load. When OK is clicked, it writes them back and saves them to config.ini under
 * AppHost.DataFolder. Only btnOk_Click writes to the configuration, so closing through Cancel
 * leaves it untouched. InitializeComponent builds the four tabs and wires the Load, OK and help
 * handlers, so it has to run before the constructors touch any tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WebsiteOptimizationWizard.Properties;
namespace WebsiteOptimizationWizard
{
    public class frmOptions : OfficeForm
    {
        public frmOptions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A ShowTab of 1 selects the Google tab; any other value, such as 0 or 2, keeps the first
        /// tab selected through SelectedTabIndex 0.
        /// </summary>
        public frmOptions(int ShowTab)
        {
            this.InitializeComponent();
            if (ShowTab == 1)
            {
                this.tcSettings.SelectedTab = this.tiGoogle;
            }
        }

        /// <summary>
        /// Runs on every Load, after the constructor, so the controls always show the
        /// configuration's current values rather than the designer defaults of 10.
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            this.chkWebRequestsInExternalBrowser.Checked = AppHost.Configuration.OpenLinksExternal;
            this.tbGoogleApiCustEngineId.Text = AppHost.Configuration.GoogleCustomSearchEngineID;
            this.tbGoogleApiSecret.Text = AppHost.Configuration.GoogleCustomSearchAPIKey;
            // The control named MaxLevelDuplicate holds the MinLevelDuplicateContent setting, and
            // btnOk_Click uses the same pairing when writing it back.
            this.iiScanningMaxLevelDuplicate.Value = AppHost.Configuration.MinLevelDuplicateContent;
            this.iiScanningMaxConnections.Value = AppHost.Configuration.MaxConnections;
            this.chkLogActivities.Checked = AppHost.Configuration.EnableLogging;
            this.iiScanningMaxLevelCriticalDuplicate.Value = AppHost.Configuration.CriticalLevelDuplicateContent;
        }

        /// <summary>
        /// Every field is assigned before Serialize so the saved file matches memory; the button's
        /// DialogResult.OK closes the dialog after this returns.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            AppHost.Configuration.GoogleCustomSearchEngineID = this.tbGoogleApiCustEngineId.Text;
            AppHost.Configuration.GoogleCustomSearchAPIKey = this.tbGoogleApiSecret.Text;
            AppHost.Configuration.MinLevelDuplicateContent = this.iiScanningMaxLevelDuplicate.Value;
            AppHost.Configuration.MaxConnections = this.iiScanningMaxConnections.Value;
            AppHost.Configuration.EnableLogging = this.chkLogActivities.Checked;
            AppHost.Configuration.OpenLinksExternal = this.chkWebRequestsInExternalBrowser.Checked;
            AppHost.Configuration.CriticalLevelDuplicateContent = this.iiScanningMaxLevelCriticalDuplicate.Value;
            // Saved to the configuration file that AppHost.Initialize reads at the next start.
            WOWConfiguration.Serialize(AppHost.DataFolder + @"\config.ini", AppHost.Configuration);
        }

        private void frmOptions_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the event suppresses the standard help cursor, so the click only opens
            // the browser with 1100.
            e.Cancel = true;
            AppHost.ShowBrowser(1100);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both duplicate-level inputs are limited to 10–80, while the connection input has no
        /// range set here; text, sizes and positions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmOptions));
            this.btnOk = new ButtonX();
            this.btnCancel = new ButtonX();
            this.tcSettings = new SuperTabControl();
            this.tcGeneral = new SuperTabControlPanel();
            this.label2 = new LabelX();
            this.iiScanningMaxLevelCriticalDuplicate = new IntegerInput();
            this.label9 = new LabelX();
            this.label7 = new LabelX();
            this.label8 = new LabelX();
            this.iiScanningMaxLevelDuplicate = new IntegerInput();
            this.line2 = new DevComponents.DotNetBar.Controls.Line();
            this.chkWebRequestsInExternalBrowser = new CheckBoxX();
            this.label37 = new LabelX();
            this.tiGeneralPre = new SuperTabItem();
            this.tcDebugging = new SuperTabControlPanel();
            this.chkLogActivities = new CheckBoxX();
            this.tiDebugging = new SuperTabItem();
            this.tcConnection = new SuperTabControlPanel();
            this.iiScanningMaxConnections = new IntegerInput();
            this.label18 = new LabelX();
            this.tiConnection = new SuperTabItem();
            this.tcGoogle = new SuperTabControlPanel();
            this.groupPanel1 = new GroupPanel();
            this.tbGoogleApiSecret = new TextBoxX();
            this.tbGoogleApiCustEngineId = new TextBoxX();
            this.label4 = new LabelX();
            this.label5 = new LabelX();
            this.tiGoogle = new SuperTabItem();
            ((ISupportInitialize)this.tcSettings).BeginInit();
            this.tcSettings.SuspendLayout();
            this.tcGeneral.SuspendLayout();
            ((ISupportInitialize)this.iiScanningMaxLevelCriticalDuplicate).BeginInit();
            ((ISupportInitialize)this.iiScanningMaxLevelDuplicate).BeginInit();
            this.tcDebugging.SuspendLayout();
            this.tcConnection.SuspendLayout();
            ((ISupportInitialize)this.iiScanningMaxConnections).BeginInit();
            this.tcGoogle.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            base.SuspendLayout();
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = DialogResult.OK;
            componentResourceManager.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.Symbol = "61508";
            this.btnOk.SymbolColor = Color.Green;
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Symbol = "61453";
            this.btnCancel.SymbolColor = Color.Red;
            this.tcSettings.BackColor = Color.FromArgb(255, 255, 255);
            this.tcSettings.ControlBox.CloseBox.Name = "";
            this.tcSettings.ControlBox.MenuBox.Name = "";
            this.tcSettings.ControlBox.Name = "";
            this.tcSettings.ControlBox.SubItems.AddRange(new BaseItem[]
            {
                this.tcSettings.ControlBox.MenuBox,
                this.tcSettings.ControlBox.CloseBox
            });
            this.tcSettings.ControlBox.Visible = false;
            this.tcSettings.Controls.Add(this.tcGeneral);
            this.tcSettings.Controls.Add(this.tcGoogle);
            this.tcSettings.Controls.Add(this.tcConnection);
            this.tcSettings.Controls.Add(this.tcDebugging);
            this.tcSettings.ForeColor = Color.Black;
            componentResourceManager.ApplyResources(this.tcSettings, "tcSettings");
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.ReorderTabsEnabled = true;
            this.tcSettings.SelectedTabIndex = 0;
            this.tcSettings.Tabs.AddRange(new BaseItem[]
            {
                this.tiGeneralPre,
                this.tiGoogle,
                this.tiConnection,
                this.tiDebugging
            });
            this.tcSettings.TabStyle = eSuperTabStyle.VisualStudio2010Document;
            this.tcGeneral.Controls.Add(this.label2);
            this.tcGeneral.Controls.Add(this.iiScanningMaxLevelCriticalDuplicate);
            this.tcGeneral.Controls.Add(this.label9);
            this.tcGeneral.Controls.Add(this.label7);
            this.tcGeneral.Controls.Add(this.label8);
            this.tcGeneral.Controls.Add(this.iiScanningMaxLevelDuplicate);
            this.tcGeneral.Controls.Add(this.line2);
            this.tcGeneral.Controls.Add(this.chkWebRequestsInExternalBrowser);
            this.tcGeneral.Controls.Add(this.label37);
            componentResourceManager.ApplyResources(this.tcGeneral, "tcGeneral");
            this.tcGeneral.Name = "tcGeneral";
            this.tcGeneral.TabItem = this.tiGeneralPre;
            this.label2.BackColor = Color.Transparent;
            this.label2.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.iiScanningMaxLevelCriticalDuplicate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiScanningMaxLevelCriticalDuplicate.BackgroundStyle.CornerType = eCornerType.Square;
            this.iiScanningMaxLevelCriticalDuplicate.ButtonFreeText.Shortcut = eShortcut.F2;
            componentResourceManager.ApplyResources(this.iiScanningMaxLevelCriticalDuplicate, "iiScanningMaxLevelCriticalDuplicate");
            this.iiScanningMaxLevelCriticalDuplicate.MaxValue = 80;
            this.iiScanningMaxLevelCriticalDuplicate.MinValue = 10;
            this.iiScanningMaxLevelCriticalDuplicate.Name = "iiScanningMaxLevelCriticalDuplicate";
            this.iiScanningMaxLevelCriticalDuplicate.ShowUpDown = true;
            this.iiScanningMaxLevelCriticalDuplicate.Value = 10;
            this.label9.BackColor = Color.Transparent;
            this.label9.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label7.BackColor = Color.Transparent;
            this.label7.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label8.BackColor = Color.Transparent;
            this.label8.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.iiScanningMaxLevelDuplicate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiScanningMaxLevelDuplicate.BackgroundStyle.CornerType = eCornerType.Square;
            this.iiScanningMaxLevelDuplicate.ButtonFreeText.Shortcut = eShortcut.F2;
            componentResourceManager.ApplyResources(this.iiScanningMaxLevelDuplicate, "iiScanningMaxLevelDuplicate");
            this.iiScanningMaxLevelDuplicate.MaxValue = 80;
            this.iiScanningMaxLevelDuplicate.MinValue = 10;
            this.iiScanningMaxLevelDuplicate.Name = "iiScanningMaxLevelDuplicate";
            this.iiScanningMaxLevelDuplicate.ShowUpDown = true;
            this.iiScanningMaxLevelDuplicate.Value = 10;
            this.line2.BackColor = Color.Transparent;
            componentResourceManager.ApplyResources(this.line2, "line2");
            this.line2.Name = "line2";
            this.chkWebRequestsInExternalBrowser.BackColor = Color.Transparent;
            this.chkWebRequestsInExternalBrowser.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkWebRequestsInExternalBrowser.FocusCuesEnabled = false;
            componentResourceManager.ApplyResources(this.chkWebRequestsInExternalBrowser, "chkWebRequestsInExternalBrowser");
            this.chkWebRequestsInExternalBrowser.Name = "chkWebRequestsInExternalBrowser";
            this.chkWebRequestsInExternalBrowser.Style = eDotNetBarStyle.StyleManagerControlled;
            this.label37.BackColor = Color.Transparent;
            this.label37.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.tiGeneralPre.AttachedControl = this.tcGeneral;
            this.tiGeneralPre.GlobalItem = false;
            this.tiGeneralPre.Name = "tiGeneralPre";
            componentResourceManager.ApplyResources(this.tiGeneralPre, "tiGeneralPre");
            this.tcDebugging.Controls.Add(this.chkLogActivities);
            componentResourceManager.ApplyResources(this.tcDebugging, "tcDebugging");
            this.tcDebugging.Name = "tcDebugging";
            this.tcDebugging.TabItem = this.tiDebugging;
            this.chkLogActivities.BackColor = Color.Transparent;
            this.chkLogActivities.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkLogActivities.FocusCuesEnabled = false;
            componentResourceManager.ApplyResources(this.chkLogActivities, "chkLogActivities");
            this.chkLogActivities.Name = "chkLogActivities";
            this.chkLogActivities.Style = eDotNetBarStyle.StyleManagerControlled;
            this.tiDebugging.AttachedControl = this.tcDebugging;
            this.tiDebugging.GlobalItem = false;
            this.tiDebugging.Name = "tiDebugging";
            componentResourceManager.ApplyResources(this.tiDebugging, "tiDebugging");
            this.tcConnection.Controls.Add(this.iiScanningMaxConnections);
            this.tcConnection.Controls.Add(this.label18);
            componentResourceManager.ApplyResources(this.tcConnection, "tcConnection");
            this.tcConnection.Name = "tcConnection";
            this.tcConnection.TabItem = this.tiConnection;
            this.iiScanningMaxConnections.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiScanningMaxConnections.BackgroundStyle.CornerType = eCornerType.Square;
            this.iiScanningMaxConnections.ButtonFreeText.Shortcut = eShortcut.F2;
            componentResourceManager.ApplyResources(this.iiScanningMaxConnections, "iiScanningMaxConnections");
            this.iiScanningMaxConnections.Name = "iiScanningMaxConnections";
            this.iiScanningMaxConnections.ShowUpDown = true;
            this.iiScanningMaxConnections.Value = 10;
            this.label18.BackColor = Color.Transparent;
            this.label18.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.tiConnection.AttachedControl = this.tcConnection;
            this.tiConnection.GlobalItem = false;
            this.tiConnection.Name = "tiConnection";
            componentResourceManager.ApplyResources(this.tiConnection, "tiConnection");
            this.tcGoogle.Controls.Add(this.groupPanel1);
            componentResourceManager.ApplyResources(this.tcGoogle, "tcGoogle");
            this.tcGoogle.Name = "tcGoogle";
            this.tcGoogle.TabItem = this.tiGoogle;
            this.groupPanel1.BackColor = Color.White;
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.tbGoogleApiSecret);
            this.groupPanel1.Controls.Add(this.tbGoogleApiCustEngineId);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.DisabledBackColor = Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            componentResourceManager.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = Color.White;
            this.groupPanel1.Style.BackColor2 = Color.White;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.tbGoogleApiSecret.BackColor = Color.White;
            this.tbGoogleApiSecret.Border.Class = "TextBoxBorder";
            this.tbGoogleApiSecret.Border.CornerType = eCornerType.Square;
            this.tbGoogleApiSecret.DisabledBackColor = Color.White;
            this.tbGoogleApiSecret.ForeColor = Color.Black;
            componentResourceManager.ApplyResources(this.tbGoogleApiSecret, "tbGoogleApiSecret");
            this.tbGoogleApiSecret.Name = "tbGoogleApiSecret";
            this.tbGoogleApiSecret.PreventEnterBeep = true;
            this.tbGoogleApiCustEngineId.BackColor = Color.White;
            this.tbGoogleApiCustEngineId.Border.Class = "TextBoxBorder";
            this.tbGoogleApiCustEngineId.Border.CornerType = eCornerType.Square;
            this.tbGoogleApiCustEngineId.DisabledBackColor = Color.White;
            this.tbGoogleApiCustEngineId.ForeColor = Color.Black;
            componentResourceManager.ApplyResources(this.tbGoogleApiCustEngineId, "tbGoogleApiCustEngineId");
            this.tbGoogleApiCustEngineId.Name = "tbGoogleApiCustEngineId";
            this.tbGoogleApiCustEngineId.PreventEnterBeep = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label5.BackColor = Color.Transparent;
            this.label5.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.tiGoogle.AttachedControl = this.tcGoogle;
            this.tiGoogle.GlobalItem = false;
            this.tiGoogle.Name = "tiGoogle";
            componentResourceManager.ApplyResources(this.tiGoogle, "tiGoogle");
            this.AcceptButton = this.btnOk;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tcSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += this.frmOptions_HelpButtonClicked;
            this.Load += this.frmOptions_Load;
            ((ISupportInitialize)this.tcSettings).EndInit();
            this.tcSettings.ResumeLayout(false);
            this.tcGeneral.ResumeLayout(false);
            ((ISupportInitialize)this.iiScanningMaxLevelCriticalDuplicate).EndInit();
            ((ISupportInitialize)this.iiScanningMaxLevelDuplicate).EndInit();
            this.tcDebugging.ResumeLayout(false);
            this.tcConnection.ResumeLayout(false);
            ((ISupportInitialize)this.iiScanningMaxConnections).EndInit();
            this.tcGoogle.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private IContainer components;

        private ButtonX btnOk;

        private ButtonX btnCancel;

        private SuperTabControl tcSettings;

        private SuperTabControlPanel tcGeneral;

        private SuperTabItem tiGeneralPre;

        private LabelX label37;

        private SuperTabControlPanel tcConnection;

        private IntegerInput iiScanningMaxConnections;

        private LabelX label18;

        private SuperTabItem tiConnection;

        private SuperTabControlPanel tcDebugging;

        private CheckBoxX chkLogActivities;

        private SuperTabItem tiDebugging;

        private SuperTabControlPanel tcGoogle;

        private GroupPanel groupPanel1;

        private TextBoxX tbGoogleApiSecret;

        private TextBoxX tbGoogleApiCustEngineId;

        private LabelX label4;

        private LabelX label5;

        private SuperTabItem tiGoogle;

        private CheckBoxX chkWebRequestsInExternalBrowser;

        private LabelX label2;

        /// <summary>
        /// Holds the CriticalLevelDuplicateContent setting.
        /// </summary>
        private IntegerInput iiScanningMaxLevelCriticalDuplicate;

        private LabelX label9;

        private LabelX label7;

        private LabelX label8;

        private IntegerInput iiScanningMaxLevelDuplicate;

        private DevComponents.DotNetBar.Controls.Line line2;
    }
}
