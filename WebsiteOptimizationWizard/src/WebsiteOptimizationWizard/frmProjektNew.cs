/*
 * A dialog that collects a name for a new project database, warns when that name already exists,
 * and creates the project on OK. On load it fetches the existing project names. Each edit of the
 * text box turns the input into a normalized name in databaseName, shows it in the description
 * label, toggles the duplicate warning and enables OK. OK asks before overwriting an existing
 * name; otherwise the creation result is left in bCreateResult for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    public class frmProjektNew : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Filled on Load; until then it is empty, so no name is flagged as existing.
        /// </summary>
        List<string> projectNames = new List<string>();
        /// <summary>
        /// Refreshed on every text change and read by the OK handler to decide whether to ask
        /// before overwriting.
        /// </summary>
        bool nameExists;

        /// <summary>
        /// Stays false when the user declines the overwrite or cancels the dialog.
        /// </summary>
        public bool bCreateResult;

        // Variable
        public string databaseName = "";

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Form Constructor
        /// </summary>
        public frmProjektNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bei laden des Formulars
        /// </summary>
        private void FormLoaded(object sender, EventArgs e)
        {
            projectNames = ProjectDatabase.GetProjectNames();
        }


        private void textboxName_TextChanged(object sender, EventArgs e)
        {
            // Example: " MySite.modb " becomes "mysite.modb", then "mysite" after the next line
            // removes the extension.
            this.databaseName = textboxName.Text.ToLower().Trim();
            this.databaseName = this.databaseName.Replace(".modb", "");
            labelDescription.Text = String.Format(Properties.Resources.LocalizedText090 + " ('{0}')", this.databaseName);
            if (ProjectDatabase.ContainsWithSuffix(projectNames, this.databaseName, ""))
            {
                labelWarning.Visible = true;
                nameExists = true;
            }
            else
            {
                labelWarning.Visible = false;
                nameExists = false;
            }
            // Counts the raw text before trimming and extension removal, so any three characters,
            // spaces included, enable OK.
            buttnOk.Enabled = textboxName.Text.Length > 2;
        }

        /// <summary>
        /// OK-Button pressed
        /// </summary>
        private void btnNew_click(object sender, EventArgs e)
        {
            // Only when the name already exists is confirmation asked before the project is
            // overwritten.
            if (nameExists)
            {
                if (MessageBoxEx.Show(String.Format(Properties.Resources.LocalizedText198, this.databaseName + ".modb"), Properties.Resources.LocalizedText211, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // The OK button already carries DialogResult.OK; resetting it to None keeps
                    // the form open.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Gets both the raw text and the normalized name.
            bCreateResult = ProjectDatabase.CreateProject(textboxName.Text, this.databaseName);
        }


        /// <summary>
        /// Override the Dispose method to clean up component resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjektNew));
            this.labelName = new DevComponents.DotNetBar.LabelX();
            this.textboxName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttnOk = new DevComponents.DotNetBar.ButtonX();
            this.buttnCancel = new DevComponents.DotNetBar.ButtonX();
            this.labelDescription = new DevComponents.DotNetBar.LabelX();
            this.labelWarning = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textboxName
            // 
            this.textboxName.BackColor = System.Drawing.Color.White;
            this.textboxName.Border.Class = "TextBoxBorder";
            this.textboxName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textboxName.DisabledBackColor = System.Drawing.Color.White;
            this.textboxName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textboxName, "textboxName");
            this.textboxName.Name = "textboxName";
            this.textboxName.PreventEnterBeep = true;
            this.textboxName.TextChanged += new System.EventHandler(this.textboxName_TextChanged);
            // 
            // buttnOk
            // 
            this.buttnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttnOk, "buttnOk");
            this.buttnOk.Name = "buttnOk";
            this.buttnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttnOk.Symbol = "";
            this.buttnOk.SymbolColor = System.Drawing.Color.Green;
            this.buttnOk.Click += new System.EventHandler(this.btnNew_click);
            // 
            // buttnCancel
            // 
            this.buttnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttnCancel, "buttnCancel");
            this.buttnCancel.Name = "buttnCancel";
            this.buttnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttnCancel.Symbol = "";
            this.buttnCancel.SymbolColor = System.Drawing.Color.Red;
            // 
            // labelDescription
            // 
            this.labelDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Name = "labelWarning";
            // 
            // frmProjektNew
            // 
            this.AcceptButton = this.buttnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttnCancel;
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttnCancel);
            this.Controls.Add(this.buttnOk);
            this.Controls.Add(this.textboxName);
            this.Controls.Add(this.labelName);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjektNew";
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjektNew_HelpButtonClicked);
            this.Load += new System.EventHandler(this.FormLoaded);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Help button pressed => show help page
        /// </summary>
        private void frmProjektNew_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the default context-help cursor mode; the help page is shown
            // instead.
            e.Cancel = true;
            AppHost.ShowBrowser(2010);
        }

        #endregion
        private DevComponents.DotNetBar.LabelX labelName;
        private DevComponents.DotNetBar.Controls.TextBoxX textboxName;
        private DevComponents.DotNetBar.ButtonX buttnOk;
        private DevComponents.DotNetBar.ButtonX buttnCancel;
        private DevComponents.DotNetBar.LabelX labelDescription;
        private DevComponents.DotNetBar.LabelX labelWarning;
    }
}
