/*
 * Load builds the state line from RegisterToken. A confirmed deactivation awaits the server,
 * clears Licencestatus on success and reruns Load so the line shows the change.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebsiteOptimizationWizard.Security;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Help → Licence manager: shows the state the licence check left in RegisterToken and offers
    /// to deactivate the licence on this computer (License.DeactivateLicense asks the licence
    /// server; only when it agrees is the licence file set aside).
    /// </summary>
    public class frmLicenseManager : OfficeForm
    {
        public frmLicenseManager()
        {
            InitializeComponent();
        }

        private void FrmLicenseManager_Load(object sender, EventArgs e)
        {
            // Only status 1 counts as licensed; every other value shows the no-licence text.
            labelState.Text = RegisterToken.Licencestatus == 1
                ? "Licensed: " + RegisterToken.ApptypeDisplay + " (" + RegisterToken.Serial + ")"
                : "No valid licence.";
        }

        /// <summary>
        /// ConfigureAwait(true) resumes on the UI thread, which the label update and the message
        /// boxes after the await require.
        /// </summary>
        private async void BtnDeactivate_Click(object sender, EventArgs e)
        {
            if (MessageBoxEx.Show("Deactivate the licence on this computer?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // 1: the server released the licence and its file was renamed; 90: refused or failed.
            if (await License.DeactivateLicense().ConfigureAwait(true) == 1)
            {
                // Reset before the reload so the label switches to the no-licence text; other
                // readers of RegisterToken see 0 from now on.
                RegisterToken.Licencestatus = 0;
                FrmLicenseManager_Load(this, EventArgs.Empty);
                MessageBoxEx.Show("The licence was deactivated.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBoxEx.Show("The licence server did not deactivate the licence.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void InitializeComponent()
        {
            this.labelState = new DevComponents.DotNetBar.LabelX();
            this.btnDeactivate = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelState
            // 
            this.labelState.Location = new System.Drawing.Point(12, 12);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(376, 40);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeactivate.Location = new System.Drawing.Point(12, 62);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(120, 26);
            this.btnDeactivate.TabIndex = 1;
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.Click += new System.EventHandler(this.BtnDeactivate_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(313, 62);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "OK";
            // 
            // frmLicenseManager
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.labelState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Website Optimization Wizard - Licence";
            this.Load += new System.EventHandler(this.FrmLicenseManager_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelState;
        private DevComponents.DotNetBar.ButtonX btnDeactivate;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
