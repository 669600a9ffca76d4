// Stand-in for the DevExpress WinForms controls (a paid library not available here): the editors,
// repository items and editor buttons, built on Windows Forms; the base editor with its edit value,
// the combo box editor, and the memo editor's view info that measures the height of a text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleCenter
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public TextEdit()
        {
            properties.OwnerEdit = this;
        }

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }
    }

    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        private readonly List<object> values = new List<object>();
        private object editValue;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties.OwnerEdit = this;
        }

        public RepositoryItemLookUpEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                SelectedIndex = values.IndexOf(value);
            }
        }

        internal void FillItems()
        {
            BeginUpdate();
            Items.Clear();
            values.Clear();
            IEnumerable source = properties.DataSource as IEnumerable;
            if (source != null)
            {
                foreach (object item in source)
                {
                    object display = GetMember(item, properties.DisplayMember);
                    Items.Add(display == null ? string.Empty : display.ToString());
                    values.Add(GetMember(item, properties.ValueMember));
                }
            }
            EndUpdate();
            SelectedIndex = values.IndexOf(editValue);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndex >= 0 && SelectedIndex < values.Count)
                editValue = values[SelectedIndex];
            base.OnSelectedIndexChanged(e);
        }

        private static object GetMember(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
                return item;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property != null ? property.GetValue(item) : item;
        }
    }

    /// <summary>
    /// An editor of one value; a tree list hosts it over the focused cell.
    /// </summary>
    public class BaseEdit : Control
    {
        private object editValue;

        internal BaseEditViewInfo ViewInfo { get; set; }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                OnEditValueChanged();
            }
        }

        public BaseEditViewInfo GetViewInfo()
        {
            return ViewInfo;
        }

        protected virtual void OnEditValueChanged()
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A drop-down list of the strings in Properties.Items; choosing one, setting SelectedIndex or
    /// setting Text to an item raises SelectedValueChanged.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;

        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties
        {
            get { return properties; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Glyph
    }

    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public enum ShowDropDown
    {
        Never,
        SingleClick,
        DoubleClick
    }

    /// <summary>
    /// The items of a ComboBoxEdit, shown in its list once an update ends.
    /// </summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        private readonly ComboBox owner;
        private int updating;

        internal ComboBoxItemCollection(ComboBox owner)
        {
            this.owner = owner;
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (--updating == 0)
                Fill();
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            Fill();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Fill();
        }

        private void Fill()
        {
            if (updating > 0)
                return;
            owner.BeginUpdate();
            owner.Items.Clear();
            foreach (object item in this)
                owner.Items.Add(item);
            owner.EndUpdate();
        }
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Width = -1;
            Enabled = true;
            Visible = true;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            Appearance = appearance;
            ToolTip = toolTip;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; private set; }

        public string Caption { get; private set; }

        public int Width { get; private set; }

        public bool Enabled { get; private set; }

        public bool Visible { get; private set; }

        public bool IsLeft { get; private set; }

        public ImageLocation ImageLocation { get; private set; }

        public Image Image { get; private set; }

        public KeyShortcut Shortcut { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        public string ToolTip { get; private set; }

        public object Tag { get; private set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public string FieldName { get; private set; }

        public string Caption { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize, IDisposable
    {
        private bool autoHeight = true;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
        }

        public string Name { get; set; }

        public AppearanceObject Appearance { get; private set; }

        public bool ReadOnly { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public bool AutoHeight
        {
            get { return autoHeight; }
            set
            {
                autoHeight = value;
                if (OwnerEdit != null)
                    OwnerEdit.AutoSize = value;
            }
        }

        internal Control OwnerEdit { get; set; }

        /// <summary>
        /// Raised with the editor as sender when the value in an editor of this item changes.
        /// </summary>
        public event EventHandler EditValueChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public virtual BaseEdit CreateEditor()
        {
            return new BaseEdit { ViewInfo = CreateViewInfo() };
        }

        public virtual BaseEditViewInfo CreateViewInfo()
        {
            return new BaseEditViewInfo();
        }

        public virtual string GetDisplayText(object editValue)
        {
            return editValue == null ? string.Empty : editValue.ToString();
        }

        internal void RaiseEditValueChanged(object editor)
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
                handler(editor, EventArgs.Empty);
        }

        public void Dispose()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public string NullText { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override BaseEditViewInfo CreateViewInfo()
        {
            return new MemoEditViewInfo();
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new List<EditorButton>();
        }

        public List<EditorButton> Buttons { get; private set; }

        public BorderStyles ButtonsStyle { get; set; }

        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }

        public Color LinkColor { get; set; }

        public event EventHandler Click;

        internal void RaiseClick(EventArgs e)
        {
            EventHandler handler = Click;
            if (handler != null)
                handler(this, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        internal RepositoryItemComboBox(ComboBox owner)
        {
            Items = new ComboBoxItemCollection(owner);
        }

        public ComboBoxItemCollection Items { get; private set; }

        public bool AutoComplete { get; set; }

        public bool ImmediatePopup { get; set; }

        public ShowDropDown ShowDropDown { get; set; }

        public int DropDownRows { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }

    public class RepositoryItemImageEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember;
        private string valueMember;

        public RepositoryItemLookUpEdit()
        {
            Columns = new List<LookUpColumnInfo>();
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Refill();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value;
                Refill();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value;
                Refill();
            }
        }

        public bool ShowHeader { get; set; }

        public List<LookUpColumnInfo> Columns { get; private set; }

        private void Refill()
        {
            LookUpEdit edit = OwnerEdit as LookUpEdit;
            if (edit != null)
                edit.FillItems();
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public interface IHeightAdaptable
    {
        int CalcHeight(GraphicsCache cache, int width);
    }

    /// <summary>
    /// The text an editor shows and the appearance it shows it with.
    /// </summary>
    public class BaseEditViewInfo : IDisposable
    {
        public BaseEditViewInfo()
        {
            Appearance = new AppearanceObject();
            PaintAppearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }

        public AppearanceObject PaintAppearance { get; private set; }

        public string DisplayText { get; private set; }

        public void SetDisplayText(string text)
        {
            DisplayText = text;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Measures the height the display text needs when wrapped at a width, with the appearance's font.
    /// </summary>
    public class MemoEditViewInfo : BaseEditViewInfo, IHeightAdaptable
    {
        int IHeightAdaptable.CalcHeight(GraphicsCache cache, int width)
        {
            Font font = Appearance.Font ?? Control.DefaultFont;
            SizeF size = cache.Graphics.MeasureString(DisplayText ?? string.Empty, font, Math.Max(1, width - 4));
            return (int)Math.Ceiling(size.Height) + 4;
        }
    }
}
