// Stand-in for the Alternet code editor (Alternet.Editor.SyntaxEdit, Alternet.Common.EditBorderStyle): a multi-line Windows Forms text box.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alternet.Common
{
    public enum EditBorderStyle { None, FixedSingle, Fixed3D } // same values as System.Windows.Forms.BorderStyle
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

        public SyntaxEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }

        public SyntaxEdit(IContainer container) : this() { if (container != null) container.Add(this); }

        public GutterSettings Gutter { get; } = new GutterSettings();

        public new Alternet.Common.EditBorderStyle BorderStyle
        {
            get => (Alternet.Common.EditBorderStyle)base.BorderStyle;
            set { base.BorderStyle = (System.Windows.Forms.BorderStyle)value; }
        }
    }
}
