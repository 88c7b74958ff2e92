// Stand-in for DevExpress 8.x (no registry serves it): DevExpress.XtraEditors forms, message box,
// labels, buttons, panels, group and split containers, list boxes and the marquee progress bar on
// plain Windows Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
	public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey }
	public enum SplitFixedPanel { None, Panel1, Panel2 }

	public class XtraForm : Form
	{
		public XtraForm() { LookAndFeel = new UserLookAndFeel(); }
		public UserLookAndFeel LookAndFeel { get; private set; }
		// Windows keeps a form at least MinimumSize when its size is set in code; Mono does not.
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
		}
	}

	/// <summary>
	/// Shows the plain Windows Forms MessageBox, where DevExpress draws its own dialog painted with
	/// the current skin.
	/// </summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(string text) { return MessageBox.Show(text); }
		public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
	}

	public class BaseControl : ScrollableControl, ISupportInitialize
	{
		string toolTip;
		System.Windows.Forms.ToolTip tip;
		public BaseControl() { LookAndFeel = new UserLookAndFeel(); }
		public UserLookAndFeel LookAndFeel { get; private set; }
		/// <summary>
		/// Only stored. Tooltips here always go through a Windows Forms ToolTip, while DevExpress
		/// shows the control's tooltip through the assigned controller.
		/// </summary>
		public ToolTipController ToolTipController { get; set; }
		public string ToolTip
		{
			get { return toolTip; }
			set
			{
				toolTip = value;
				if (tip == null) tip = new System.Windows.Forms.ToolTip();
				tip.SetToolTip(this, value);
				foreach (Control c in Controls) tip.SetToolTip(c, value);
			}
		}
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
		internal Color TextColor { get { return Enabled ? ForeColor : SystemColors.GrayText; } }
		protected override void Dispose(bool disposing) { if (disposing && tip != null) tip.Dispose(); base.Dispose(disposing); }
	}

	public class BaseStyleControl : BaseControl
	{
		BorderStyles borderStyle;
		public BaseStyleControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { ApplyAppearance(); };
		}
		public AppearanceObject Appearance { get; private set; }
		public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnBorderChanged(); Invalidate(); } }
		internal virtual void OnBorderChanged() { }

		internal virtual void ApplyAppearance()
		{
			if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
			if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
			if (Appearance.Font != null) Font = Appearance.Font;
			Invalidate();
		}
	}

	/// <summary>Owner-drawn label that sizes itself to its text as AutoSizeMode asks.</summary>
	public class LabelControl : BaseStyleControl
	{
		LabelAutoSizeMode autoSizeMode;
		public LabelControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; }
		public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; FitSize(); } }

		TextFormatFlags Flags { get { return Appearance.Flags(false) & ~TextFormatFlags.SingleLine & ~TextFormatFlags.EndEllipsis | (autoSizeMode == LabelAutoSizeMode.Vertical ? TextFormatFlags.WordBreak : 0); } }

		void FitSize() { if (autoSizeMode != LabelAutoSizeMode.None) SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Size); }

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (autoSizeMode != LabelAutoSizeMode.None && Font != null)
			{
				bool vertical = autoSizeMode == LabelAutoSizeMode.Vertical;
				Size s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, new Size(vertical ? width : int.MaxValue, int.MaxValue), Flags);
				if (!vertical) width = s.Width;
				height = s.Height;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitSize(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, TextColor, Flags);
			base.OnPaint(e);
		}
	}

	/// <summary>Owner-drawn push button; a form's AcceptButton/CancelButton can be one.</summary>
	public class SimpleButton : BaseStyleControl, IButtonControl
	{
		Image image;
		ImageLocation imageLocation;
		bool pressedState, mouseDown, isDefault;

		public SimpleButton()
		{
			SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable, true);
			SetStyle(ControlStyles.StandardDoubleClick, false);
			Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			TabStop = true;
		}
		public DialogResult DialogResult { get; set; }
		public Image Image { get { return image; } set { image = value; Invalidate(); } }
		public ImageLocation ImageLocation { get { return imageLocation; } set { imageLocation = value; Invalidate(); } }
		public void UpdatePressedState(bool pressed) { pressedState = pressed; Invalidate(); }
		protected virtual bool DownCore { get { return pressedState; } }

		public void NotifyDefault(bool value) { isDefault = value; Invalidate(); }
		public void PerformClick() { if (Enabled && Visible) OnClick(EventArgs.Empty); }

		protected override void OnClick(EventArgs e)
		{
			Form form = FindForm();
			if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
			base.OnClick(e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) { Focus(); mouseDown = true; Invalidate(); }
			base.OnMouseDown(e);
		}
		protected override void OnMouseUp(MouseEventArgs e) { mouseDown = false; Invalidate(); base.OnMouseUp(e); }
		protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Enter || base.IsInputKey(keyData); }
		protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (e.KeyCode == Keys.Enter) PerformClick(); }
		protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space) PerformClick(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			ControlPaint.DrawButton(e.Graphics, r, DownCore || mouseDown ? ButtonState.Pushed : Enabled ? ButtonState.Normal : ButtonState.Inactive);
			if (isDefault) e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
			r.Inflate(-4, -3);
			if (image != null)
			{
				// Only MiddleCenter and MiddleRight get their own place here. Every other
				// ImageLocation, top and bottom ones included, puts the image at the left and
				// vertically centred, whereas DevExpress puts top and bottom images above or below
				// the text.
				int x = imageLocation == ImageLocation.MiddleCenter || Text.Length == 0 ? r.Left + (r.Width - image.Width) / 2
					: imageLocation == ImageLocation.MiddleRight ? r.Right - image.Width : r.Left;
				Point p = new Point(x, r.Top + (r.Height - image.Height) / 2);
				if (Enabled) e.Graphics.DrawImage(image, p.X, p.Y, image.Width, image.Height);
				else ControlPaint.DrawImageDisabled(e.Graphics, image, p.X, p.Y, BackColor);
				if (imageLocation == ImageLocation.MiddleRight) r.Width -= image.Width + 4;
				else if (imageLocation != ImageLocation.MiddleCenter) { r.X += image.Width + 4; r.Width -= image.Width + 4; }
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, r, TextColor, Appearance.Flags(true) & ~TextFormatFlags.NoPrefix);
			if (Focused) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
			base.OnPaint(e);
		}
	}

	/// <summary>Bordered panel; scrolls its content (AutoScrollMinSize) and paints through Paint.</summary>
	public class PanelControl : BaseStyleControl
	{
		public PanelControl() { TabStop = false; OnBorderChanged(); }

		internal virtual int CaptionHeight { get { return 0; } }
		internal override void OnBorderChanged()
		{
			int b = BorderStyle == BorderStyles.NoBorder ? 0 : 2;
			Padding = new Padding(b, Math.Max(b, CaptionHeight), b, b);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderStyle != BorderStyles.NoBorder)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}

	/// <summary>Panel with a caption band (the control's Text) above its content.</summary>
	public class GroupControl : PanelControl
	{
		public GroupControl()
		{
			AppearanceCaption = new AppearanceObject();
			AppearanceCaption.Changed += delegate { OnBorderChanged(); Invalidate(); };
			OnBorderChanged();
		}
		public AppearanceObject AppearanceCaption { get; private set; }
		internal virtual bool HasCaption { get { return true; } }
		Font CaptionFont { get { return AppearanceCaption == null || AppearanceCaption.Font == null ? Font : AppearanceCaption.Font; } }
		internal override int CaptionHeight { get { return AppearanceCaption != null && HasCaption ? CaptionFont.Height + 6 : 0; } }

		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); OnBorderChanged(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (CaptionHeight == 0) return;
			Rectangle r = new Rectangle(0, 0, Width, CaptionHeight);
			e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
			ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			r.Inflate(-4, 0);
			TextRenderer.DrawText(e.Graphics, Text, CaptionFont, r, TextColor, AppearanceCaption.Flags(true));
		}
	}

	public class SplitGroupPanel : GroupControl
	{
		bool showCaption;
		public SplitGroupPanel() { BorderStyle = BorderStyles.NoBorder; }
		public bool ShowCaption { get { return showCaption; } set { showCaption = value; OnBorderChanged(); Invalidate(); } }
		internal override bool HasCaption { get { return showCaption; } }
	}

	/// <summary>Two panels side by side (Horizontal) or one above the other, with a draggable splitter.
	/// SplitterPosition is the size of the fixed panel (Panel2 counts from the far side).</summary>
	public class SplitContainerControl : BaseControl
	{
		const int Bar = 5;
		bool horizontal = true;
		SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
		int position = 100, lastTotal, dragOffset = -1;

		public SplitContainerControl()
		{
			Panel1 = new SplitGroupPanel { Cursor = Cursors.Default };
			Panel2 = new SplitGroupPanel { Cursor = Cursors.Default };
			Controls.Add(Panel1);
			Controls.Add(Panel2);
		}
		public SplitGroupPanel Panel1 { get; private set; }
		public SplitGroupPanel Panel2 { get; private set; }
		public bool Horizontal { get { return horizontal; } set { horizontal = value; Arrange(); } }
		public SplitFixedPanel FixedPanel { get { return fixedPanel; } set { fixedPanel = value; Arrange(); } }
		public int SplitterPosition { get { return position; } set { position = value; Arrange(); } }

		int Total { get { return horizontal ? Width : Height; } }
		int Panel1Size { get { return Math.Max(0, Math.Min(Total - Bar, fixedPanel == SplitFixedPanel.Panel2 ? Total - Bar - position : position)); } }

		void Arrange()
		{
			int p1 = Panel1Size;
			if (horizontal)
			{
				Panel1.SetBounds(0, 0, p1, Height);
				Panel2.SetBounds(p1 + Bar, 0, Math.Max(0, Width - p1 - Bar), Height);
			}
			else
			{
				Panel1.SetBounds(0, 0, Width, p1);
				Panel2.SetBounds(0, p1 + Bar, Width, Math.Max(0, Height - p1 - Bar));
			}
			Cursor = horizontal ? Cursors.VSplit : Cursors.HSplit;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			if (fixedPanel == SplitFixedPanel.None && lastTotal > 0 && Total > 0) position = position * Total / lastTotal;
			if (Total > 0) lastTotal = Total;
			Arrange();
			base.OnSizeChanged(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left) dragOffset = (horizontal ? e.X : e.Y) - Panel1Size;
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragOffset < 0) return;
			int p1 = Math.Max(0, Math.Min(Total - Bar, (horizontal ? e.X : e.Y) - dragOffset));
			SplitterPosition = fixedPanel == SplitFixedPanel.Panel2 ? Total - Bar - p1 : p1;
		}
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragOffset = -1; }
	}

	/// <summary>Owner-drawn, scrolling list of items; the derived lists say what the items are.</summary>
	public class BaseListBoxControl : BaseStyleControl
	{
		readonly VScrollBar scroll = new VScrollBar();
		int selectedIndex = -1;

		public BaseListBoxControl()
		{
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
			BackColor = SystemColors.Window;
			scroll.Dock = DockStyle.Right;
			scroll.Visible = false;
			scroll.ValueChanged += delegate { Invalidate(); };
			Controls.Add(scroll);
		}

		public event EventHandler SelectedIndexChanged;
		public int ItemCount { get { return Count; } }
		public object GetItemValue(int index) { return ValueAt(index); }

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				if (value >= Count || value < -1) value = -1;
				if (value == selectedIndex) return;
				selectedIndex = value;
				if (value >= 0 && value < scroll.Value) scroll.Value = value;
				else if (value >= scroll.Value + Rows) scroll.Value = Math.Min(scroll.Maximum, value - Rows + 1);
				Invalidate();
				if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
			}
		}
		public object SelectedItem
		{
			get { return selectedIndex >= 0 && selectedIndex < Count ? ItemAt(selectedIndex) : null; }
			set { SelectedIndex = IndexOf(value); }
		}

		internal virtual int Count { get { return 0; } }
		internal virtual object ItemAt(int i) { return null; }
		internal virtual object ValueAt(int i) { return ItemAt(i); }
		internal virtual string TextAt(int i) { object o = ItemAt(i); return o == null ? string.Empty : o.ToString(); }
		internal virtual bool Selectable { get { return true; } }
		internal virtual int TextIndent { get { return 2; } }
		internal virtual void DrawItemGlyph(Graphics g, int i, Rectangle r) { }
		internal virtual void ItemClicked(int i, Point p) { }
		internal int IndexOf(object item) { for (int i = 0; i < Count; i++) if (Equals(ItemAt(i), item)) return i; return -1; }

		int ItemHeight { get { return Font.Height + 3; } }
		int Rows { get { return Math.Max(1, (ClientSize.Height - 4) / ItemHeight); } }

		internal void ItemsChanged()
		{
			int n = Count;
			scroll.Visible = n > Rows;
			scroll.Maximum = Math.Max(0, n - 1);
			scroll.LargeChange = Rows;
			Invalidate();
		}
		public override void Refresh() { ItemsChanged(); base.Refresh(); }
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ItemsChanged(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int h = ItemHeight, w = ClientSize.Width - (scroll.Visible ? scroll.Width : 0) - 4;
			for (int i = scroll.Value, y = 2; i < Count && y < ClientSize.Height; i++, y += h)
			{
				Rectangle r = new Rectangle(2, y, w, h);
				bool sel = i == selectedIndex && Selectable;
				if (sel) e.Graphics.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.ControlDark, r);
				DrawItemGlyph(e.Graphics, i, r);
				Rectangle t = new Rectangle(r.X + TextIndent, r.Y, r.Width - TextIndent, r.Height);
				TextRenderer.DrawText(e.Graphics, TextAt(i), Font, t, sel ? SystemColors.HighlightText : TextColor,
					TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			}
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			int i = scroll.Value + (e.Y - 2) / ItemHeight;
			if (e.Y < 2 || i >= Count) return;
			if (Selectable) SelectedIndex = i;
			ItemClicked(i, e.Location);
		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (scroll.Visible) scroll.Value = Math.Max(0, Math.Min(scroll.Maximum - Rows + 1, scroll.Value - Math.Sign(e.Delta) * 3));
		}
		protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!Selectable) return;
			if (e.KeyCode == Keys.Up && selectedIndex > 0) SelectedIndex--;
			if (e.KeyCode == Keys.Down && selectedIndex < Count - 1) SelectedIndex++;
		}
	}

	/// <summary>List of its own Items, or of a bound list (DataSource) shown by DisplayMember.
	/// The bound list is read when painting, so Refresh() shows changes made to it.</summary>
	public class ListBoxControl : BaseListBoxControl
	{
		object dataSource;
		public ListBoxControl() { Items = new ListBoxItemCollection(); Items.Changed += delegate { ItemsChanged(); }; }
		public ListBoxItemCollection Items { get; private set; }
		public object DataSource { get { return dataSource; } set { dataSource = value; ItemsChanged(); } }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public int LeftCoord { get; set; }
		public object SelectedValue
		{
			get { return SelectedIndex < 0 ? null : ValueAt(SelectedIndex); }
			set
			{
				int index = -1;
				for (int i = 0; i < Count && index < 0; i++) if (Equals(ValueAt(i), value)) index = i;
				SelectedIndex = index;
			}
		}

		IList List { get { return dataSource == null ? (IList)Items : ListBindingHelper.GetList(dataSource) as IList; } }
		internal override int Count { get { IList l = List; return l == null ? 0 : l.Count; } }
		internal override object ItemAt(int i) { return List[i]; }
		internal override object ValueAt(int i) { return Member(ItemAt(i), ValueMember); }
		internal override string TextAt(int i) { object o = Member(ItemAt(i), DisplayMember); return o == null ? string.Empty : o.ToString(); }

		internal static object Member(object item, string member)
		{
			if (item == null || string.IsNullOrEmpty(member)) return item;
			PropertyDescriptor p = TypeDescriptor.GetProperties(item)[member];
			return p == null ? item : p.GetValue(item);
		}
	}

	public class CheckedListBoxControl : BaseListBoxControl
	{
		public CheckedListBoxControl()
		{
			Items = new CheckedListBoxItemCollection();
			Items.Changed += delegate { foreach (CheckedListBoxItem i in Items) i.Owner = Invalidate; ItemsChanged(); };
		}
		public CheckedListBoxItemCollection Items { get; private set; }
		/// <summary>
		/// Defaults to SelectionMode.None, the enum's zero, so items cannot be selected until it is
		/// set. DevExpress list boxes default to One.
		/// </summary>
		public SelectionMode SelectionMode { get; set; }
		public void SetItemChecked(int index, bool value) { Items[index].Checked = value; Invalidate(); }

		internal override int Count { get { return Items.Count; } }
		internal override object ItemAt(int i) { return Items[i]; }
		internal override object ValueAt(int i) { return Items[i].Value; }
		internal override bool Selectable { get { return SelectionMode != SelectionMode.None; } }
		internal override int TextIndent { get { return 18; } }
		internal override void DrawItemGlyph(Graphics g, int i, Rectangle r)
		{
			ControlPaint.DrawCheckBox(g, r.X + 1, r.Y + (r.Height - 13) / 2, 13, 13,
				(Items[i].Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive));
		}
		internal override void ItemClicked(int i, Point p) { if (p.X < 18) SetItemChecked(i, !Items[i].Checked); }
	}

	/// <summary>Progress bar that runs while work of unknown length goes on; Properties.Stopped halts it.</summary>
	public class MarqueeProgressBarControl : ProgressBar
	{
		public MarqueeProgressBarControl()
		{
			Style = ProgressBarStyle.Marquee;
			Properties = new Repository.RepositoryItemMarqueeProgressBar();
			Properties.Changed += delegate { Style = Properties.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee; };
		}
		public Repository.RepositoryItemMarqueeProgressBar Properties { get; private set; }
	}
}
