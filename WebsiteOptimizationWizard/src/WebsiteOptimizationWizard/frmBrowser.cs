/*
 * Hosts a WebBrowser control in a window with Back, Forward and Print Preview toolbar buttons.
 * Each of the three constructors decides when the content loads: either at once by navigating, or
 * later through frmBrowser_SizeChanged. That handler navigates to strings starting with "http",
 * renders any other string itself as HTML through DocumentText, and unsubscribes itself so it runs
 * once. After each completed document, the Back and Forward buttons are enabled to match the
 * control's history.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
	public class frmBrowser : OfficeForm
	{

		bool m_LocalFile = false;
		string m_URLDocument = "";
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Bar Bar1;
		private DevComponents.DotNetBar.ButtonItem btnBrowse;
		private DevComponents.DotNetBar.ButtonItem btnBack;
		private DevComponents.DotNetBar.ButtonItem btnForward;
		private DevComponents.DotNetBar.ButtonItem btnPrintPreview;
		private System.Windows.Forms.WebBrowser webBrowser1;

		/// <summary>
		/// Loads nothing here; the content waits for the form's first size change, and m_LocalFile
		/// routes it through the first branch of frmBrowser_SizeChanged.
		/// </summary>
		public frmBrowser(string URL)
		{
			InitializeComponent();
			webBrowser1.ScriptErrorsSuppressed = true;
			this.m_URLDocument = URL;
			this.m_LocalFile = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}

		public frmBrowser(string Title, string URL)
		{

			InitializeComponent();

			// remember URL
			this.m_URLDocument = URL;

			// hide print button
			this.btnPrintPreview.Visible = false;

			// give title to form
			this.Text = Title;
			webBrowser1.Navigate(this.m_URLDocument);
			// Loaded here, so no size change loads it again.
			this.SizeChanged -= frmBrowser_SizeChanged;

		}

		public frmBrowser(string URLDocument, bool isURL, bool ShowToolbar, bool ShowPrint, System.Windows.Forms.FormWindowState FormState)
		{
			InitializeComponent();
			webBrowser1.ScriptErrorsSuppressed = true;
			this.m_URLDocument = URLDocument;
			this.WindowState = FormState;
			this.Bar1.Visible = ShowToolbar;
			this.btnPrintPreview.Visible = ShowPrint;
			if (isURL && URLDocument.StartsWith("http"))
				this.Text = "Browser - " + URLDocument;
			else if ((!isURL) && URLDocument.StartsWith("http"))
				this.Text = "Document Preview - " + URLDocument;
			else
				this.Text = "Document Preview";

			// Non-maximized forms get no size change when shown, so the SizeChanged handler loads
			// them now: it navigates to http addresses and renders other strings as HTML.
			if (FormState == System.Windows.Forms.FormWindowState.Maximized)
			{
				webBrowser1.Navigate(this.m_URLDocument);
			}
			else
				frmBrowser_SizeChanged(this, EventArgs.Empty);
		}

		private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			// Runs after each document finishes, so the buttons follow the history; e.g. both stay
			// disabled after the first page.
			btnBack.Enabled = webBrowser1.CanGoBack;
			btnForward.Enabled = webBrowser1.CanGoForward;
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			webBrowser1.GoBack();
		}

		private void btnForward_Click(object sender, System.EventArgs e)
		{
			webBrowser1.GoForward();
		}

		private void frmBrowser_SizeChanged(object sender, System.EventArgs e)
		{
			// Loads the content once; later resizes keep any navigation the user made.
			this.SizeChanged -= frmBrowser_SizeChanged;
			if (m_LocalFile)
			{
				if (m_URLDocument.StartsWith("http"))
				{
					webBrowser1.Navigate(m_URLDocument);
				}
				else
					this.webBrowser1.DocumentText = m_URLDocument;
			}
			else if ((!m_LocalFile) && m_URLDocument.StartsWith("http"))
				webBrowser1.Navigate(m_URLDocument);
			else
				this.webBrowser1.DocumentText = m_URLDocument;
		}

		private void btnPrintPreview_Click(object sender, System.EventArgs e)
		{
			webBrowser1.ShowPrintPreviewDialog();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so the null check skips it and
			// base.Dispose handles the child controls.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrowser));
			this.Bar1 = new DevComponents.DotNetBar.Bar();
			this.btnBrowse = new DevComponents.DotNetBar.ButtonItem();
			this.btnBack = new DevComponents.DotNetBar.ButtonItem();
			this.btnForward = new DevComponents.DotNetBar.ButtonItem();
			this.btnPrintPreview = new DevComponents.DotNetBar.ButtonItem();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.Bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// Bar1
			// 
			this.Bar1.AntiAlias = true;
			this.Bar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Bar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.Bar1.IsMaximized = false;
			this.Bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnBrowse,
            this.btnBack,
            this.btnForward,
            this.btnPrintPreview});
			this.Bar1.Location = new System.Drawing.Point(0, 0);
			this.Bar1.Name = "Bar1";
			this.Bar1.RoundCorners = false;
			this.Bar1.Size = new System.Drawing.Size(941, 33);
			this.Bar1.Stretch = true;
			this.Bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.Bar1.TabIndex = 0;
			this.Bar1.TabStop = false;
			this.Bar1.Text = "Bar1";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Symbol = "59382";
			this.btnBrowse.Text = "Browse";
			// 
			// btnBack
			// 
			this.btnBack.BeginGroup = true;
			this.btnBack.Name = "btnBack";
			this.btnBack.Symbol = "59332";
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnForward
			// 
			this.btnForward.Name = "btnForward";
			this.btnForward.Symbol = "59396";
			this.btnForward.Text = "Forward";
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.BeginGroup = true;
			this.btnPrintPreview.Name = "btnPrintPreview";
			this.btnPrintPreview.Symbol = "59397";
			this.btnPrintPreview.Text = "Preview";
			this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Location = new System.Drawing.Point(0, 33);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScriptErrorsSuppressed = true;
			this.webBrowser1.Size = new System.Drawing.Size(941, 589);
			this.webBrowser1.TabIndex = 1;
			this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
			// 
			// frmBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(941, 622);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.Bar1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBrowser";
			this.Text = "Document Preview";
			this.SizeChanged += new System.EventHandler(this.frmBrowser_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.Bar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
