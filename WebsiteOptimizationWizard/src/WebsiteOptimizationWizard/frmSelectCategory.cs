/*
 * Lists the category names in the order of categoryIds, so list index i stands for categoryIds[i].
 * OK is enabled only after an entry is selected and then stores that id, while Cancel leaves
 * _returnID at -1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Lets the user choose a URL category from AppHost.PageNamesById; after OK, _returnID holds
    /// the chosen category's id.
    /// </summary>
    public class frmSelectCategory : OfficeForm
    {
        /// <summary>
        /// The chosen category's id, a key of AppHost.PageNamesById; read after OK.
        /// </summary>
        public int _returnID = -1;

        // Category ids, in the order of the list's entries.
        private List<int> categoryIds = new List<int>(AppHost.PageNamesById.Keys);

        public frmSelectCategory()
        {
            InitializeComponent();
            // The keys were copied once into categoryIds, so the entries and the ids share this
            // order.
            foreach (int id in categoryIds)
            {
                listCategories.Items.Add(AppHost.PageNamesById[id]);
            }
        }

        private void ListCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = listCategories.SelectedIndex >= 0;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // OK is enabled only while SelectedIndex is 0 or more, so the lookup gets a valid
            // index.
            _returnID = categoryIds[listCategories.SelectedIndex];
        }

        private void InitializeComponent()
        {
            this.listCategories = new System.Windows.Forms.ListBox();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // listCategories
            // 
            this.listCategories.Location = new System.Drawing.Point(12, 12);
            this.listCategories.Name = "listCategories";
            this.listCategories.Size = new System.Drawing.Size(276, 160);
            this.listCategories.TabIndex = 0;
            this.listCategories.SelectedIndexChanged += new System.EventHandler(this.ListCategories_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(132, 184);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(213, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // frmSelectCategory
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 222);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.listCategories);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Category";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listCategories;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
