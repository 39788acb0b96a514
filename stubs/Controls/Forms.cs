// Stand-in for the DotNetBar forms, simple controls, styles and enums (DevComponents.DotNetBar, .Controls, .Metro.ColorTables, DevComponents.Editors), built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Each enum here has only the members listed, a few of those in the DotNetBar enum of the same
    /// name.
    /// </summary>
    public enum eBarType { Toolbar, MenuBar, StatusBar }
    public enum eButtonColor { Flat, BlueWithBackground, OrangeWithBackground }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eColorSchemePart { None, PanelBorder, PanelText }
    public enum eCornerType { Inherit, Square, Rounded }
    public enum eDockSide { None, Top, Bottom, Left, Right, Document }
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, VS2005 }
    public enum eItemAlignment { Near, Far }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eProgressBarItemColor { Normal, Paused, Error }
    public enum eProgressItemType { Standard, Marquee }
    public enum eShortcut { None, F2 }
    public enum eStyle { Metro }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue, VisualStudio2010Document }
    public enum eSymbolSet { Awesome, Material }

    /// <summary>Appearance settings of an element; kept, not drawn.</summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public Color TextColor { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public string Class { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public int CornerDiameter { get; set; }
    }

    /// <summary>Window whose TitleText is its caption.</summary>
    public class OfficeForm : Form
    {
        public string TitleText { get => Text; set { Text = value; } }
        public bool EnableGlass { get; set; }
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// ColorTable, Style and the Symbol properties are only stored in this stub, so the button
        /// keeps the plain Windows Forms look. DotNetBar's ButtonX colours itself by them and draws
        /// the symbol.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public float SymbolSize { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Color SingleLineColor { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>Horizontal alignment of the text, kept on the vertical middle.</summary>
        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }

        public LabelX() { TextAlign = ContentAlignment.MiddleLeft; }
    }

    /// <summary>Keeps the look settings of a global theme.</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { if (container != null) container.Add(this); }
        /// <summary>
        /// ManagerStyle and MetroColorParameters are only stored in this stub. DotNetBar's
        /// StyleManager restyles the application's DotNetBar controls when they are set.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; private set; }
        public Color BaseColor { get; private set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }

        /// <summary>When set, Enter in a single-line box is swallowed instead of beeping.</summary>
        public bool PreventEnterBeep { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && !Multiline && e.KeyChar == '\r') e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FocusCuesEnabled { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A titled frame around other controls.</summary>
    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>A horizontal separator line across the middle of its bounds.</summary>
    public class Line : Control
    {
        public Line()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            ForeColor = SystemColors.ControlDark;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor))
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
        }
    }
}

namespace DevComponents.Editors
{
    public class InputButtonSettings
    {
        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }
    }

    /// <summary>Whole-number input; values outside MinValue..MaxValue are clamped.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            DecimalPlaces = 0;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue { get => (int)Minimum; set { Minimum = value; } }
        public int MaxValue { get => (int)Maximum; set { Maximum = value; } }
        /// <summary>
        /// ShowUpDown and ButtonFreeText are only stored, so the NumericUpDown spin buttons always
        /// show and no shortcut is handled. DotNetBar's IntegerInput shows its up-down buttons only
        /// when ShowUpDown is true.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
    }
}
