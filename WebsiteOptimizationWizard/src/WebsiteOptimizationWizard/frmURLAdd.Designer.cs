using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Alternet.Editor;

namespace WebsiteOptimizationWizard
{
    public class frmURLAdd : OfficeForm
    {
        #region [Variables]
        int URLID = -1;
        string Keyword = "";
        int _ChosenCategory = -1;
        #endregion

        #region [Controls]
        private IContainer components;
        private LabelX textRequestLabel;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private CheckBoxX checkBoxX2;
        private LabelX labelX1;
        private ButtonX URLChooseCat;
        private TextBoxX textBoxX3;
        private SyntaxEdit textBoxX2;
        #endregion

        #region [Constructor]
        public frmURLAdd(int URLID, string Keyword)
        {
            InitializeComponent();
            this.URLID = URLID;
            this.Keyword = Keyword;

            if (URLID == -1)
            {
                this.Text = Properties.Resources.LocalizedText071;            
            }
            else if (URLID != -1)
            {
               
                this.Text = Properties.Resources.LocalizedText070;
                labelX1.Visible = false;
                textBoxX3.Visible = false;
                URLChooseCat.Visible = false;
                checkBoxX2.Visible = false;
               
                textRequestLabel.Text = Properties.Resources.LocalizedText069;
            }           
          
        }
        #endregion

        #region [Events]
        /// <summary>
        /// Adds the URL.
        /// </summary>
        private void AddURL(object sender, EventArgs e)
        {                     
            List<string> urls = textBoxX2.Lines.ToList<string>();
            for (int i = urls.Count - 1; i >= 0; i--)
            {
                if (urls[i] == "")
                {
                    urls.RemoveAt(i);
                }
            }  
            
            if (URLID == -1)
            {
                ProjectDatabase.ImportUrls(urls, _ChosenCategory, checkBoxX2.Checked);                    
            }
            else
            {
                if (URLID != -1)
                {
                    ProjectDatabase.ImportUrlsWithSource(urls, URLID, Keyword);
                }
            }
        }

        /// <summary>
        /// Urls the choose cat click.
        /// </summary>        
        private void URLChooseCatClick(object sender, EventArgs e)
        {
            using (frmSelectCategory frmSelectCategory = new frmSelectCategory())
            {
                if (frmSelectCategory.ShowDialog() == DialogResult.OK)
                {
                    _ChosenCategory = frmSelectCategory._returnID;
                    textBoxX3.Text = AppHost.PageNamesById[_ChosenCategory];
                }
            }
        }

        /// <summary>
        /// The URL list changed.
        /// </summary>
        private void TextBoxX2TextChanged(object sender, EventArgs e)
        {
            buttonX1.Enabled = (textBoxX2.Text != "" && (textBoxX3.Text != "" || URLID != -1));
        }

        /// <summary>
        /// Frms the URL add help button clicked.
        /// </summary>
        private void FrmURLAddHelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            AppHost.ShowBrowser(2040);
        }

        /// <summary>
        /// The category text changed.
        /// </summary>
        private void TextBoxX3TextChanged(object sender, EventArgs e)
        {
            buttonX1.Enabled = (textBoxX2.Text != "" && (textBoxX3.Text != "" || URLID != -1));
        }        
        #endregion

        #region [Designer]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmURLAdd));
            this.textRequestLabel = new LabelX();
            this.buttonX1 = new ButtonX();
            this.buttonX2 = new ButtonX();
            this.checkBoxX2 = new CheckBoxX();
            this.labelX1 = new LabelX();
            this.URLChooseCat = new ButtonX();
            this.textBoxX3 = new TextBoxX();
            this.textBoxX2 = new SyntaxEdit(this.components);
            this.SuspendLayout();
            // 
            // textRequestLabel
            // 
            this.textRequestLabel.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.textRequestLabel, StringDecoder.Decode(10507));
            this.textRequestLabel.Name = StringDecoder.Decode(10507);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, StringDecoder.Decode(10563));
            this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX1.DialogResult = DialogResult.OK;
            this.buttonX1.Name = StringDecoder.Decode(10563);
            this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.Symbol = StringDecoder.Decode(7740);
            this.buttonX1.SymbolColor = System.Drawing.Color.Green;
            this.buttonX1.Click += new EventHandler(this.AddURL);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX2.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonX2, StringDecoder.Decode(9485));
            this.buttonX2.Name = StringDecoder.Decode(9485);
            this.buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.Symbol = StringDecoder.Decode(9081);
            this.buttonX2.SymbolColor = System.Drawing.Color.Red;
            // 
            // checkBoxX2
            // 
            this.checkBoxX2.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.checkBoxX2, StringDecoder.Decode(7852));
            this.checkBoxX2.Name = StringDecoder.Decode(7852);
            this.checkBoxX2.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.labelX1, StringDecoder.Decode(10499));
            this.labelX1.Name = StringDecoder.Decode(10499);
            // 
            // URLChooseCat
            // 
            this.URLChooseCat.AccessibleRole = AccessibleRole.PushButton;
            this.URLChooseCat.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.URLChooseCat, StringDecoder.Decode(6754));
            this.URLChooseCat.Name = StringDecoder.Decode(6754);
            this.URLChooseCat.Style = eDotNetBarStyle.StyleManagerControlled;
            this.URLChooseCat.Symbol = StringDecoder.Decode(8916);
            this.URLChooseCat.SymbolSize = 10f;
            this.URLChooseCat.Click += new EventHandler(this.URLChooseCatClick);
            // 
            // textBoxX3
            // 
            resources.ApplyResources(this.textBoxX3, StringDecoder.Decode(8146));
            this.textBoxX3.BackColor = System.Drawing.Color.White;
            this.textBoxX3.Border.Class = StringDecoder.Decode(10029);
            this.textBoxX3.Border.CornerType = eCornerType.Square;
            this.textBoxX3.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxX3.ForeColor = System.Drawing.Color.Black;
            this.textBoxX3.Name = StringDecoder.Decode(8146);
            this.textBoxX3.PreventEnterBeep = true;
            this.textBoxX3.ReadOnly = true;
            this.textBoxX3.TextChanged += new EventHandler(this.TextBoxX3TextChanged);
            // 
            // textBoxX2
            // 
            this.textBoxX2.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxX2.BorderStyle = Alternet.Common.EditBorderStyle.None;
            this.textBoxX2.Cursor = Cursors.IBeam;
            resources.ApplyResources(this.textBoxX2, StringDecoder.Decode(6779));
            this.textBoxX2.Gutter.Options = Alternet.Editor.GutterOptions.PaintLineNumbers;
            this.textBoxX2.Name = StringDecoder.Decode(6779);
            this.textBoxX2.TextChanged += new EventHandler(this.TextBoxX2TextChanged);
            // 
            // frmURLAdd
            // 
            this.AcceptButton = this.buttonX1;
            resources.ApplyResources(this, StringDecoder.Decode(10657));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonX2;
            this.Controls.Add(this.textBoxX2);
            this.Controls.Add(this.URLChooseCat);
            this.Controls.Add(this.textBoxX3);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.checkBoxX2);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.textRequestLabel);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.Decode(6775);
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new CancelEventHandler(this.FrmURLAddHelpButtonClicked);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
