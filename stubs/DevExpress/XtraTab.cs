// Stand-in for DevExpress 8.x (no registry serves it): DevExpress.XtraTab on a plain TabControl.
// Pages with PageVisible = false are taken off the tab strip and come back in their place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	/// <summary>
	/// These arguments carry nothing here, while DevExpress passes the new and the previous page as
	/// Page and PrevPage.
	/// </summary>
	public class TabPageChangedEventArgs : EventArgs { }
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class XtraTabPage : TabPage
	{
		bool pageVisible = true;
		internal XtraTabControl Owner;
		public bool PageVisible { get { return pageVisible; } set { pageVisible = value; if (Owner != null) Owner.SyncPages(); } }
	}

	/// <summary>All pages of the control, hidden ones included.</summary>
	public class XtraTabPageCollection : IEnumerable
	{
		readonly XtraTabControl owner;
		internal readonly List<XtraTabPage> List = new List<XtraTabPage>();
		internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
		public void AddRange(XtraTabPage[] pages)
		{
			foreach (XtraTabPage p in pages) { p.Owner = owner; List.Add(p); }
			owner.SyncPages();
		}
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		XtraTabPage pending;
		public XtraTabControl()
		{
			TabPages = new XtraTabPageCollection(this);
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate
			{
				if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
				if (Appearance.Font != null) Font = Appearance.Font;
			};
		}
		public new XtraTabPageCollection TabPages { get; private set; }
		public new AppearanceObject Appearance { get; private set; }
		public event TabPageChangedEventHandler SelectedPageChanged;

		public XtraTabPage SelectedTabPage
		{
			get { return pending ?? SelectedTab as XtraTabPage; }
			set
			{
				if (value != null && base.TabPages.Contains(value)) { pending = null; SelectedTab = value; }
				else pending = value;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs());
		}

		/// <summary>Puts the visible pages on the tab strip, in the order of TabPages.</summary>
		internal void SyncPages()
		{
			TabPage selected = SelectedTab;
			int i = 0;
			foreach (XtraTabPage p in TabPages.List)
			{
				if (!p.PageVisible) { if (base.TabPages.Contains(p)) base.TabPages.Remove(p); continue; }
				if (i >= base.TabPages.Count || base.TabPages[i] != p)
				{
					if (base.TabPages.Contains(p)) base.TabPages.Remove(p);
					base.TabPages.Insert(i, p);
				}
				i++;
			}
			if (pending != null && base.TabPages.Contains(pending)) SelectedTabPage = pending;
			else if (selected != null && selected != SelectedTab && base.TabPages.Contains(selected)) SelectedTab = selected;
		}

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub, unlike DevExpress, where the pair
		/// brackets the control's initialization.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraTab.ViewInfo { internal static class NamespaceMarker { } }
