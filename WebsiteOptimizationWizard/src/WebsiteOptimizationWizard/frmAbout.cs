using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using DevComponents.DotNetBar;
using System.Reflection;

namespace WebsiteOptimizationWizard
{
	public class frmAbout : Form
	{
		private System.ComponentModel.IContainer components;
		private LabelX lblCopyright;
		private LabelX uiLabelXVersion;
		private LabelX uiLabelXLegalese1;
		private LabelX uiLabelXLegalese2;
		private LabelX uiLabelXLegalese3;
		private LabelX uiLabelXLegalese4;
		private LabelX uiLabelXHomePage;
		private LabelX uiLabelXContactUs;
		private LabelX uiLabelXSourceForge;
		private ButtonX uiButtonOK;
		private LabelX uiLabelXDotNetBar;
		private System.Windows.Forms.PictureBox pictureBox1;
		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			// An assembly version has all four parts defined, so this shows text such as 2.1.0.0.
			uiLabelXVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// The end year comes from the system clock at each load, not from the resources.
			lblCopyright.Text = string.Format("Copyright © 1999 - {0}", DateTime.Now.Year);
			this.lblCopyright.BackColor = Color.Transparent;
			// Transparent shows the parent's background, so these labels are reparented from the
			// form to pictureBox1 to let its image show through behind them.
			this.lblCopyright.Parent = this.pictureBox1;
			this.uiLabelXDotNetBar.Parent = this.pictureBox1;
			this.uiLabelXDotNetBar.BackColor = Color.Transparent;
		}

		private void uiButtonOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void uiLabelXHomePage_Click(object sender, System.EventArgs e)
		{
			Process.Start("http://www.product-home.example");
		}

		private void uiLabelXContactUs_Click(object sender, System.EventArgs e)
		{
			Process.Start("https://webmasterformz.com/feedbackz/index.php?f=FEEDBACK_FORM_ID");
		}

		private void uiLabelXSourceForge_Click(object sender, System.EventArgs e)
		{
			Process.Start("http://builds.example/wow_builds.html");
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
			this.uiLabelXHomePage = new DevComponents.DotNetBar.LabelX();
			this.uiLabelXLegalese4 = new DevComponents.DotNetBar.LabelX();
			this.uiLabelXLegalese3 = new DevComponents.DotNetBar.LabelX();
			this.uiLabelXLegalese2 = new DevComponents.DotNetBar.LabelX();
			this.uiLabelXSourceForge = new DevComponents.DotNetBar.LabelX();
			this.uiLabelXContactUs = new DevComponents.DotNetBar.LabelX();
			this.uiLabelXLegalese1 = new DevComponents.DotNetBar.LabelX();
			this.lblCopyright = new DevComponents.DotNetBar.LabelX();
			this.uiLabelXVersion = new DevComponents.DotNetBar.LabelX();
			this.uiButtonOK = new DevComponents.DotNetBar.ButtonX();
			this.uiLabelXDotNetBar = new DevComponents.DotNetBar.LabelX();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// uiLabelXHomePage
			// 
			this.uiLabelXHomePage.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXHomePage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.uiLabelXHomePage, "uiLabelXHomePage");
			this.uiLabelXHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiLabelXHomePage.ForeColor = System.Drawing.Color.Blue;
			this.uiLabelXHomePage.Name = "uiLabelXHomePage";
			this.uiLabelXHomePage.SingleLineColor = System.Drawing.Color.Transparent;
			this.uiLabelXHomePage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.uiLabelXHomePage.Click += new System.EventHandler(this.uiLabelXHomePage_Click);
			// 
			// uiLabelXLegalese4
			// 
			resources.ApplyResources(this.uiLabelXLegalese4, "uiLabelXLegalese4");
			this.uiLabelXLegalese4.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXLegalese4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.uiLabelXLegalese4.Name = "uiLabelXLegalese4";
			// 
			// uiLabelXLegalese3
			// 
			this.uiLabelXLegalese3.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXLegalese3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.uiLabelXLegalese3, "uiLabelXLegalese3");
			this.uiLabelXLegalese3.Name = "uiLabelXLegalese3";
			// 
			// uiLabelXLegalese2
			// 
			this.uiLabelXLegalese2.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXLegalese2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.uiLabelXLegalese2, "uiLabelXLegalese2");
			this.uiLabelXLegalese2.Name = "uiLabelXLegalese2";
			// 
			// uiLabelXSourceForge
			// 
			this.uiLabelXSourceForge.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXSourceForge.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.uiLabelXSourceForge, "uiLabelXSourceForge");
			this.uiLabelXSourceForge.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiLabelXSourceForge.ForeColor = System.Drawing.Color.Blue;
			this.uiLabelXSourceForge.Name = "uiLabelXSourceForge";
			this.uiLabelXSourceForge.Click += new System.EventHandler(this.uiLabelXSourceForge_Click);
			// 
			// uiLabelXContactUs
			// 
			this.uiLabelXContactUs.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXContactUs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.uiLabelXContactUs, "uiLabelXContactUs");
			this.uiLabelXContactUs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiLabelXContactUs.ForeColor = System.Drawing.Color.Blue;
			this.uiLabelXContactUs.Name = "uiLabelXContactUs";
			this.uiLabelXContactUs.Click += new System.EventHandler(this.uiLabelXContactUs_Click);
			// 
			// uiLabelXLegalese1
			// 
			this.uiLabelXLegalese1.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXLegalese1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.uiLabelXLegalese1, "uiLabelXLegalese1");
			this.uiLabelXLegalese1.Name = "uiLabelXLegalese1";
			// 
			// lblCopyright
			// 
			this.lblCopyright.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.lblCopyright.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblCopyright, "lblCopyright");
			this.lblCopyright.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// uiLabelXVersion
			// 
			resources.ApplyResources(this.uiLabelXVersion, "uiLabelXVersion");
			this.uiLabelXVersion.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.uiLabelXVersion.Name = "uiLabelXVersion";
			this.uiLabelXVersion.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// uiButtonOK
			// 
			this.uiButtonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.uiButtonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.uiButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.uiButtonOK, "uiButtonOK");
			this.uiButtonOK.Name = "uiButtonOK";
			this.uiButtonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.uiButtonOK.Click += new System.EventHandler(this.uiButtonOK_Click);
			// 
			// uiLabelXDotNetBar
			// 
			this.uiLabelXDotNetBar.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.uiLabelXDotNetBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.uiLabelXDotNetBar, "uiLabelXDotNetBar");
			this.uiLabelXDotNetBar.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uiLabelXDotNetBar.Name = "uiLabelXDotNetBar";
			this.uiLabelXDotNetBar.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// frmAbout
			// 
			this.AcceptButton = this.uiButtonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uiLabelXDotNetBar);
			this.Controls.Add(this.uiButtonOK);
			this.Controls.Add(this.uiLabelXSourceForge);
			this.Controls.Add(this.uiLabelXContactUs);
			this.Controls.Add(this.uiLabelXHomePage);
			this.Controls.Add(this.uiLabelXLegalese4);
			this.Controls.Add(this.uiLabelXLegalese3);
			this.Controls.Add(this.uiLabelXLegalese2);
			this.Controls.Add(this.uiLabelXVersion);
			this.Controls.Add(this.uiLabelXLegalese1);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmAbout_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
