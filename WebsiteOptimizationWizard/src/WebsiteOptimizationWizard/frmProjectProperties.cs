/*
 * Edits the open project's title and keywords held in AppHost.State. Load copies the title,
 * keywords and last-updated time into the controls. Each change to the title re-runs CheckTextBox,
 * so the save button is enabled only for a non-blank title. Saving trims both fields, writes them
 * to AppHost.State and then calls ProjectDatabase.SaveProjectValue. If saving fails the dialog
 * stays open; otherwise the button's OK result closes it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using WebsiteOptimizationWizard.Properties;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;

namespace WebsiteOptimizationWizard
{
	public class frmProjectProperties : OfficeForm
	{
		private IContainer components = null;

		private LabelX labelX1;

		private TextBoxX boxTitle;

		private LabelX labelX2;

		private TextBoxX boxKeywords;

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
            boxTitle.Text = AppHost.State.Title;
            boxKeywords.Text = AppHost.State.Keywords;
            // Uses the default ToString format of the stored value.
            labelLastUpdated.Text = AppHost.State.LastUpdated.ToString();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // AppHost.State is updated before the save is attempted, so it keeps the new values
            // even if the save fails.
            AppHost.State.Title = boxTitle.Text.Trim();
            AppHost.State.Keywords = boxKeywords.Text.Trim();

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
            if (boxTitle.Text.Trim() == "")
            {
                return false;
            }
            return true;
        }

        private void BoxTitle_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. For example, a title of "  " trims to "" and disables the
            // button.
            btnSelect.Enabled = CheckTextBox();
        }

        private void frmProjectProperties_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            // Cancelling suppresses the default help pointer mode, and the help browser is shown
            // in its place.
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
			boxTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
			labelX2 = new DevComponents.DotNetBar.LabelX();
			boxKeywords = new DevComponents.DotNetBar.Controls.TextBoxX();
			labelX3 = new DevComponents.DotNetBar.LabelX();
			labelLastUpdated = new DevComponents.DotNetBar.LabelX();
			btnSelect = new DevComponents.DotNetBar.ButtonX();
			btnPrevious = new DevComponents.DotNetBar.ButtonX();
			base.SuspendLayout();
			labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(labelX1, "\u0379·");
			labelX1.Name = "\u0379·";
			boxTitle.BackColor = System.Drawing.Color.White;
			boxTitle.Border.Class = "TextBoxBorder";
			boxTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			boxTitle.DisabledBackColor = System.Drawing.Color.White;
			boxTitle.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(boxTitle, "·ί");
			boxTitle.Name = "·ί";
			boxTitle.PreventEnterBeep = true;
			boxTitle.TextChanged += new System.EventHandler(BoxTitle_TextChanged);
			labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(labelX2, "·ή");
			labelX2.Name = "·ή";
			boxKeywords.BackColor = System.Drawing.Color.White;
			boxKeywords.Border.Class = "TextBoxBorder";
			boxKeywords.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			boxKeywords.DisabledBackColor = System.Drawing.Color.White;
			boxKeywords.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(boxKeywords, "·ϋ");
			boxKeywords.Name = "·ϋ";
			boxKeywords.PreventEnterBeep = true;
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
			controlArray[4] = boxKeywords;
			controlArray[5] = labelX2;
			controlArray[6] = boxTitle;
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
