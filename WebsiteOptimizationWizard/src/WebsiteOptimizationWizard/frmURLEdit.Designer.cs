using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alternet.Editor;

namespace WebsiteOptimizationWizard
{
    public class frmURLEdit : OfficeForm
    {
        #region [Variables]
        public int catID = -1;    
        #endregion

        #region [Objects]
        public GridRow _inRow;
        #endregion

        #region [Controls]
        private IContainer components;
        private LabelX labelX1;
        private TextBoxX textBoxX1;
        private LabelX labelX2;
        private TextBoxX textBoxX2;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private LabelX labelX3;
        private ButtonX URLChooseCat;
        private TextBoxX textBoxX3;
        #endregion

        #region [Constructor]
        public frmURLEdit(GridRow inRow)
        {
            InitializeComponent();
            _inRow = inRow;
            catID = Convert.ToInt32(_inRow.Cells[6].Value);
        }
        #endregion

        #region [Events]
        /// <summary>
        /// Form on load.
        /// </summary>
        private void FrmURLEditLoad(object sender, EventArgs e)
        {
            textBoxX1.Text = _inRow.Cells[1].Value.ToString();
            textBoxX2.Text = _inRow.Cells[2].Value.ToString();
            buttonX1.Enabled = IsOkButtonEnabled();

            if (Convert.ToInt32(_inRow.Cells[6].Value) == -1)
            {
                textBoxX3.Text = _inRow.Cells[3].Value.ToString();
            }
            else
            {
                textBoxX3.Text = AppHost.PageNamesById[Convert.ToInt32(_inRow.Cells[6].Value)];
            }              
        }

        /// <summary>
        /// Determines whether [is ok button enabled].
        /// </summary>
        private bool IsOkButtonEnabled()
        {
            if (textBoxX1.Text.StartsWith("http://") && catID != -1 && textBoxX1.Text != "" && textBoxX2.Text != "")
            {
                return (true);
            }
            return (false);            
        }

        /// <summary>
        /// Texts the box x1 text changed.
        /// </summary>
        private void TextBoxX1TextChanged(object sender, EventArgs e)
        {           
            buttonX1.Enabled = IsOkButtonEnabled();
        }

        /// <summary>
        /// Texts the box x2 text changed.
        /// </summary>
        private void TextBoxX2TextChanged(object sender, EventArgs e)
        {
            buttonX1.Enabled = IsOkButtonEnabled();  
        }

        /// <summary>
        /// Button x1 click.
        /// </summary>
        private void ButtonX1Click(object sender, EventArgs e)
        {         
            bool inserted = HistoryDatabase.InsertHistoryRecord(Convert.ToInt32(_inRow.Cells[0].Value), textBoxX1.Text.Trim(), textBoxX2.Text.Trim(), catID);
            if (inserted)
            {
                _inRow.Cells[1].Value = textBoxX1.Text.Trim();
                _inRow.Cells[2].Value = textBoxX2.Text.Trim();
                _inRow.Cells[3].Value = AppHost.PageNamesById[catID];            
                _inRow.Tag = 0;
                base.DialogResult = DialogResult.OK;
                return;
            }
            base.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Chooses the category.
        /// </summary>
        private void URLChooseCatClick(object sender, EventArgs e)
        {
            using (frmSelectCategory frmSelectCategory = new frmSelectCategory())
            {
                if (frmSelectCategory.ShowDialog() == DialogResult.OK)
                {
                    catID = frmSelectCategory._returnID;
                    textBoxX3.Text = AppHost.PageNamesById[catID];
                    buttonX1.Enabled = IsOkButtonEnabled();
                }
            }
        }

        /// <summary>
        /// Texts the box x2 key down.
        /// </summary>
        private void TextBoxX2KeyDown(object sender, KeyEventArgs e)
        {
            textBoxX2.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Frms the URL edit help button clicked.
        /// </summary>
        private void FrmURLEditHelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            AppHost.ShowBrowser(2060);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmURLEdit));
            this.labelX1 = new LabelX();
            this.textBoxX1 = new TextBoxX();
            this.labelX2 = new LabelX();
            this.textBoxX2 = new TextBoxX();
            this.buttonX1 = new ButtonX();
            this.buttonX2 = new ButtonX();
            this.labelX3 = new LabelX();
            this.URLChooseCat = new ButtonX();
            this.textBoxX3 = new TextBoxX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.labelX1, StringDecoder.Decode(10507));
            this.labelX1.Name = StringDecoder.Decode(10507);
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.Color.White;
            this.textBoxX1.Border.Class = StringDecoder.Decode(10029);
            this.textBoxX1.Border.CornerType = eCornerType.Square;
            this.textBoxX1.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxX1, StringDecoder.Decode(9277));
            this.textBoxX1.Name = StringDecoder.Decode(9277);
            this.textBoxX1.PreventEnterBeep = true;
            this.textBoxX1.TextChanged += new EventHandler(this.TextBoxX1TextChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.labelX2, StringDecoder.Decode(10499));
            this.labelX2.Name = StringDecoder.Decode(10499);
            // 
            // textBoxX2
            // 
            this.textBoxX2.BackColor = System.Drawing.Color.White;
            this.textBoxX2.Border.Class = StringDecoder.Decode(10029);
            this.textBoxX2.Border.CornerType = eCornerType.Square;
            this.textBoxX2.DisabledBackColor = System.Drawing.Color.White;
            this.textBoxX2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBoxX2, StringDecoder.Decode(9939));
            this.textBoxX2.Name = StringDecoder.Decode(9939);
            this.textBoxX2.PreventEnterBeep = true;
            this.textBoxX2.TextChanged += new EventHandler(this.TextBoxX2TextChanged);
            this.textBoxX2.KeyDown += new KeyEventHandler(this.TextBoxX2KeyDown);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX1.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonX1, StringDecoder.Decode(10563));
            this.buttonX1.Name = StringDecoder.Decode(10563);
            this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.Symbol = StringDecoder.Decode(7740);
            this.buttonX1.SymbolColor = System.Drawing.Color.Green;
            this.buttonX1.Click += new EventHandler(this.ButtonX1Click);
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
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.labelX3, StringDecoder.Decode(10523));
            this.labelX3.Name = StringDecoder.Decode(10523);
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
            // 
            // frmURLEdit
            // 
            this.AcceptButton = this.buttonX1;
            resources.ApplyResources(this, StringDecoder.Decode(10657));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonX2;
            this.Controls.Add(this.URLChooseCat);
            this.Controls.Add(this.textBoxX3);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.textBoxX2);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.textBoxX1);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.Decode(6721);
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new CancelEventHandler(this.FrmURLEditHelpButtonClicked);
            this.Load += new EventHandler(this.FrmURLEditLoad);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
