// Stand-in for DevExpress's controls (DevExpress.XtraEditors.Repository): only the members the plug-in uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Repository items store their settings without applying them, except a combo box's Items and
    /// TextEditStyle, which reach its editor. Their SelectedIndexChanged is never raised here,
    /// unlike the real item's.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public CheckStyles CheckStyle { get; set; }

        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object sender)
        {
            if (CheckedChanged != null)
                CheckedChanged(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private readonly DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject();
        private TextEditStyles textEditStyle;
        private ComboBoxEdit owner;

        public ComboBoxItemCollection Items { get { return items; } }
        public EditorButtonCollection Buttons { get { return buttons; } }
        public DevExpress.Utils.AppearanceObject Appearance { get { return appearance; } }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public bool ReadOnly { get; set; }

        internal ComboBoxEdit Owner
        {
            set
            {
                owner = value;
                items.Changed = owner.ItemsChanged;
            }
        }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                if (owner != null)
                    owner.EditStyleChanged();
            }
        }

        public event EventHandler SelectedIndexChanged;
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        private readonly ImageComboBoxItemCollection items = new ImageComboBoxItemCollection();
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        public ImageComboBoxItemCollection Items { get { return items; } }
        public EditorButtonCollection Buttons { get { return buttons; } }
        public ImageList LargeImages { get; set; }
        public ImageList SmallImages { get; set; }
    }
}
