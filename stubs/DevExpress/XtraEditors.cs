// Stand-in for DevExpress's controls (DevExpress.XtraEditors): only the members the plug-in uses,
// each built on the plain WinForms control it resembles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The editors are plain WinForms controls with DevExpress-style members layered on. Many of
    /// those members only store what they are given: the Appearance objects, BorderStyle, Buttons,
    /// ToolTip and most of the empty BeginInit and EndInit pairs change nothing on screen, whereas
    /// the real controls paint and initialize from them. Where a member does act, it maps onto the
    /// wrapped control, so ReadOnly, MaxLength and Caption pass straight to the text box or check
    /// box underneath.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Vertical }

    public class XtraForm : Form
    {
        /// <summary>The designers sized the forms for their font's 6×12 (AutoScaleDimensions) or 6×15
        /// (AutoScaleBaseSize) metrics, and code sets form sizes at that scale. Mono measures its
        /// fonts otherwise and would rescale the controls, so the forms keep their design scale.</summary>
        public new AutoScaleMode AutoScaleMode { get; set; }
        public new Size AutoScaleBaseSize { get; set; }

        /// <summary>A dialog that disposes itself ends its ShowDialog, as it does on Windows. Mono's
        /// modal loop never ends once the dialog's handle is gone, so the loop is ended first and
        /// the form disposed after it.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal && IsHandleCreated)
            {
                if (afterModal == null)
                {
                    if (DialogResult == DialogResult.None)
                        DialogResult = DialogResult.Cancel;
                    afterModal = new Timer();
                    afterModal.Interval = 10;
                    afterModal.Tick += (s, e) =>
                    {
                        if (!Modal)
                        {
                            afterModal.Dispose();
                            Dispose();
                        }
                    };
                    afterModal.Start();
                }
                return;
            }
            base.Dispose(disposing);
        }

        private Timer afterModal;
    }

    public class XtraUserControl : UserControl
    {
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default; FitHeight(); }
        }

        /// <summary>Vertical: the height grows to fit the text at the label's width.</summary>
        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical)
                return;
            Size text = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = Math.Max(Height, Math.Max(text.Height, Font.Height) + Padding.Vertical);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        /// <summary>
        /// Hides Label.BorderStyle, so no border is drawn for any value, while the real label draws
        /// the chosen border style.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
    }

    /// <summary>Properties shared by the text editors; ISupportInitialize with public BeginInit/EndInit.</summary>
    public class TextEditProperties : ISupportInitialize
    {
        private readonly TextBoxBase owner;
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly MaskProperties mask = new MaskProperties();
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public TextEditProperties(TextBoxBase owner)
        {
            this.owner = owner;
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public MaskProperties Mask { get { return mask; } }
        public EditorButtonCollection Buttons { get { return buttons; } }

        public bool ReadOnly
        {
            get { return owner.ReadOnly; }
            set { owner.ReadOnly = value; }
        }

        public int MaxLength
        {
            get { return owner.MaxLength; }
            set { owner.MaxLength = value; }
        }

        public char PasswordChar
        {
            get { TextBox box = owner as TextBox; return box == null ? '\0' : box.PasswordChar; }
            set { TextBox box = owner as TextBox; if (box != null) box.PasswordChar = value; }
        }

        public ScrollBars ScrollBars
        {
            get { TextBox box = owner as TextBox; return box == null ? ScrollBars.None : box.ScrollBars; }
            set { TextBox box = owner as TextBox; if (box != null) box.ScrollBars = value; }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class MaskProperties
    {
        /// <summary>
        /// Only stored: typed text is neither masked nor checked against EditMask, as the real
        /// editor's mask would do.
        /// </summary>
        public string EditMask { get; set; }
    }

    public class TextEdit : TextBox
    {
        private readonly TextEditProperties properties;

        public TextEdit()
        {
            properties = CreateProperties();
        }

        protected virtual TextEditProperties CreateProperties()
        {
            return new TextEditProperties(this);
        }

        public TextEditProperties Properties { get { return properties; } }

        public virtual object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public string ToolTip { get; set; }
    }

    public class SpinEditProperties : TextEditProperties
    {
        private readonly SpinEdit spin;

        public SpinEditProperties(SpinEdit owner) : base(owner)
        {
            spin = owner;
            MaxValue = decimal.MaxValue;
            MinValue = decimal.MinValue;
        }

        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }

        public override void EndInit()
        {
            spin.EditValue = spin.EditValue;
        }
    }

    public class SpinEdit : TextEdit
    {
        protected override TextEditProperties CreateProperties()
        {
            return new SpinEditProperties(this);
        }

        public new SpinEditProperties Properties { get { return (SpinEditProperties)base.Properties; } }

        public override object EditValue
        {
            get { decimal d; return decimal.TryParse(Text, out d) ? (object)d : Text; }
            set
            {
                decimal d;
                if (value != null && decimal.TryParse(value.ToString(), out d))
                {
                    d = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, d));
                    Text = decimal.Truncate(d).ToString("0");
                }
                else
                    Text = value == null ? "" : value.ToString();
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;
        private object editValue;
        private bool syncing;
        private int lastIndex = -1;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox();
            properties.Owner = this;
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
        public string ToolTip { get; set; }

        internal void ItemsChanged()
        {
            syncing = true;
            try
            {
                BeginUpdate();
                base.Items.Clear();
                foreach (object item in properties.Items)
                    base.Items.Add(item);
                EndUpdate();
            }
            finally
            {
                syncing = false;
            }
            // Designer code sets EditValue before the items: resolve it again now.
            SetEditValue(editValue);
        }

        internal void EditStyleChanged()
        {
            // HideTextEditor also maps to a drop-down list, which still shows the selected text,
            // while the real editor hides the text area and shows only its button.
            DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            SetEditValue(editValue);
        }

        private void SetEditValue(object value)
        {
            editValue = value;
            int index = IndexOf(value);
            syncing = true;
            try
            {
                base.SelectedIndex = index;
                if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown)
                    base.Text = value == null ? "" : value.ToString();
            }
            finally
            {
                syncing = false;
            }
            // Only the combo's own WinForms SelectedIndexChanged is raised here;
            // Properties.SelectedIndexChanged, which the real editor also raises, stays silent.
            if (index != lastIndex)
            {
                lastIndex = index;
                base.OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        private int IndexOf(object value)
        {
            if (value == null)
                return -1;
            for (int i = 0; i < properties.Items.Count; i++)
            {
                if (properties.Items[i].Equals(value))
                    return i;
            }
            return -1;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (syncing)
                return;
            if (base.SelectedIndex >= 0)
                editValue = properties.Items[base.SelectedIndex];
            if (lastIndex != base.SelectedIndex)
            {
                lastIndex = base.SelectedIndex;
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing && base.SelectedIndex < 0 && DropDownStyle == ComboBoxStyle.DropDown)
                editValue = base.Text;
            base.OnTextChanged(e);
        }

        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        public override string Text
        {
            get { return editValue == null ? "" : editValue.ToString(); }
            set
            {
                foreach (object item in properties.Items)
                {
                    if (item.ToString() == value)
                    {
                        SetEditValue(item);
                        return;
                    }
                }
                SetEditValue(value);
            }
        }

        public new int SelectedIndex
        {
            get { return IndexOf(editValue); }
            set { SetEditValue(value >= 0 && value < properties.Items.Count ? properties.Items[value] : null); }
        }

        public new object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : properties.Items[i]; }
            set
            {
                int i = IndexOf(value);
                SetEditValue(i < 0 ? value : properties.Items[i]);
            }
        }
    }

    public class CheckEditProperties : ISupportInitialize
    {
        private readonly CheckEdit owner;
        private readonly AppearanceObject appearance = new AppearanceObject();

        public CheckEditProperties(CheckEdit owner)
        {
            this.owner = owner;
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckEdit : CheckBox
    {
        private readonly CheckEditProperties properties;

        public CheckEdit()
        {
            properties = new CheckEditProperties(this);
        }

        public CheckEditProperties Properties { get { return properties; } }

        public object EditValue
        {
            get { return Checked; }
            // Any value that is not a bool unchecks the box here, while the real editor maps
            // values through Properties.ValueChecked and ValueUnchecked and can show a grayed
            // state.
            set { Checked = value is bool && (bool)value; }
        }
    }

    public class ButtonProperties : ISupportInitialize
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return buttons; } }
        /// <summary>
        /// Only stored: no context menu appears, whereas ShowMenu on the real picture editor offers
        /// one.
        /// </summary>
        public bool ShowMenu { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TimeEdit : DateTimePicker
    {
        private readonly ButtonProperties properties = new ButtonProperties();

        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm:ss";
            ShowUpDown = true;
        }

        public ButtonProperties Properties { get { return properties; } }

        public event EventHandler EditValueChanged;

        public override string Text
        {
            get { return Value.ToString("HH:mm:ss"); }
            set { base.Text = value; }
        }

        public DateTime Time
        {
            get { return Value; }
            set { Value = value; }
        }

        public object EditValue
        {
            get { return Value; }
            set { if (value is DateTime) Value = (DateTime)value; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (EditValueChanged != null)
                EditValueChanged(this, eventargs);
        }

        // After a modal box closes, Mono's picker takes no keyboard focus from a click.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }
    }

    /// <summary>Mono draws a button's text only where its whole line fits 4 px inside the border: at the
    /// default 8.25 pt that needs 23 px, and the designers make many buttons 21 px high, so 8 pt.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Font = new Font(Font.FontFamily, 8f);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly AppearanceObject appearanceCaption = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Hides Panel.BorderStyle, so the panel draws no border whatever value is set, while the
        /// real panel control draws the chosen style.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadioGroupProperties : ISupportInitialize
    {
        private readonly RadioGroup owner;
        private readonly RadioGroupItemCollection items;
        private readonly AppearanceObject appearance = new AppearanceObject();

        public RadioGroupProperties(RadioGroup owner)
        {
            this.owner = owner;
            items = new RadioGroupItemCollection(owner);
        }

        public RadioGroupItemCollection Items { get { return items; } }
        public AppearanceObject Appearance { get { return appearance; } }
        public BorderStyles BorderStyle { get; set; }

        private int columns;
        public int Columns
        {
            get { return columns; }
            set { columns = value; owner.Rebuild(); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadioGroupItemCollection : IEnumerable
    {
        private readonly RadioGroup owner;
        private readonly List<RadioGroupItem> list = new List<RadioGroupItem>();

        public RadioGroupItemCollection(RadioGroup owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }
        public RadioGroupItem this[int index] { get { return list[index]; } }

        public void AddRange(RadioGroupItem[] items)
        {
            list.AddRange(items);
            owner.Rebuild();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class RadioGroup : Panel
    {
        private readonly RadioGroupProperties properties;
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private object editValue;
        private bool building;

        public RadioGroup()
        {
            properties = new RadioGroupProperties(this);
        }

        public RadioGroupProperties Properties { get { return properties; } }

        public event EventHandler SelectedIndexChanged;

        internal void Rebuild()
        {
            building = true;
            foreach (RadioButton b in buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                RadioButton b = new RadioButton();
                b.Text = properties.Items[i].Description;
                b.AutoSize = false;
                b.Tag = i;
                b.CheckedChanged += ButtonCheckedChanged;
                buttons.Add(b);
                Controls.Add(b);
            }
            PlaceButtons();
            building = false;
            int match = FindValue(editValue);
            if (match >= 0)
                SelectedIndex = match;
            else
                ShowSelection();
        }

        /// <summary>Lays the buttons out over the group's current size, in its columns.</summary>
        private void PlaceButtons()
        {
            int count = buttons.Count;
            if (count == 0)
                return;
            int columns = properties.Columns > 0 ? properties.Columns : Math.Max(count, 1);
            int rows = (count + columns - 1) / columns;
            int width = Math.Max(Width / columns, 20);
            int height = Math.Max(Height / Math.Max(rows, 1), 20);
            for (int i = 0; i < count; i++)
                buttons[i].Bounds = new Rectangle((i % columns) * width, (i / columns) * height, width, height);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceButtons();
        }

        private void ButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (!building && b.Checked)
                SelectedIndex = (int)b.Tag;
        }

        private void ShowSelection()
        {
            building = true;
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].Checked = i == selectedIndex;
            building = false;
        }

        private int FindValue(object value)
        {
            if (value == null)
                return -1;
            for (int i = 0; i < properties.Items.Count; i++)
            {
                if (Equals(properties.Items[i].Value, value) || properties.Items[i].Value.ToString() == value.ToString())
                    return i;
            }
            return -1;
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                if (value >= 0 && value < properties.Items.Count)
                    editValue = properties.Items[value].Value;
                ShowSelection();
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                int match = FindValue(value);
                if (match >= 0)
                    SelectedIndex = match;
            }
        }
    }

    public class ImageListBoxItemCollection : IEnumerable
    {
        private readonly ImageListBoxControl owner;

        public ImageListBoxItemCollection(ImageListBoxControl owner)
        {
            this.owner = owner;
        }

        private ListBox.ObjectCollection Inner { get { return owner.BaseItems; } }

        public int Count { get { return Inner.Count; } }

        public ImageListBoxItem this[int index] { get { return (ImageListBoxItem)Inner[index]; } }

        public int Add(object value, int imageIndex)
        {
            ImageListBoxItem item = new ImageListBoxItem(value, imageIndex);
            item.Owner = owner;
            int index = Inner.Add(item);
            owner.Invalidate();
            return index;
        }

        public void Clear()
        {
            Inner.Clear();
            owner.Invalidate();
        }

        public void RemoveAt(int index)
        {
            Inner.RemoveAt(index);
            owner.Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return Inner.GetEnumerator();
        }
    }

    /// <summary>An owner-drawn list of icon and text; raises Paint after every repaint.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        private readonly ImageListBoxItemCollection items;

        public ImageListBoxControl()
        {
            items = new ImageListBoxItemCollection(this);
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 18;
            IntegralHeight = false;
        }

        internal ObjectCollection BaseItems { get { return base.Items; } }

        public new ImageListBoxItemCollection Items { get { return items; } }

        public ImageList ImageList { get; set; }

        public int ItemCount { get { return base.Items.Count; } }

        public new object SelectedValue
        {
            get { ListBoxItem item = base.SelectedItem as ListBoxItem; return item == null ? null : item.Value; }
        }

        public new event PaintEventHandler Paint;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                ImageListBoxItem item = (ImageListBoxItem)base.Items[e.Index];
                int x = e.Bounds.X + 2;
                if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
                {
                    e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], x, e.Bounds.Y + 1, 16, 16);
                }
                x += 20;
                TextRenderer.DrawText(e.Graphics, item.ToString(), Font, new Point(x, e.Bounds.Y + 2), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: a ListBox does not raise Paint itself.
            if (m.Msg == 0x000F)
                RaisePaint();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Invalidate();
        }

        public override void Refresh()
        {
            base.Refresh();
            RaisePaint();
        }

        internal void RaisePaint()
        {
            if (Paint == null || IsDisposed)
                return;
            using (Graphics g = CreateGraphics())
            {
                Paint(this, new PaintEventArgs(g, ClientRectangle));
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly CheckedListBoxControl owner;

        public CheckedListBoxItemCollection(CheckedListBoxControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return owner.BaseItems.Count; } }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)owner.BaseItems[index]; } }
        public int Add(CheckedListBoxItem item) { return owner.BaseItems.Add(item); }
        public void Clear() { owner.BaseItems.Clear(); }
        public IEnumerator GetEnumerator() { return owner.BaseItems.GetEnumerator(); }
    }

    public class CheckedValueCollection
    {
        private readonly CheckedListBoxControl owner;

        public CheckedValueCollection(CheckedListBoxControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return owner.BaseCheckedItems.Count; } }
        public object this[int index] { get { return ((CheckedListBoxItem)owner.BaseCheckedItems[index]).Value; } }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private readonly CheckedListBoxItemCollection items;
        private readonly CheckedValueCollection checkedItems;

        public CheckedListBoxControl()
        {
            items = new CheckedListBoxItemCollection(this);
            checkedItems = new CheckedValueCollection(this);
        }

        internal ObjectCollection BaseItems { get { return base.Items; } }
        internal CheckedItemCollection BaseCheckedItems { get { return base.CheckedItems; } }

        public new CheckedListBoxItemCollection Items { get { return items; } }
        public new CheckedValueCollection CheckedItems { get { return checkedItems; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PopupContainerEditProperties : ISupportInitialize
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return buttons; } }
        /// <summary>
        /// Both flags are only stored: the popup gets no size grip and no close button, as the real
        /// editor would give it.
        /// </summary>
        public bool PopupSizeable { get; set; }
        public bool ShowPopupCloseButton { get; set; }
        public PopupContainerControl PopupControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A read-only text box with a button that opens its PopupControl below it, on the editor's
    /// form and at the popup's own size; closing hides the popup and hands it back to its parent.</summary>
    public class PopupContainerEdit : UserControl
    {
        private readonly TextBox box = new TextBox();
        private readonly Button button = new SimpleButton();
        private readonly PopupContainerEditProperties properties;
        private Control popupHome;
        private bool open;

        public PopupContainerEdit()
        {
            properties = new PopupContainerEditProperties();
            box.ReadOnly = true;
            box.Dock = DockStyle.Fill;
            button.Text = "▼";
            button.Width = 20;
            button.Dock = DockStyle.Right;
            button.Click += delegate
            {
                if (open)
                    ClosePopup();
                else
                    ShowPopup();
            };
            Controls.Add(box);
            Controls.Add(button);
            Height = box.PreferredHeight;
        }

        public PopupContainerEditProperties Properties { get { return properties; } }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        /// <summary>
        /// The popup becomes a child of the form, so the form's edges clip it. It stays open until
        /// the button or ClosePopup closes it, while the real editor shows it in a separate window
        /// that closes on a click elsewhere.
        /// </summary>
        public void ShowPopup()
        {
            Control popup = properties.PopupControl;
            Form form = FindForm();
            if (popup == null || form == null || open)
                return;
            open = true;
            popupHome = popup.Parent;
            Point below = form.PointToClient(PointToScreen(new Point(0, Height)));
            form.Controls.Add(popup);
            popup.Location = below;
            popup.BringToFront();
            popup.Visible = true;
        }

        public void ClosePopup()
        {
            Control popup = properties.PopupControl;
            if (popup == null || !open)
                return;
            open = false;
            popup.Visible = false;
            if (popupHome != null)
                popupHome.Controls.Add(popup);
        }
    }

    public class PopupContainerControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public PopupContainerControl()
        {
            Visible = false;
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ProgressBarControl : ProgressBar
    {
        private readonly ButtonProperties properties = new ButtonProperties();
        public ButtonProperties Properties { get { return properties; } }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        private readonly ButtonProperties properties = new ButtonProperties();

        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
        }

        public ButtonProperties Properties { get { return properties; } }
        public object EditValue { get; set; }
    }

    public class PictureEdit : PictureBox
    {
        private readonly ButtonProperties properties = new ButtonProperties();
        public ButtonProperties Properties { get { return properties; } }

        public object EditValue
        {
            get { return Image; }
            // Values other than an Image, such as a byte array of image data, clear the picture
            // here, while the real editor also loads images from byte arrays.
            set { Image = value as Image; }
        }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }
}
