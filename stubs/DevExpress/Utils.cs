// Stand-in for DevExpress's controls (DevExpress.Utils, DevExpress.Utils.Paint, DevExpress.Data):
// only the members the plug-in uses, on plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Center }
    public enum VertAlignment { Default, Top }
    public enum WordWrap { Default, NoWrap }
    public enum DefaultBoolean { Default, True, False }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
    }

    public class ToolTipController : Component
    {
        // The one hook shared with the maker library's ClsCommonFun.ShowToolTip.
        internal readonly ToolTip Hint = new ToolTip();
        internal Control HintOwner;

        public ToolTipController(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public void SetSuperTip(Control control, object superTip)
        {
        }

        public void HideHint()
        {
            if (HintOwner != null)
                Hint.Hide(HintOwner);
            HintOwner = null;
        }
    }
}

namespace DevExpress.Utils.Paint
{
    internal class PaintPlaceholder
    {
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum ColumnSortMode { Default, Value }
}
