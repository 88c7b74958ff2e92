// Stand-in for DevExpress 8.x (no registry serves it): DevExpress.XtraEditors.Controls and
// .Mask - event arguments, editor buttons and item collections used by the editors.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum ButtonPredefines { Ellipsis, Glyph, Combo, DropDown, Close, Plus }
	public enum CheckStyles { Standard, Radio }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	/// <summary>A collection that tells its owner about every change.</summary>
	public class NotifyingCollection<T> : Collection<T>
	{
		internal event EventHandler Changed;
		void Notify() { if (Changed != null) Changed(this, EventArgs.Empty); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Notify(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Notify(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
		protected override void ClearItems() { base.ClearItems(); Notify(); }
		public void AddRange(T[] items) { foreach (T i in items) Items.Add(i); Notify(); }
	}

	public class ListBoxItemCollection : NotifyingCollection<object>
	{
		public new int Add(object item) { base.Add(item); return Count - 1; }
	}

	public class ComboBoxItemCollection : ListBoxItemCollection { }

	public class CheckedListBoxItem
	{
		object value;
		internal Action Owner;
		public CheckedListBoxItem(object value) { this.value = value; }
		public object Value { get { return value; } set { this.value = value; if (Owner != null) Owner(); } }
		internal bool Checked;
		public override string ToString() { return value == null ? string.Empty : value.ToString(); }
	}

	public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem> { }

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		internal object Value;
		internal string Description;
	}

	public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
			: this(fieldName, caption, width, formatType, formatString, visible, alignment, ColumnSortOrder.None) { }
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
		{ }
	}

	public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo> { }

	/// <summary>A button of a button editor; the constructor arguments follow DevExpress' order.</summary>
	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) : this(kind, string.Empty, -1, true, true, false, HorzAlignment.Center, null) { }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
			: this(kind, caption, width, enabled, visible, isLeft, HorzAlignment.Center, image) { }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment appearance, Image image)
		{
			Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image;
		}
		public string Caption { get; private set; }
		internal ButtonPredefines Kind;
		internal int Width;
		internal bool Enabled, Visible, IsLeft;
		internal Image Image;
	}

	public class EditorButtonCollection : NotifyingCollection<EditorButton> { }

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; private set; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class ConvertEditValueEventArgs : EventArgs
	{
		public ConvertEditValueEventArgs(object value) { Value = value; }
		public object Value { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

	public class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode) { Value = value; AcceptValue = acceptValue; CloseMode = closeMode; }
		public object Value { get; private set; }
		public bool AcceptValue { get; private set; }
		public PopupCloseMode CloseMode { get; private set; }
	}
	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Numeric, DateTime, RegEx, Simple }

	public class MaskProperties
	{
		public string EditMask { get; set; }
		public MaskType MaskType { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}

namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceMarker { } }
