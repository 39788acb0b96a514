// Stand-in for the DotNetBar bars and their items (Bar, BaseItem, ButtonItem, LabelItem, ProgressBarItem), built on a Windows Forms ToolStrip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An item of a bar, menu or tab strip. The item is the model; View is the ToolStripItem that shows it.
    /// </summary>
    public abstract class BaseItem : Component
    {
        internal readonly ToolStripItem View;
        internal SubItemsCollection Owner;
        bool beginGroup;

        protected BaseItem(ToolStripItem view)
        {
            View = view;
            View.Click += (s, e) => OnClick(e);
        }

        public event EventHandler Click;
        protected virtual void OnClick(EventArgs e) { if (Click != null) Click(this, e); }

        public string Name { get => View.Name; set { View.Name = value; } }
        public virtual string Text { get => View.Text; set { View.Text = value; } }
        public object Tag { get; set; }
        public bool Enabled { get => View.Enabled; set { View.Enabled = value; } }

        public virtual bool Visible
        {
            get { return View.Available; }
            set { View.Available = value; if (Owner != null) Owner.Changed(); }
        }

        public int Width { get => View.Width; set { View.AutoSize = false; View.Width = value; } }

        /// <summary>Shows a separator before this item.</summary>
        public bool BeginGroup
        {
            get { return beginGroup; }
            set { beginGroup = value; if (Owner != null) Owner.Changed(); }
        }

        public eItemAlignment ItemAlignment
        {
            get { return View.Alignment == ToolStripItemAlignment.Right ? eItemAlignment.Far : eItemAlignment.Near; }
            set { View.Alignment = value == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left; }
        }

        public void Refresh() { View.Invalidate(); }
    }

    /// <summary>The items of a bar, a menu item or a tab control, in order.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        readonly Action changed;
        internal SubItemsCollection(Action changed) { this.changed = changed; }

        internal void Changed() { if (changed != null) changed(); }

        public new int Add(BaseItem item) { base.Add(item); return Count - 1; }
        public void AddRange(BaseItem[] items) { foreach (BaseItem item in items) base.Add(item); }

        protected override void InsertItem(int index, BaseItem item)
        {
            if (item.Owner != null && item.Owner != this) item.Owner.Remove(item);
            item.Owner = this;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            this[index].Owner = null;
            item.Owner = this;
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (BaseItem item in this) item.Owner = null;
            base.ClearItems();
            Changed();
        }

        /// <summary>Puts the views of the items into a ToolStrip collection, with separators for BeginGroup.</summary>
        internal void Fill(ToolStripItemCollection target)
        {
            target.Clear();
            for (int i = 0; i < Count; i++)
            {
                BaseItem item = this[i];
                if (item.BeginGroup && i > 0) target.Add(new ToolStripSeparator { Available = item.Visible, Alignment = item.View.Alignment });
                target.Add(item.View);
            }
        }
    }

    /// <summary>A button of a toolbar or an entry of a menu; its SubItems drop down.</summary>
    public class ButtonItem : BaseItem
    {
        readonly SubItemsCollection subItems;

        public ButtonItem() : base(new ToolStripMenuItem())
        {
            subItems = new SubItemsCollection(() => subItems.Fill(((ToolStripMenuItem)View).DropDownItems));
        }

        public SubItemsCollection SubItems => subItems;
        /// <summary>
        /// Symbol, SymbolSize and ButtonStyle are only stored in this stub and change nothing
        /// shown. DotNetBar's ButtonItem draws the symbol and lays out image and text by them.
        /// </summary>
        public string Symbol { get; set; }
        public float SymbolSize { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
    }

    /// <summary>A text shown on a bar.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() : base(new ToolStripLabel()) { }

        public int PaddingLeft
        {
            get { return View.Padding.Left; }
            set { Padding p = View.Padding; View.Padding = new Padding(value, p.Top, p.Right, p.Bottom); }
        }
    }

    /// <summary>A progress bar on a bar, with its Text drawn across it.</summary>
    public class ProgressBarItem : BaseItem
    {
        readonly ElementStyle backStyle = new ElementStyle { TextColor = Color.Black };
        int value, minimum, maximum = 100;

        public ProgressBarItem() : base(new ProgressView()) { ((ProgressView)View).Item = this; Width = 100; }

        public event EventHandler ValueChanged;

        public int Value
        {
            get { return value; }
            set
            {
                if (this.value == value) return;
                this.value = value;
                View.Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public int Minimum { get => minimum; set { minimum = value; View.Invalidate(); } }
        public int Maximum { get => maximum; set { maximum = value; View.Invalidate(); } }
        public override string Text { get => base.Text; set { base.Text = value; View.Invalidate(); } }
        public bool TextVisible { get; set; }
        /// <summary>
        /// ProgressType is only stored, so a Marquee item is painted as a standard bar at its
        /// Value. DotNetBar's ProgressBarItem animates a marquee instead.
        /// </summary>
        public eProgressItemType ProgressType { get; set; }
        public ElementStyle BackStyle => backStyle;
        /// <summary>
        /// The painting below ignores ChunkColor2 and ChunkGradientAngle and fills with the system
        /// highlight colour, whereas DotNetBar colours the chunk by them.
        /// </summary>
        public Color ChunkColor2 { get; set; }
        public float ChunkGradientAngle { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }

        sealed class ProgressView : ToolStripItem
        {
            internal ProgressBarItem Item;

            protected override void OnPaint(PaintEventArgs e)
            {
                Rectangle r = new Rectangle(1, 2, Width - 3, Height - 5);
                e.Graphics.FillRectangle(SystemBrushes.Window, r);
                int range = Item.maximum - Item.minimum;
                int done = Math.Max(0, Math.Min(range, Item.value - Item.minimum));
                if (range > 0 && done > 0)
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, r.X, r.Y, r.Width * done / range, r.Height);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                if (Item.TextVisible && !string.IsNullOrEmpty(Text))
                    TextRenderer.DrawText(e.Graphics, Text, Font, r, Item.backStyle.TextColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    /// <summary>A menu bar, toolbar or status bar holding BaseItems.</summary>
    public class Bar : ToolStrip, ISupportInitialize
    {
        readonly SubItemsCollection items;
        eBarType barType;

        public Bar()
        {
            items = new SubItemsCollection(() => items.Fill(base.Items));
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public new SubItemsCollection Items => items;

        /// <summary>A status bar docks at the bottom, the others at the top.</summary>
        public eBarType BarType
        {
            get { return barType; }
            set { barType = value; Dock = value == eBarType.StatusBar ? DockStyle.Bottom : DockStyle.Top; }
        }

        /// <summary>
        /// These six properties are only stored, so the bar keeps the ToolStrip look and takes its
        /// docking from BarType alone. DotNetBar's Bar draws according to Style and RoundCorners.
        /// </summary>
        public bool MenuBar { get; set; }
        public bool AntiAlias { get; set; }
        public bool IsMaximized { get; set; }
        public bool RoundCorners { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eDockSide DockSide { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
