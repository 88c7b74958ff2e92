// Stand-in for DevExpress 8.x (no registry serves it): DevExpress.XtraBars - the bar manager builds
// a MenuStrip for the main menu and a ToolStrip for each other bar (at EndInit) in the top dock
// control; each bar item keeps its menu entries/buttons in step with Caption, Enabled, Visibility,
// Down/Checked, image and tool tip, and raises ItemClick (and DownChanged/CheckedChanged).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarButtonStyle { Default, Check, DropDown }
	public enum BarCanDockStyle { Floating, Left, Top, Right, Bottom, All }
	public enum BarDockStyle { None, Left, Top, Right, Bottom }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
	public enum BarItemVisibility { Always, Never }
	public enum BarLinkUserDefines { None, Caption, Width }

	/// <summary>
	/// The arguments carry nothing in this stub, unlike DevExpress, whose ItemClickEventArgs give
	/// the clicked Item and Link; a handler of the manager's ItemClick or ItemPress here learns
	/// only that some item was clicked.
	/// </summary>
	public class ItemClickEventArgs : EventArgs { }
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
	public class HighlightedLinkChangedEventArgs : EventArgs { }
	public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

	public class BarShortcut
	{
		public BarShortcut(Keys key) { Key = key; }
		internal readonly Keys Key;
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) : this(BarLinkUserDefines.None, item, null, beginGroup, false, true, 0) { }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
		{
			Item = item; BeginGroup = beginGroup; Visible = visible; Width = userDefine == BarLinkUserDefines.Width ? width : 0;
		}
		internal readonly BarItem Item;
		internal readonly bool BeginGroup, Visible;
		internal readonly int Width;
	}

	public class LinksInfo : NotifyingCollection<LinkPersistInfo> { }
	public class BarItemCollection : NotifyingCollection<BarItem> { }
	public class BarsCollection : NotifyingCollection<Bar> { }
	public class BarDockControlCollection : NotifyingCollection<BarDockControl> { }

	public class OptionsBar
	{
		public bool AllowQuickCustomization { get; set; }
		public bool DisableCustomization { get; set; }
		public bool Hidden { get; set; }
		public bool DisableClose { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool MultiLine { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public class Bar
	{
		bool visible = true;
		internal ToolStrip Strip;
		// Mono's MenuStrip adds its padding to its current height on each GetPreferredSize, so the
		// first answer is kept.
		internal int StripHeight;
		public Bar() { OptionsBar = new OptionsBar(); LinksPersistInfo = new LinksInfo(); }
		public OptionsBar OptionsBar { get; private set; }
		public LinksInfo LinksPersistInfo { get; private set; }
		public string BarName { get; set; }
		public string Text { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; }
		public Point FloatLocation { get; set; }
		public Size FloatSize { get; set; }
		public int BarItemHorzIndent { get; set; }
		public int Offset { get; set; }
		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Strip != null) { Strip.Visible = value; if (Strip.Parent != null) Strip.Parent.PerformLayout(); } }
		}
	}

	/// <summary>Holds the bars of the top dock; lays them out row by row (DockRow, DockCol).</summary>
	public class BarDockControl : Control
	{
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			List<ToolStrip> strips = new List<ToolStrip>();
			foreach (Control c in Controls) if (c is ToolStrip && c.Visible) strips.Add((ToolStrip)c);
			strips.Sort((a, b) => ((Bar)a.Tag).DockRow != ((Bar)b.Tag).DockRow ? ((Bar)a.Tag).DockRow.CompareTo(((Bar)b.Tag).DockRow) : ((Bar)a.Tag).DockCol.CompareTo(((Bar)b.Tag).DockCol));
			int x = 0, y = 0, h = 0, row = int.MinValue;
			foreach (ToolStrip s in strips)
			{
				Bar bar = (Bar)s.Tag;
				if (bar.DockRow != row) { y += h; x = 0; h = 0; row = bar.DockRow; }
				Size size = s.GetPreferredSize(Size.Empty);
				if (bar.StripHeight == 0) bar.StripHeight = size.Height;
				int w = bar.OptionsBar.UseWholeRow ? Math.Max(Width, size.Width) : size.Width;
				s.SetBounds(x, y, w, bar.StripHeight);
				x += w; h = Math.Max(h, bar.StripHeight);
			}
			if (Dock == DockStyle.Top && Height != y + h) Height = y + h;
		}
	}

	public class BarItem
	{
		internal BarManager Manager;
		internal readonly List<ToolStripItem> Links = new List<ToolStripItem>();
		string caption;
		bool enabled = true;
		BarItemVisibility visibility;
		public int Id { get; set; }
		public string Name { get; set; }
		public int ImageIndex { get; set; }
		public BarShortcut ItemShortcut { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public string Caption { get { return caption; } set { caption = value; Update(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }
		public event ItemClickEventHandler ItemClick;

		public BarItem() { ImageIndex = -1; }

		public void PerformClick() { OnClick(); }
		internal virtual void OnClick()
		{
			if (Manager != null) Manager.RaiseItemPress();
			if (ItemClick != null) ItemClick(this, new ItemClickEventArgs());
			if (Manager != null) Manager.RaiseItemClick();
		}

		/// <summary>Makes the menu entry (inMenu) or tool bar button showing this item.</summary>
		internal virtual ToolStripItem CreateLink(bool inMenu, LinkPersistInfo info)
		{
			ToolStripItem link = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			link.Click += delegate { OnClick(); };
			return Register(link);
		}
		internal virtual void AddLink(ToolStripItemCollection target, bool inMenu, LinkPersistInfo info) { target.Add(CreateLink(inMenu, info)); }
		internal ToolStripItem Register(ToolStripItem link)
		{
			// The manager raises the event only when the pointer enters a link, with empty
			// arguments, whereas DevExpress also raises it when the highlight moves off a link and
			// passes the current and previous links.
			link.MouseEnter += delegate { if (Manager != null) Manager.RaiseHighlighted(); };
			Links.Add(link);
			Update();
			return link;
		}

		internal virtual void Update()
		{
			Image image = null;
			// Only an ImageList supplies images here; DevExpress also accepts its own image
			// collection in Images, which in this stub leaves every item without an image.
			ImageList images = Manager == null ? null : Manager.Images as ImageList;
			if (images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count) image = images.Images[ImageIndex];
			foreach (ToolStripItem l in Links)
			{
				if (!(l is ToolStripControlHost)) l.Text = caption;
				l.Enabled = enabled;
				l.Available = visibility != BarItemVisibility.Never;
				l.Image = image;
				l.ToolTipText = SuperTip == null ? caption : SuperTip.Text;
				if (l is ToolStripButton)
					l.DisplayStyle = PaintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text
						: PaintStyle == BarItemPaintStyle.CaptionGlyph || image == null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
				if (l is ToolStripButton) ((ToolStripButton)l).Checked = ShownChecked;
				ToolStripMenuItem m = l as ToolStripMenuItem;
				if (m != null) m.Checked = ShownChecked;
				// A shortcut is set only on menu entries, so an item that appears only as a tool
				// bar button gets no key in this stub, while the DevExpress bar manager handles
				// item shortcuts itself.
				if (m != null && ItemShortcut != null) m.ShortcutKeys = ItemShortcut.Key;
			}
		}
		/// <summary>whether the item's links show it checked (a button that is down, a checked item)</summary>
		internal virtual bool ShownChecked { get { return false; } }
	}

	/// <summary>A button; with ButtonStyle Check (or DropDown) a click toggles Down, and items of one
	/// GroupIndex act like radio buttons (one of them stays down unless AllowAllUp).</summary>
	public class BarButtonItem : BarItem
	{
		bool down;
		public BarButtonStyle ButtonStyle { get; set; }
		public int GroupIndex { get; set; }
		public bool AllowAllUp { get; set; }
		public event ItemClickEventHandler DownChanged;
		public bool Down
		{
			get { return down; }
			set
			{
				if (down == value) return;
				down = value;
				if (down && GroupIndex != 0 && Manager != null)
					foreach (BarItem i in Manager.Items)
					{
						BarButtonItem b = i as BarButtonItem;
						if (b != null && b != this && b.GroupIndex == GroupIndex) b.Down = false;
					}
				Update();
				if (DownChanged != null) DownChanged(this, new ItemClickEventArgs());
			}
		}
		internal override void OnClick()
		{
			if (ButtonStyle != BarButtonStyle.Default && (!down || GroupIndex == 0 || AllowAllUp)) Down = !down;
			base.OnClick();
		}
		internal override bool ShownChecked { get { return down; } }
	}

	public class BarCheckItem : BarItem
	{
		bool isChecked;
		public event ItemClickEventHandler CheckedChanged;
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				Update();
				if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs());
			}
		}
		internal override void OnClick() { Checked = !isChecked; base.OnClick(); }
		internal override bool ShownChecked { get { return isChecked; } }
	}

	public class BarSubItem : BarItem
	{
		public BarSubItem() { LinksPersistInfo = new LinksInfo(); }
		public LinksInfo LinksPersistInfo { get; private set; }
		internal override ToolStripItem CreateLink(bool inMenu, LinkPersistInfo info)
		{
			ToolStripDropDownItem menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			BarManager.AddLinks(menu.DropDownItems, LinksPersistInfo, true);
			return Register(menu);
		}
	}

	/// <summary>An editor (made from Edit) on a tool bar; EditValue is taken when Enter is pressed or
	/// the editor is left.</summary>
	public class BarEditItem : BarItem
	{
		object editValue;
		readonly List<BaseEdit> editors = new List<BaseEdit>();
		public RepositoryItem Edit { get; set; }
		public event EventHandler EditValueChanged;
		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				editValue = value;
				foreach (BaseEdit e in editors) e.LoadValue(value);
				if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			}
		}
		internal override ToolStripItem CreateLink(bool inMenu, LinkPersistInfo info)
		{
			BaseEdit editor = (Edit ?? new RepositoryItemTextEdit()).CreateEditor();
			editor.Props = Edit ?? editor.Props;
			editor.LoadValue(editValue);
			editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EditValue = editor.EditValue; };
			editor.Leave += delegate { EditValue = editor.EditValue; };
			editors.Add(editor);
			return Register(new ToolStripControlHost(editor) { AutoSize = false, Width = info.Width > 0 ? info.Width : 80, Height = 20 });
		}
		internal override void AddLink(ToolStripItemCollection target, bool inMenu, LinkPersistInfo info)
		{
			if (!string.IsNullOrEmpty(Caption)) target.Add(Register(new ToolStripLabel()));
			base.AddLink(target, inMenu, info);
		}
	}

	public class BarManager : Component, ISupportInitialize
	{
		public BarManager(IContainer container)
		{
			Bars = new BarsCollection();
			Items = new BarItemCollection();
			Items.Changed += delegate { foreach (BarItem i in Items) i.Manager = this; };
			DockControls = new BarDockControlCollection();
			DockControls.Changed += delegate
			{
				DockStyle[] docks = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
				for (int i = 0; i < DockControls.Count && i < docks.Length; i++) { DockControls[i].Dock = docks[i]; DockControls[i].Size = Size.Empty; }
			};
			RepositoryItems = new RepositoryItemCollection();
			if (container != null) container.Add(this);
		}
		public BarsCollection Bars { get; private set; }
		public BarItemCollection Items { get; private set; }
		public BarDockControlCollection DockControls { get; private set; }
		public RepositoryItemCollection RepositoryItems { get; private set; }
		public Control Form { get; set; }
		public object Images { get; set; }
		public Bar MainMenu { get; set; }
		public int MaxItemId { get; set; }
		public bool AllowCustomization { get; set; }
		public bool ShowFullMenus { get; set; }
		public event ItemClickEventHandler ItemPress;
		public event ItemClickEventHandler ItemClick;
		public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

		internal void RaiseItemPress() { if (ItemPress != null) ItemPress(this, new ItemClickEventArgs()); }
		internal void RaiseItemClick() { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs()); }
		internal void RaiseHighlighted() { if (HighlightedLinkChanged != null) HighlightedLinkChanged(this, new HighlightedLinkChangedEventArgs()); }

		public void CloseMenus()
		{
			foreach (Bar b in Bars)
				if (b.Strip != null)
					foreach (ToolStripItem i in b.Strip.Items) if (i is ToolStripDropDownItem) ((ToolStripDropDownItem)i).HideDropDown();
		}

		public void BeginInit() { }
		public void EndInit()
		{
			// Every bar goes into the first dock control, which is docked at the top, or straight
			// onto Form when there is none, whatever its DockStyle. DevExpress instead docks each
			// bar on the side that its DockStyle names and lets bars float at FloatLocation, which
			// this stub does not do.
			Control host = DockControls.Count > 0 ? (Control)DockControls[0] : Form;
			if (host == null) return;
			foreach (Bar bar in Bars)
			{
				if (bar.Strip != null) continue;
				bool menu = bar == MainMenu;
				ToolStrip strip = menu ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
				strip.Dock = DockStyle.None;
				strip.Tag = bar;
				strip.Visible = bar.Visible;
				strip.Text = bar.Text;
				AddLinks(strip.Items, bar.LinksPersistInfo, menu);
				bar.Strip = strip;
				host.Controls.Add(strip);
				if (menu && Form is Form) ((Form)Form).MainMenuStrip = (MenuStrip)strip;
			}
			foreach (BarItem i in Items) i.Update();
			host.PerformLayout();
		}

		internal static void AddLinks(ToolStripItemCollection target, LinksInfo links, bool inMenu)
		{
			foreach (LinkPersistInfo l in links)
			{
				if (!l.Visible) continue;
				if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				l.Item.AddLink(target, inMenu, l);
			}
		}
	}
}

namespace DevExpress.XtraBars.Docking { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon { internal static class NamespaceMarker { } }
