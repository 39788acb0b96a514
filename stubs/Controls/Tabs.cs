// Stand-in for the DotNetBar tab control (SuperTabControl, SuperTabItem, SuperTabControlPanel and its colour tables), built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Tabs over a content area: a strip with one button per visible tab, and the selected tab's
    /// attached panel below it. Other panels in Controls are hidden.
    /// </summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, CanOverflow = true };
        readonly SubItemsCollection tabs;
        SuperTabItem selected;
        int wantedIndex;

        public SuperTabControl()
        {
            tabs = new SubItemsCollection(TabsChanged);
            Controls.Add(strip);
        }

        public SubItemsCollection Tabs => tabs;
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool CloseButtonOnTabsVisible { get; set; }
        /// <summary>
        /// In this stub the value is only stored and the tab buttons cannot be dragged into a new
        /// order, unlike DotNetBar, where this setting lets the user reorder tabs by dragging.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public SuperTabItem SelectedTab
        {
            get { return selected; }
            set
            {
                if (value != null && !tabs.Contains(value)) return;
                selected = value;
                if (value != null) wantedIndex = tabs.IndexOf(value);
                ShowSelected();
            }
        }

        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : tabs.IndexOf(selected); }
            set { wantedIndex = value; if (value >= 0 && value < tabs.Count) SelectedTab = tabs[value] as SuperTabItem; }
        }

        void TabsChanged()
        {
            strip.Items.Clear();
            foreach (BaseItem item in tabs) strip.Items.Add(item.View);
            if (selected == null || !tabs.Contains(selected))
                SelectedTab = (wantedIndex >= 0 && wantedIndex < tabs.Count ? tabs[wantedIndex] : tabs.Count > 0 ? tabs[Math.Min(wantedIndex, tabs.Count - 1)] : null) as SuperTabItem;
            else
                ShowSelected();
        }

        /// <summary>Marks the selected tab's button and shows only its attached control.</summary>
        internal void ShowSelected()
        {
            foreach (BaseItem item in tabs)
            {
                ToolStripButton button = item.View as ToolStripButton;
                if (button != null) button.Checked = item == selected;
            }
            foreach (Control c in Controls)
                if (c != strip) c.Visible = selected != null && c == selected.AttachedControl;
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == strip) return;
            e.Control.Dock = DockStyle.None;
            e.Control.Visible = selected != null && e.Control == selected.AttachedControl;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int h = strip.PreferredSize.Height;
            strip.SetBounds(0, 0, ClientSize.Width, h);
            foreach (Control c in Controls)
                if (c != strip) c.SetBounds(0, h, ClientSize.Width, Math.Max(0, ClientSize.Height - h));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The content panel of one tab.</summary>
    public class SuperTabControlPanel : Panel
    {
        SuperTabItem tabItem;

        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set { tabItem = value; if (value != null && value.AttachedControl == null) value.AttachedControl = this; }
        }
    }

    /// <summary>One tab: its caption button and the control attached to it.</summary>
    public class SuperTabItem : BaseItem
    {
        Control attachedControl;

        public SuperTabItem() : base(new TabButton()) { ((TabButton)View).Item = this; }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; SuperTabControl c = TabControl; if (c != null) c.ShowSelected(); }
        }

        public string Tooltip { get => View.ToolTipText; set { View.ToolTipText = value; } }
        public bool CloseButtonVisible { get; set; }
        /// <summary>
        /// Symbol and SymbolSet are only stored here and no symbol is drawn on the tab, unlike
        /// DotNetBar, which shows the chosen symbol beside the tab text.
        /// </summary>
        public string Symbol { get; set; }
        public eSymbolSet SymbolSet { get; set; }
        public SuperTabItemColorTable TabColor { get; set; }
        public bool GlobalItem { get; set; }

        internal SuperTabControl TabControl => View.Owner == null ? null : View.Owner.Parent as SuperTabControl;

        /// <summary>Removes the tab from its control and disposes its attached panel.</summary>
        public void Close()
        {
            SuperTabControl control = TabControl;
            if (Owner != null) Owner.Remove(this);
            if (attachedControl != null)
            {
                if (control != null) control.Controls.Remove(attachedControl);
                attachedControl.Dispose();
                attachedControl = null;
            }
        }

        void Select() { SuperTabControl c = TabControl; if (c != null) c.SelectedTab = this; }

        /// <summary>The tab's caption; selects on click, or closes when its close mark is clicked.</summary>
        sealed class TabButton : ToolStripButton
        {
            internal SuperTabItem Item;
            Point down;

            public TabButton() { TextAlign = ContentAlignment.MiddleLeft; }

            bool HasClose
            {
                get { SuperTabControl c = Item.TabControl; return Item.CloseButtonVisible && c != null && c.CloseButtonOnTabsVisible; }
            }

            Rectangle CloseBox => new Rectangle(Width - 16, (Height - 12) / 2, 12, 12);

            public override Size GetPreferredSize(Size constrainingSize)
            {
                Size s = base.GetPreferredSize(constrainingSize);
                return HasClose ? new Size(s.Width + 16, s.Height) : s;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                down = Owner.PointToClient(Control.MousePosition); // event coordinates differ between runtimes
                down.Offset(-Bounds.X, -Bounds.Y);
                base.OnMouseDown(e);
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                if (HasClose && CloseBox.Contains(down)) Item.Close(); else Item.Select();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                // Only the Normal and Selected states are used, and only the first colour of their
                // Background is painted, as a flat fill. DotNetBar paints the whole gradient and
                // also uses the mouse-over states.
                SuperTabItemStateColorTable colors = Item.TabColor == null ? null : Checked ? Item.TabColor.Default.Selected : Item.TabColor.Default.Normal;
                if (colors != null && colors.Background != null && colors.Background.Colors.Length > 0)
                    using (Brush b = new SolidBrush(colors.Background.Colors[0])) e.Graphics.FillRectangle(b, 0, 0, Width, Height);
                base.OnPaint(e);
                if (HasClose)
                {
                    Rectangle r = CloseBox;
                    e.Graphics.DrawLine(SystemPens.ControlText, r.Left + 3, r.Top + 3, r.Right - 3, r.Bottom - 3);
                    e.Graphics.DrawLine(SystemPens.ControlText, r.Left + 3, r.Bottom - 3, r.Right - 3, r.Top + 3);
                }
            }
        }
    }

    /// <summary>The menu and close boxes at the end of a tab strip; kept, not shown.</summary>
    public class SuperTabControlBox : BaseItem
    {
        public SuperTabControlBox() : base(new ToolStripLabel()) { }

        public BaseItem MenuBox { get; } = new ButtonItem();
        public BaseItem CloseBox { get; } = new ButtonItem();
        public SubItemsCollection SubItems { get; } = new SubItemsCollection(null);
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class SuperTabItemColorTable
    {
        public SuperTabColorStates Default { get; } = new SuperTabColorStates();
    }

    public class SuperTabColorStates
    {
        public SuperTabItemStateColorTable Selected { get; } = new SuperTabItemStateColorTable();
        public SuperTabItemStateColorTable SelectedMouseOver { get; } = new SuperTabItemStateColorTable();
        public SuperTabItemStateColorTable Normal { get; } = new SuperTabItemStateColorTable();
        public SuperTabItemStateColorTable MouseOver { get; } = new SuperTabItemStateColorTable();
    }

    public class SuperTabItemStateColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    public class SuperTabColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    public class SuperTabLinearGradientColorTable
    {
        public SuperTabLinearGradientColorTable(Color start, Color end) { Colors = new[] { start, end }; }
        public Color[] Colors { get; set; }
    }
}
