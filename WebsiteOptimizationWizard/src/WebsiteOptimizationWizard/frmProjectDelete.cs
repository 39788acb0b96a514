/*
 * Lets the user pick a saved project from a one-column grid and delete its files. The constructor
 * fetches the names from ProjectDatabase, and Load turns each name into a row. A row click stores
 * the chosen name in databaseName and enables the select button. The select handler refuses the
 * project that is currently open, asks for confirmation, then deletes the project's database file
 * and its list entry and closes the form.
 */
using System;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WebsiteOptimizationWizard.Properties;

namespace WebsiteOptimizationWizard
{
	public class frmProjectDelete : OfficeForm
	{
		private IContainer components = null;

		private ButtonX btnPrevious;

		private ButtonX btnSelect;

		private DevComponents.DotNetBar.SuperGrid.SuperGridControl supergridDelete;

		private DevComponents.DotNetBar.SuperGrid.GridColumn supergridTextColumn1;

		private LabelX labelX1;

		/// <summary>
		/// Filled by the constructor before Load reads it, so the grid shows the names as they were
		/// when the form was created.
		/// </summary>
		private List<string> projectList = new List<string>();

		/// <summary>
		/// Stays empty until a row is clicked, and afterwards holds the last clicked name.
		/// </summary>
		private string databaseName = "";

		public frmProjectDelete()
		{
			InitializeComponent();
			projectList = ProjectDatabase.GetProjectNames();
		}

		private void FrmProjectDelete_Load(object sender, EventArgs e)
		{
			var rows = supergridDelete.PrimaryGrid.Rows;
			rows.Clear();
			for (int i = 0; i <= projectList.Count - 1; i++)
			{
				var gridRow = new DevComponents.DotNetBar.SuperGrid.GridRow(projectList[i]);
				supergridDelete.PrimaryGrid.Rows.Add(gridRow);
			}
		}

		private void ProjectGrid_RowClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs e)
		{
			DevComponents.DotNetBar.SuperGrid.GridRow gridRow = e.GridRow as DevComponents.DotNetBar.SuperGrid.GridRow;
			if (gridRow != null)
			{
				databaseName = gridRow.Cells[0].Value.ToString();
				btnSelect.Enabled = true;
			}
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			// Plain string equality is case-sensitive, so "Shop" and "shop" count as different
			// projects here.
			if (databaseName == AppHost.State.ProjectName)
			{
				MessageBoxEx.Show(Resources.LocalizedText147, Resources.LocalizedText209, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (MessageBoxEx.Show(string.Format(Resources.LocalizedText148, databaseName), Resources.LocalizedText209, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// For a name "shop", the files are DataFolder\shop\appName.db and its list entry
				// DataFolder\Text data\shop.data.
				string path = AppHost.DataFolder + "\\" + databaseName + "\\appName.db";

				try
				{
					// If this delete throws, the second delete is skipped and the error is shown.
					// The form still closes afterwards.
					System.IO.File.Delete(path);
					System.IO.File.Delete(AppHost.DataFolder + "\\Text data\\" + databaseName + ".data");
				}
				catch (Exception ex)
				{
					MessageBoxEx.Show(ex.Message, Resources.LocalizedText073, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				Close();
			}
		}

		private void frmProjectDelete_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling stops the default help pointer mode, and the help browser opens instead.
			e.Cancel = true;
			AppHost.ShowBrowser(1100);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectDelete));
			btnSelect = new DevComponents.DotNetBar.ButtonX();
			btnPrevious = new DevComponents.DotNetBar.ButtonX();
			supergridDelete = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
			supergridTextColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
			labelX1 = new DevComponents.DotNetBar.LabelX();
			base.SuspendLayout();
			btnPrevious.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnPrevious.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			btnPrevious.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(btnPrevious, "ʼ͵ͷ");
			btnPrevious.Name = "ʼ͵ͷ";
			btnPrevious.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnPrevious.Symbol = "";
			btnPrevious.SymbolColor = System.Drawing.Color.Red;
			btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(btnSelect, "Ͱ͵ξ͸ͺ");
			btnSelect.Name = "Ͱ͵ξ͸ͺ";
			btnSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnSelect.Symbol = "";
			btnSelect.SymbolColor = System.Drawing.Color.Green;
			btnSelect.Click += new System.EventHandler(btnSelect_Click);
			supergridDelete.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			supergridDelete.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
			supergridDelete.ForeColor = System.Drawing.Color.Black;
			supergridDelete.LicenseKey = "YOUR-SUPERGRID-LICENSE-KEY";
			resources.ApplyResources(supergridDelete, "\u0378\u0378\u0378\u0378\u0378\u0379");
			supergridDelete.Name = "\u0378\u0378\u0378\u0378\u0378\u0379";
			supergridDelete.PrimaryGrid.AllowEdit = false;
			supergridDelete.PrimaryGrid.Columns.Add(supergridTextColumn1);
			supergridDelete.PrimaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			supergridDelete.PrimaryGrid.FocusCuesEnabled = false;
			supergridDelete.PrimaryGrid.InitialActiveRow = DevComponents.DotNetBar.SuperGrid.RelativeRow.None;
			supergridDelete.PrimaryGrid.InitialSelection = DevComponents.DotNetBar.SuperGrid.RelativeSelection.None;
			supergridDelete.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
			supergridDelete.PrimaryGrid.ShowRowHeaders = false;
			supergridDelete.RowClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(ProjectGrid_RowClick);
			supergridTextColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
			resources.ApplyResources(supergridTextColumn1, "ά\u0378ή\u0378Ϊ\u0378Ϋ");
			supergridTextColumn1.Name = "ά\u0378ή\u0378Ϋ";
			labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(labelX1, "\u0379·");
			labelX1.Name = "\u0379·";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = btnPrevious;
			base.Controls.Add(btnPrevious);
			base.Controls.Add(btnSelect);
			base.Controls.Add(supergridDelete);
			base.Controls.Add(labelX1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ʻ͵ί͹λϋ";
			base.ShowInTaskbar = false;
			base.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(frmProjectDelete_HelpButtonClicked);
			base.Load += new System.EventHandler(FrmProjectDelete_Load);
			base.ResumeLayout(false);
		}
	}
}
