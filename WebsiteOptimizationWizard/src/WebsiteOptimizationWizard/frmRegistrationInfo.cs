/*
 * Fills one label from RegisterToken when the form loads, one field per line.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebsiteOptimizationWizard.Security;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Help → Register: shows the registration data that the licence check left in RegisterToken.
    /// </summary>
    public class frmRegistrationInfo : OfficeForm
    {
        public frmRegistrationInfo()
        {
            InitializeComponent();
        }

        private void FrmRegistrationInfo_Load(object sender, EventArgs e)
        {
            // Built whatever Licencestatus holds; the expiry shows the date in the current
            // culture's short format only when Expires is true, and '-' otherwise.
            labelData.Text = "Licence: " + RegisterToken.ApptypeDisplay + Environment.NewLine
                + "Name: " + RegisterToken.Name + Environment.NewLine
                + "Company: " + RegisterToken.Company + Environment.NewLine
                + "E-mail: " + RegisterToken.Email + Environment.NewLine
                + "Serial: " + RegisterToken.Serial + Environment.NewLine
                + "Workplaces: " + RegisterToken.Concurrent + Environment.NewLine
                + "Expires: " + (RegisterToken.Expires ? RegisterToken.ExpireDate.ToShortDateString() : "-");
        }

        private void InitializeComponent()
        {
            this.labelData = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelData
            // 
            this.labelData.Location = new System.Drawing.Point(12, 12);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(376, 130);
            this.labelData.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(313, 152);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "OK";
            // 
            // frmRegistrationInfo
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 190);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistrationInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Website Optimization Wizard - Registration";
            this.Load += new System.EventHandler(this.FrmRegistrationInfo_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelData;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
