/*
 * The three-entry list maps index to culture code through languageCodes; Load preselects the
 * current language and OK writes the selected code back.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// First start: the user chooses the language of the program; OK stores its culture code in
    /// AppHost.Configuration.GUILanguage (the caller saves the configuration).
    /// </summary>
    public class frmLanguage : OfficeForm
    {
        // Culture codes, in the order of the list's entries.
        private static readonly string[] languageCodes = { "de", "en", "es" };

        public frmLanguage()
        {
            InitializeComponent();
        }

        private void FrmLanguage_Load(object sender, EventArgs e)
        {
            // IndexOf gives -1 for an unknown or empty code, which Math.Max turns into 0, the
            // first entry.
            comboLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(languageCodes, AppHost.Configuration.GUILanguage));
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The DropDownList style and the preselection keep the index in 0 to 2; closing
            // without OK leaves GUILanguage unchanged.
            AppHost.Configuration.GUILanguage = languageCodes[comboLanguage.SelectedIndex];
        }

        private void InitializeComponent()
        {
            this.labelLanguage = new DevComponents.DotNetBar.LabelX();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(12, 12);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(276, 23);
            this.labelLanguage.Text = "Sprache / Language / Idioma:";
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.Items.AddRange(new object[] { "Deutsch", "English", "Español" });
            this.comboLanguage.Location = new System.Drawing.Point(12, 41);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(276, 21);
            this.comboLanguage.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(213, 76);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // frmLanguage
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(300, 114);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.comboLanguage);
            this.Controls.Add(this.labelLanguage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLanguage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Website Optimization Wizard";
            this.Load += new System.EventHandler(this.FrmLanguage_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelLanguage;
        private System.Windows.Forms.ComboBox comboLanguage;
        private DevComponents.DotNetBar.ButtonX btnOk;
    }
}
