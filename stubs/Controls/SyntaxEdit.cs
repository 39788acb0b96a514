// Stand-in for the Alternet code editor (Alternet.Editor.SyntaxEdit, Alternet.Common.EditBorderStyle): a multi-line Windows Forms text box.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alternet.Common
{
    public enum EditBorderStyle { None, Fixed3D, FixedSingle }
}

namespace Alternet.Editor
{
    [Flags]
    public enum GutterOptions { None = 0, PaintLineNumbers = 1 }

    public class GutterSettings
    {
        public GutterOptions Options { get; set; }
    }

    /// <summary>A multi-line text editor; Text and Lines hold its content.</summary>
    public class SyntaxEdit : TextBox
    {
        readonly GutterSettings gutter = new GutterSettings();

        public SyntaxEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }

        public SyntaxEdit(IContainer container) : this() { if (container != null) container.Add(this); }

        public GutterSettings Gutter { get { return gutter; } }

        public new Alternet.Common.EditBorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? Common.EditBorderStyle.None : base.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle ? Common.EditBorderStyle.FixedSingle : Common.EditBorderStyle.Fixed3D; }
            set { base.BorderStyle = value == Common.EditBorderStyle.None ? System.Windows.Forms.BorderStyle.None : value == Common.EditBorderStyle.FixedSingle ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
    }
}
