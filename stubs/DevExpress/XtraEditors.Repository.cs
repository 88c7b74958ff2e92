// Stand-in for DevExpress 8.x (no registry serves it): DevExpress.XtraEditors.Repository - the
// settings and events an editor shares with every in-place copy made from it.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly;
		public RepositoryItem()
		{
			Appearance = new AppearanceObject(); AppearanceDisabled = new AppearanceObject();
			AppearanceFocused = new AppearanceObject(); AppearanceReadOnly = new AppearanceObject();
			DisplayFormat = new FormatInfo(); EditFormat = new FormatInfo();
			AutoHeight = AllowFocused = true;
		}
		public AppearanceObject Appearance { get; private set; }
		public AppearanceObject AppearanceDisabled { get; private set; }
		public AppearanceObject AppearanceFocused { get; private set; }
		public AppearanceObject AppearanceReadOnly { get; private set; }
		public FormatInfo DisplayFormat { get; private set; }
		public FormatInfo EditFormat { get; private set; }
		public bool AutoHeight { get; set; }
		public string Name { get; set; }
		public bool AllowFocused { get; set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }

		public event ConvertEditValueEventHandler ParseEditValue;
		public event ChangingEventHandler EditValueChanging;
		/// <summary>
		/// A plain internal delegate here, so code outside this assembly cannot subscribe to it.
		/// DevExpress offers EditValueChanged as a public event on the repository item.
		/// </summary>
		internal EventHandler EditValueChanged;

		public void BeginInit() { Loading = true; }
		public void EndInit() { Loading = false; OnChanged(); }
		/// <summary>Between BeginInit and EndInit editors take values without raising events.</summary>
		internal bool Loading;

		/// <summary>Raised when a setting changes that the editors showing this item must re-read.</summary>
		internal event EventHandler Changed;
		internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		internal void RaiseChanging(object sender, ChangingEventArgs e) { if (EditValueChanging != null) EditValueChanging(sender, e); }
		internal void RaiseParse(object sender, ConvertEditValueEventArgs e) { if (ParseEditValue != null) ParseEditValue(sender, e); }
		internal void RaiseChanged(object sender) { if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty); }

		/// <summary>Makes an editor that shows and edits with this item's settings (in-place use).</summary>
		internal virtual BaseEdit CreateEditor() { return new TextEdit(); }
	}

	public class RepositoryItemCollection : NotifyingCollection<RepositoryItem> { }

	public class RepositoryItemTextEdit : RepositoryItem
	{
		public RepositoryItemTextEdit() { Mask = new MaskProperties(); }
		public MaskProperties Mask { get; private set; }
		public string NullText { get; set; }
		public DefaultBoolean AllowNullInput { get; set; }
	}

	/// <summary>
	/// Inherits CreateEditor from RepositoryItem, so this stub makes a plain TextEdit for it, where
	/// DevExpress makes a MemoEdit.
	/// </summary>
	public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		TextEditStyles textEditStyle;
		public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); Buttons.Changed += delegate { OnChanged(); }; }
		public EditorButtonCollection Buttons { get; private set; }
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
		public event ButtonPressedEventHandler ButtonPressed;
		public event ButtonPressedEventHandler ButtonClick;
		internal void RaisePressed(object sender, EditorButton b) { if (ButtonPressed != null) ButtonPressed(sender, new ButtonPressedEventArgs(b)); }
		internal void RaiseClick(object sender, EditorButton b) { if (ButtonClick != null) ButtonClick(sender, new ButtonPressedEventArgs(b)); }
		internal override BaseEdit CreateEditor() { return new ButtonEdit(); }
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public RepositoryItemPopupBase() { AppearanceDropDown = new AppearanceObject(); }
		public AppearanceObject AppearanceDropDown { get; private set; }
		public int PopupWidth { get; set; }
		public event CloseUpEventHandler CloseUp;
		internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { if (CloseUp != null) CloseUp(sender, e); }
	}

	public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
	{
		internal override BaseEdit CreateEditor() { return new MemoExEdit(); }
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(); Items.Changed += delegate { OnChanged(); }; DropDownRows = 7; }
		public ComboBoxItemCollection Items { get; private set; }
		public int DropDownRows { get; set; }
		public bool Sorted { get; set; }
		public bool AutoComplete { get; set; }
		internal override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
	}

	public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
	{
		object dataSource;
		string displayMember, valueMember;
		public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(); DropDownRows = 7; }
		public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
		public string DisplayMember { get { return displayMember; } set { displayMember = value; OnChanged(); } }
		public string ValueMember { get { return valueMember; } set { valueMember = value; OnChanged(); } }
		public LookUpColumnInfoCollection Columns { get; private set; }
		public int DropDownRows { get; set; }
		/// <summary>
		/// ShowHeader and ShowFooter start false in this stub, while DevExpress starts both true.
		/// </summary>
		public bool ShowHeader { get; set; }
		public bool ShowFooter { get; set; }
		public bool ShowLines { get; set; }
		internal override BaseEdit CreateEditor() { return new LookUpEdit(); }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemSpinEdit() { Increment = 1m; IsFloatValue = true; }
		public decimal MaxValue { get; set; }
		public decimal MinValue { get; set; }
		public decimal Increment { get; set; }
		public bool IsFloatValue { get; set; }
		internal override BaseEdit CreateEditor() { return new SpinEdit(); }

		internal decimal Clamp(decimal v)
		{
			if (!IsFloatValue) v = Math.Round(v);
			if (MaxValue != 0m || MinValue != 0m) v = Math.Max(MinValue, Math.Min(MaxValue, v));
			return v;
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption;
		public RepositoryItemCheckEdit() { RadioGroupIndex = -1; }
		public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
		public CheckStyles CheckStyle { get; set; }
		public int RadioGroupIndex { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }
		internal override BaseEdit CreateEditor() { return new CheckEdit(); }
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(); Items.Changed += delegate { OnChanged(); }; }
		public RadioGroupItemCollection Items { get; private set; }
		internal override BaseEdit CreateEditor() { return new RadioGroup(); }
	}

	public class RepositoryItemMarqueeProgressBar : RepositoryItem
	{
		bool stopped;
		public bool Stopped { get { return stopped; } set { stopped = value; OnChanged(); } }
	}
}
