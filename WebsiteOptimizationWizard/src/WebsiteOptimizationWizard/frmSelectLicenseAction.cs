/*
 * Puts a licence check's result text and status code into two labels. The single OK button is both
 * AcceptButton and CancelButton, so Enter, Escape and a click all close the dialog with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebsiteOptimizationWizard.Core;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Shown when the licence check asks for action: it shows the check's result text and code
    /// until the user closes it.
    /// </summary>
    public class frmSelectLicenseAction : OfficeForm
    {
        public frmSelectLicenseAction(ResultObject result)
        {
            // This must run before the two label assignments, because the labels are null until it
            // has created them.
            InitializeComponent();
            labelResult.Text = result.ResultText;
            labelCode.Text = result.Status.Code;
        }

        private void InitializeComponent()
        {
            this.labelResult = new DevComponents.DotNetBar.LabelX();
            this.labelCode = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(12, 12);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(376, 60);
            this.labelResult.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelCode
            // 
            this.labelCode.ForeColor = System.Drawing.Color.Gray;
            this.labelCode.Location = new System.Drawing.Point(12, 78);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(376, 23);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(313, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "OK";
            // 
            // frmSelectLicenseAction
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.labelResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectLicenseAction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Website Optimization Wizard - Licence";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelResult;
        private DevComponents.DotNetBar.LabelX labelCode;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
