/*
 * The constructor subscribes to InitializationUpdate before Shown can fire, so every progress
 * event reaches the bar and the label. Shown starts DoInitialization and awaits it, and the
 * finally block closes the window even when that call throws.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebsiteOptimizationWizard.Core;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Start-up window: runs the initialization (first-start language, licence check), shows its
    /// progress and closes itself when it has ended, which lets frmMain go on.
    /// </summary>
    public class frmSplash : OfficeForm
    {
        private Initialization initialization = new Initialization();

        public frmSplash()
        {
            InitializeComponent();
            initialization.InitializationUpdate += Initialization_InitializationUpdate;
        }

        private async void FrmSplash_Shown(object sender, EventArgs e)
        {
            try
            {
                await initialization.DoInitialization();
            }
            finally
            {
                Close();
            }
        }

        private void Initialization_InitializationUpdate(object sender, InitializationUpdateArgs e)
        {
            // Maximum is set before Value because a ProgressBar throws when Value falls outside
            // Minimum..Maximum. For example, an update of 7 of 10 arriving after a Maximum of 5
            // would throw if Value were set first.
            progressInit.Maximum = e.UpdateValueMax;
            progressInit.Value = e.UpdateValue;
            labelStatus.Text = e.UpdateMessage;
            Refresh();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new DevComponents.DotNetBar.LabelX();
            this.labelStatus = new DevComponents.DotNetBar.LabelX();
            this.progressInit = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(396, 32);
            this.labelTitle.Text = "Website Optimization Wizard";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 56);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(396, 23);
            // 
            // progressInit
            // 
            this.progressInit.Location = new System.Drawing.Point(12, 86);
            this.progressInit.Name = "progressInit";
            this.progressInit.Size = new System.Drawing.Size(396, 18);
            // 
            // frmSplash
            // 
            this.ClientSize = new System.Drawing.Size(420, 116);
            this.Controls.Add(this.progressInit);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Website Optimization Wizard";
            this.Shown += new System.EventHandler(this.FrmSplash_Shown);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelTitle;
        private DevComponents.DotNetBar.LabelX labelStatus;
        private System.Windows.Forms.ProgressBar progressInit;
    }
}
