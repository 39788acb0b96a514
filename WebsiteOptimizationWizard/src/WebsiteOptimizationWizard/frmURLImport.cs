/*
 * The Browse and Category buttons fill two read-only boxes, and their shared TextChanged handler
 * enables OK only when both boxes hold text. This keeps a category id chosen before the import can
 * run. On OK, the file's lines go to ProjectDatabase.ImportUrls, and the button's DialogResult
 * then closes the form once that call returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Imports the URLs of a text file (one a line) with one category into the open project through
    /// ProjectDatabase.ImportUrls; the caller refreshes the grid after OK.
    /// </summary>
    public class frmURLImport : OfficeForm
    {
        /// <summary>
        /// Stays -1 until a category is picked, and OK cannot be pressed while it is -1.
        /// </summary>
        int _ChosenCategory = -1;

        public frmURLImport()
        {
            InitializeComponent();
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Text (*.txt)|*.txt|All (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textFile.Text = dialog.FileName;
                }
            }
        }

        private void BtnCategory_Click(object sender, EventArgs e)
        {
            using (frmSelectCategory frmSelectCategory = new frmSelectCategory())
            {
                if (frmSelectCategory.ShowDialog() == DialogResult.OK)
                {
                    _ChosenCategory = frmSelectCategory._returnID;
                    textCategory.Text = AppHost.PageNamesById[_ChosenCategory];
                }
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = (textFile.Text != "" && textCategory.Text != "");
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Each line is trimmed and empty results are dropped, so the lines "  a.com ", "   "
            // and "b.com" give a.com and b.com. Duplicate lines are kept.
            ProjectDatabase.ImportUrls(File.ReadAllLines(textFile.Text).Select(line => line.Trim()).Where(line => line != "").ToList(), _ChosenCategory, false);
        }

        private void InitializeComponent()
        {
            this.textFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.textCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCategory = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // textFile
            // 
            this.textFile.Location = new System.Drawing.Point(12, 12);
            this.textFile.Name = "textFile";
            this.textFile.ReadOnly = true;
            this.textFile.Size = new System.Drawing.Size(295, 20);
            this.textFile.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.Location = new System.Drawing.Point(313, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 24);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // textCategory
            // 
            this.textCategory.Location = new System.Drawing.Point(12, 42);
            this.textCategory.Name = "textCategory";
            this.textCategory.ReadOnly = true;
            this.textCategory.Size = new System.Drawing.Size(295, 20);
            this.textCategory.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btnCategory
            // 
            this.btnCategory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCategory.Location = new System.Drawing.Point(313, 40);
            this.btnCategory.Name = "btnCategory";
            this.btnCategory.Size = new System.Drawing.Size(75, 24);
            this.btnCategory.TabIndex = 1;
            this.btnCategory.Text = "Category";
            this.btnCategory.Click += new System.EventHandler(this.BtnCategory_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(232, 76);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 26);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // frmURLImport
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 114);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCategory);
            this.Controls.Add(this.textCategory);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.textFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmURLImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import URLs";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.TextBoxX textFile;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.Controls.TextBoxX textCategory;
        private DevComponents.DotNetBar.ButtonX btnCategory;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
