using System.ComponentModel;
using System.Windows.Forms;
using WebsiteOptimizationWizard.Properties;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;

namespace WebsiteOptimizationWizard
{
	/// <summary>
	/// Dialog that edits the current project's title and keywords and saves them.
	/// </summary>
	public class frmProjectProperties : OfficeForm
	{
		private IContainer components = null;

		private LabelX labelX1;

		private TextBoxX boxDatabase;

		private LabelX labelX2;

		private TextBoxX boxProjectName;

		private LabelX labelX3;

		private LabelX labelLastUpdated;

		private ButtonX btnSelect;

		private ButtonX btnPrevious;

        public frmProjectProperties()
		{
			InitializeComponent();
		}

        private void FrmProjectProperties_Load(object sender, EventArgs e)
        {
            // The boxes show title and keywords despite their names.
            boxDatabase.Text = AppHost.State.Title;
            boxProjectName.Text = AppHost.State.Keywords;
            labelLastUpdated.Text = AppHost.State.LastUpdated.ToString();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Both values are trimmed and written to the shared state before saving, so they stay
            // changed even if the save fails.
            AppHost.State.Title = boxDatabase.Text.Trim();
            AppHost.State.Keywords = boxProjectName.Text.Trim();

            if (!ProjectDatabase.SaveProjectValue(AppHost.State.Keywords, AppHost.State.Title))
            {
                // On failure the form stays open instead of closing through the button's OK result.
                MessageBoxEx.Show(Resources.LocalizedText151, "");
                DialogResult = DialogResult.None;
                return;
            }
        }

        private bool CheckTextBox()
        {
            // An empty title, or one of spaces only, disables saving.
            if (boxDatabase.Text.Trim() == "")
            {
                return false;
            }
            return true;
        }

        private void BoxDatabase_TextChanged(object sender, EventArgs e)
        {
            btnSelect.Enabled = CheckTextBox();
        }

        private void frmProjectProperties_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default help cursor so only the help page opens.
            e.Cancel = true;
            AppHost.ShowBrowser(2080);
        }

        protected override void Dispose(bool disposing)
		{
			if (disposing )
			{
				if (components != null)
				{
                    components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectProperties));
			labelX1 = new DevComponents.DotNetBar.LabelX();
			boxDatabase = new DevComponents.DotNetBar.Controls.TextBoxX();
			labelX2 = new DevComponents.DotNetBar.LabelX();
			boxProjectName = new DevComponents.DotNetBar.Controls.TextBoxX();
			labelX3 = new DevComponents.DotNetBar.LabelX();
			labelLastUpdated = new DevComponents.DotNetBar.LabelX();
			btnSelect = new DevComponents.DotNetBar.ButtonX();
			btnPrevious = new DevComponents.DotNetBar.ButtonX();
			base.SuspendLayout();
			labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(labelX1, "\u0379·");
			labelX1.Name = "\u0379·";
			boxDatabase.BackColor = System.Drawing.Color.White;
			boxDatabase.Border.Class = "TextBoxBorder";
			boxDatabase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			boxDatabase.DisabledBackColor = System.Drawing.Color.White;
			boxDatabase.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(boxDatabase, "·ί");
			boxDatabase.Name = "·ί";
			boxDatabase.PreventEnterBeep = true;
			boxDatabase.TextChanged += new System.EventHandler(BoxDatabase_TextChanged);
			labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(labelX2, "·ή");
			labelX2.Name = "·ή";
			boxProjectName.BackColor = System.Drawing.Color.White;
			boxProjectName.Border.Class = "TextBoxBorder";
			boxProjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			boxProjectName.DisabledBackColor = System.Drawing.Color.White;
			boxProjectName.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(boxProjectName, "·ϋ");
			boxProjectName.Name = "·ϋ";
			boxProjectName.PreventEnterBeep = true;
			labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(labelX3, "ʹͷ");
			labelX3.Name = "ʹͷ";
			labelLastUpdated.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(labelLastUpdated, "ʹͼ");
			labelLastUpdated.Name = "ʹͼ";
			btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(btnSelect, "Ͱ͵ξ͸ͺ");
			btnSelect.Name = "Ͱ͵ξ͸ͺ";
			btnSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnSelect.Symbol = "";
			btnSelect.SymbolColor = System.Drawing.Color.Green;
			btnSelect.Click += new System.EventHandler(btnSelect_Click);
			btnPrevious.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnPrevious.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			btnPrevious.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(btnPrevious, "ʼ͵ͷ");
			btnPrevious.Name = "ʼ͵ͷ";
			btnPrevious.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnPrevious.Symbol = "";
			btnPrevious.SymbolColor = System.Drawing.Color.Red;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Control.ControlCollection controls = base.Controls;
			Control[] controlArray = new Control[8];
			controlArray[0] = btnPrevious;
			controlArray[1] = btnSelect;
			controlArray[2] = labelLastUpdated;
			controlArray[3] = labelX3;
			controlArray[4] = boxProjectName;
			controlArray[5] = labelX2;
			controlArray[6] = boxDatabase;
			controlArray[7] = labelX1;
			controls.AddRange(controlArray);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.HelpButton = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ʻ͵ί͹λϒ";
			base.ShowInTaskbar = false;
			base.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(frmProjectProperties_HelpButtonClicked);
			base.Load += new System.EventHandler(FrmProjectProperties_Load);
			base.ResumeLayout(false);
		}
	}
}
