/*
 * Shows saved project names in a one-column grid and records which one the user clicks. The
 * constructor loads the names from ProjectDatabase, and Load turns each name into a row. A row
 * click copies the row's first cell into the public databaseName field and enables the select
 * button. The select button carries DialogResult.OK and the previous button carries Cancel, so the
 * dialog closes with one of these two results.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WebsiteOptimizationWizard.Properties;

namespace WebsiteOptimizationWizard
{
	public class frmProjectOpen : OfficeForm
	{
		private List<string> projectList = new List<string>();

		/// <summary>
		/// Public, and empty until a row is clicked; it keeps the last clicked name after the
		/// dialog closes.
		/// </summary>
		public string databaseName = "";

		private IContainer components = null;

		private LabelX labelX1;

		private DevComponents.DotNetBar.SuperGrid.SuperGridControl supergridOpen;

        private DevComponents.DotNetBar.SuperGrid.GridColumn supergridTextColumn1;

        private ButtonX btnSelect;

        private ButtonX btnPrevious;

        public frmProjectOpen()
        {
            InitializeComponent();
            projectList = ProjectDatabase.GetProjectNames();
        }

        private void FrmProjectOpen_Load(object sender, EventArgs e)
        {
            var rows = supergridOpen.PrimaryGrid.Rows;
            // Starts from an empty grid, so each name in projectList appears exactly once.
            rows.Clear();
            for (int i = 0; i <= projectList.Count - 1; i++)
            {
                DevComponents.DotNetBar.SuperGrid.GridRow gridRow = new DevComponents.DotNetBar.SuperGrid.GridRow(projectList[i]);
                supergridOpen.PrimaryGrid.Rows.Add(gridRow);
            }
        }

        private void ProjectGrid_RowClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs e)
        {
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow = e.GridRow as DevComponents.DotNetBar.SuperGrid.GridRow;
            if (gridRow != null)
            {
                // The grid has a single column, so cell 0 holds the project name that Load placed
                // in the row.
                databaseName = gridRow.Cells[0].Value.ToString();
                btnSelect.Enabled = true;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        private void FrmProjectOpen_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            // Cancelling stops the default help pointer mode and opens the help browser instead.
            AppHost.ShowBrowser(2030);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectOpen));
            labelX1 = new DevComponents.DotNetBar.LabelX();
            supergridOpen = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            supergridTextColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            btnSelect = new DevComponents.DotNetBar.ButtonX();
            btnPrevious = new DevComponents.DotNetBar.ButtonX();
            base.SuspendLayout();
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(labelX1, "\u0379·");
            labelX1.Name = "\u0379·";
            supergridOpen.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            supergridOpen.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            supergridOpen.ForeColor = System.Drawing.Color.Black;
            supergridOpen.LicenseKey = "YOUR-SUPERGRID-LICENSE-KEY";
            resources.ApplyResources(supergridOpen, "\u0378\u0378\u0378\u0378\u0378\u0379");
            supergridOpen.Name = "\u0378\u0378\u0378\u0378\u0378\u0379";
            supergridOpen.PrimaryGrid.AllowEdit = false;
            supergridOpen.PrimaryGrid.Columns.Add(supergridTextColumn1);
            supergridOpen.PrimaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            supergridOpen.PrimaryGrid.FocusCuesEnabled = false;
            supergridOpen.PrimaryGrid.InitialActiveRow = DevComponents.DotNetBar.SuperGrid.RelativeRow.None;
            supergridOpen.PrimaryGrid.InitialSelection = DevComponents.DotNetBar.SuperGrid.RelativeSelection.None;
            supergridOpen.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            supergridOpen.PrimaryGrid.ShowRowHeaders = false;
            supergridOpen.RowClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(ProjectGrid_RowClick);
            supergridTextColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            resources.ApplyResources(supergridTextColumn1, "ά\u0378ή\u0378Ϊ\u0378Ϋ");
            supergridTextColumn1.Name = "ά\u0378ή\u0378Ϋ";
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
            base.AcceptButton = btnSelect;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = btnPrevious;
            base.Controls.Add(btnPrevious);
            base.Controls.Add(btnSelect);
            base.Controls.Add(supergridOpen);
            base.Controls.Add(labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ʻ͵ί͹λϊ";
            base.ShowInTaskbar = false;
            base.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(FrmProjectOpen_HelpButtonClicked);
            base.Load += new System.EventHandler(FrmProjectOpen_Load);
            base.ResumeLayout(false);
        }
    }
}
