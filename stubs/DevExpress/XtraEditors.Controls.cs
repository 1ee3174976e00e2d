// Stand-in for DevExpress's controls (DevExpress.XtraEditors.Controls): only the members the plug-in uses.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Item and button types keep only what the editors read back: the kind given to an
    /// EditorButton and the image index given to an ImageComboBoxItem are dropped, whereas the real
    /// constructors keep them as Kind and ImageIndex.
    /// </summary>
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, HotFlat }
    public enum CheckStyles { Standard, Radio }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class EditorButtonCollection
    {
        private readonly List<EditorButton> list = new List<EditorButton>();

        /// <summary>
        /// Buttons added here are stored but never drawn, while the real collection's buttons
        /// appear on the editor.
        /// </summary>
        public void AddRange(EditorButton[] buttons)
        {
            list.AddRange(buttons);
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class ListBoxItem
    {
        private object value;
        internal ListBox Owner;

        public ListBoxItem(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                if (Owner != null)
                    Owner.Invalidate();
            }
        }

        public override string ToString()
        {
            return value == null ? "" : value.ToString();
        }
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) : base(value)
        {
            ImageIndex = imageIndex;
        }

        public int ImageIndex { get; set; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class ImageComboBoxItemCollection
    {
        private readonly List<ImageComboBoxItem> list = new List<ImageComboBoxItem>();

        public void AddRange(ImageComboBoxItem[] items)
        {
            list.AddRange(items);
        }
    }

    /// <summary>The items of a combo box editor, shown by ToString.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> list = new List<object>();
        internal System.Action Changed;

        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index]; } }

        public int Add(object item)
        {
            list.Add(item);
            OnChanged();
            return list.Count - 1;
        }

        public void AddRange(object[] items)
        {
            list.AddRange(items);
            OnChanged();
        }

        public void Insert(int index, object item)
        {
            list.Insert(index, item);
            OnChanged();
        }

        public void Clear()
        {
            list.Clear();
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
