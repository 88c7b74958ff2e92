// Stand-in for DevExpress 8.x (no registry serves it): DevExpress.XtraTreeList - an owner-drawn
// tree list on plain Windows Forms. Nodes are unbound (AppendNode; values by column index, field
// name or column) or made from the rows of a bound list (DataSource/DataMember; values read and
// written back through the rows' properties). Cells are edited by in-place editors made from
// repository items; NodeCellStyle and CustomDrawNodeCell change the appearance a cell is drawn with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
	/// <summary>
	/// TreeLineStyle is stored but never read, so no tree lines are drawn here, while DevExpress
	/// draws the lines that join nodes in the chosen style.
	/// </summary>
	public enum LineStyle { None, Percent50, Solid }
	/// <summary>
	/// ShowButtonMode is stored but never read: cells are drawn as plain text and editor buttons
	/// appear only inside an open editor here, while DevExpress shows them in cells as the mode
	/// chooses.
	/// </summary>
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
	/// <summary>
	/// Only None and Sum exist here; DevExpress also offers Count, Min, Max, Average and Custom
	/// summaries.
	/// </summary>
	public enum SummaryItemType { None, Sum }

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node) { Node = node; }
		public TreeListNode Node { get; private set; }
	}
	public class CellValueChangedEventArgs : NodeEventArgs
	{
		public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
		public TreeListColumn Column { get; private set; }
		public object Value { get; private set; }
	}
	public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
		public TreeListColumn Column { get; private set; }
		public AppearanceObject Appearance { get; private set; }
	}
	/// <summary>
	/// These arguments carry no Graphics, Bounds or Handled, so a handler can only change the
	/// appearance and the stub always draws the cell itself, while DevExpress lets a handler draw
	/// the cell and skip the default drawing.
	/// </summary>
	public class CustomDrawNodeCellEventArgs : GetCustomNodeCellStyleEventArgs
	{
		public CustomDrawNodeCellEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(column, node, appearance) { }
	}
	public class GetCustomNodeCellEditEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item) : base(node) { Column = column; RepositoryItem = item; }
		public TreeListColumn Column { get; private set; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public class BeforeFocusNodeEventArgs : NodeEventArgs
	{
		public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; CanFocus = true; }
		public TreeListNode OldNode { get; private set; }
		public bool CanFocus { get; set; }
	}
	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
	}
	public class FilterNodeEventArgs : NodeEventArgs
	{
		public FilterNodeEventArgs(TreeListNode node) : base(node) { }
		public bool Handled { get; set; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
	public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
	public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
	public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
	public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

	/// <summary>
	/// Of these flags only Editable, AutoFocusNewNode, EnterMovesNextColumn, UseTabKey and
	/// EnableFiltering are read in this stub; the rest change nothing, so for example
	/// AutoPopulateColumns creates no columns from a bound list, as DevExpress does.
	/// </summary>
	public class TreeListOptionsBehavior
	{
		public TreeListOptionsBehavior() { Editable = ResizeNodes = AutoMoveRowFocus = AutoPopulateColumns = AutoSelectAllInEditor = KeepSelectedOnClick = true; }
		public bool ResizeNodes { get; set; }
		public bool AutoMoveRowFocus { get; set; }
		public bool AutoPopulateColumns { get; set; }
		public bool AutoFocusNewNode { get; set; }
		public bool EnterMovesNextColumn { get; set; }
		public bool AutoSelectAllInEditor { get; set; }
		public bool Editable { get; set; }
		public bool KeepSelectedOnClick { get; set; }
		public bool UseTabKey { get; set; }
		public bool EnableFiltering { get; set; }
	}
	/// <summary>
	/// These flags are never read: the stub has no column or footer menus, which DevExpress opens
	/// on a right click.
	/// </summary>
	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; }
		public bool EnableFooterMenu { get; set; }
	}
	public class TreeListOptionsSelection
	{
		public TreeListOptionsSelection() { EnableAppearanceFocusedRow = EnableAppearanceFocusedCell = true; }
		public bool MultiSelect { get; set; }
		public bool EnableAppearanceFocusedRow { get; set; }
		public bool InvertSelection { get; set; }
		public bool EnableAppearanceFocusedCell { get; set; }
	}
	public class TreeListOptionsView
	{
		public TreeListOptionsView() { ShowIndicator = ShowButtons = ShowRoot = ShowColumns = ShowFocusedFrame = ShowHorzLines = ShowVertLines = true; }
		public bool ShowIndicator { get; set; }
		public bool ShowButtons { get; set; }
		public bool ShowRoot { get; set; }
		public bool ShowColumns { get; set; }
		public bool ShowSummaryFooter { get; set; }
		public bool ShowFocusedFrame { get; set; }
		public bool ShowHorzLines { get; set; }
		public bool ShowVertLines { get; set; }
	}
	/// <summary>
	/// Only FocusedCell and Row are kept, and of Row only its font is used; DevExpress has many
	/// more appearances and also applies the Row colours.
	/// </summary>
	public class TreeListAppearanceCollection
	{
		public TreeListAppearanceCollection() { FocusedCell = new AppearanceObject(); Row = new AppearanceObject(); }
		public AppearanceObject FocusedCell { get; private set; }
		public AppearanceObject Row { get; private set; }
	}

	/// <summary>The selected nodes; with MultiSelect off it holds the focused node.</summary>
	public class TreeListMultiSelection : IEnumerable
	{
		readonly TreeList tree;
		internal readonly List<TreeListNode> List = new List<TreeListNode>();
		internal TreeListMultiSelection(TreeList tree) { this.tree = tree; }
		public int Count { get { return List.Count; } }
		public TreeListNode this[int index] { get { return List[index]; } }
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
		public void Add(TreeListNode node) { if (node != null && !List.Contains(node)) { List.Add(node); tree.OnSelectionChanged(); } }
		public void Remove(TreeListNode node) { if (List.Remove(node)) tree.OnSelectionChanged(); }
		public void Clear() { if (List.Count > 0) { List.Clear(); tree.OnSelectionChanged(); } }
		public void Set(IEnumerable nodes)
		{
			List.Clear();
			foreach (TreeListNode n in nodes) if (!List.Contains(n)) List.Add(n);
			tree.OnSelectionChanged();
		}
		internal void Reset(TreeListNode node)
		{
			if (List.Count == (node == null ? 0 : 1) && (node == null || List[0] == node)) return;
			List.Clear();
			if (node != null) List.Add(node);
			tree.OnSelectionChanged();
		}
	}

	public class TreeList : Control, ISupportInitialize
	{
		const int Indent = 16, IndicatorWidth = 12;
		readonly VScrollBar scroll = new VScrollBar();
		readonly RepositoryItemTextEdit defaultEdit = new RepositoryItemTextEdit();
		object dataSource;
		string dataMember;
		IBindingList boundList;
		PropertyDescriptorCollection rowProps;
		TreeListNode focused;
		TreeListColumn focusedColumn;
		List<TreeListNode> rows;
		int top, lockCount, unboundLoad, nextId;
		bool inValueChanged;
		BaseEdit editor;
		TreeListNode editNode;
		TreeListColumn editColumn;

		public TreeList()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			TabStop = true;
			Columns = new TreeListColumnCollection(this);
			Nodes = new TreeListNodes(this, null);
			Selection = new TreeListMultiSelection(this);
			OptionsBehavior = new TreeListOptionsBehavior();
			OptionsView = new TreeListOptionsView();
			OptionsMenu = new TreeListOptionsMenu();
			OptionsSelection = new TreeListOptionsSelection();
			Appearance = new TreeListAppearanceCollection();
			RepositoryItems = new RepositoryItemCollection();
			scroll.Dock = DockStyle.Right;
			scroll.Visible = false;
			scroll.ValueChanged += delegate { if (top != scroll.Value) { CloseEditor(true); top = scroll.Value; Invalidate(); } };
			Controls.Add(scroll);
		}

		public TreeListNodes Nodes { get; private set; }
		public TreeListColumnCollection Columns { get; private set; }
		public TreeListMultiSelection Selection { get; private set; }
		public TreeListOptionsBehavior OptionsBehavior { get; private set; }
		public TreeListOptionsView OptionsView { get; private set; }
		public TreeListOptionsMenu OptionsMenu { get; private set; }
		public TreeListOptionsSelection OptionsSelection { get; private set; }
		public TreeListAppearanceCollection Appearance { get; private set; }
		public RepositoryItemCollection RepositoryItems { get; private set; }
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public LineStyle TreeLineStyle { get; set; }
		/// <summary>
		/// ParentFieldName is never read, so every row of a bound list becomes a top-level node
		/// here, while DevExpress builds the hierarchy from the key and parent fields.
		/// </summary>
		public string ParentFieldName { get; set; }
		public string DataMember { get { return dataMember; } set { dataMember = value; LoadData(); } }
		public object DataSource { get { return dataSource; } set { dataSource = value; LoadData(); } }
		public TreeListViewInfo ViewInfo { get { return new TreeListViewInfo(this); } }

		public event CellValueChangedEventHandler CellValueChanged;
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
		public event BeforeFocusNodeEventHandler BeforeFocusNode;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event CancelEventHandler ShowingEditor;
		public event EventHandler SelectionChanged;
		public event FilterNodeEventHandler FilterNode;

		public void BeginInit() { lockCount++; }
		public void EndInit() { lockCount--; LoadData(); }
		public void BeginUpdate() { lockCount++; }
		public void EndUpdate() { lockCount--; LayoutChanged(); }
		public void BeginUnboundLoad() { unboundLoad++; BeginUpdate(); }
		public void EndUnboundLoad() { unboundLoad--; EndUpdate(); }
		public void ForceInitialize() { LayoutChanged(); }

		#region nodes and values
		public TreeListNode FocusedNode { get { return focused; } set { FocusNode(value, true); } }
		public void SetFocusedNode(TreeListNode node) { FocusNode(node, true); }

		public TreeListColumn FocusedColumn
		{
			get { return focusedColumn; }
			set { if (value == focusedColumn) return; CloseEditor(true); focusedColumn = value; Invalidate(); }
		}

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			TreeListNode node = new TreeListNode(this, nextId++);
			node.values = nodeData as object[] ?? new object[] { nodeData };
			(parentNode == null ? Nodes : parentNode.Nodes).List.Add(node);
			node.parent = parentNode;
			LayoutChanged();
			if (OptionsBehavior.AutoFocusNewNode) FocusNode(node, true);
			return node;
		}
		public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, parentNodeId < 0 ? null : FindById(Nodes, parentNodeId)); }

		static TreeListNode FindById(TreeListNodes nodes, int id)
		{
			foreach (TreeListNode n in nodes.List)
			{
				if (n.Id == id) return n;
				TreeListNode c = FindById(n.Nodes, id);
				if (c != null) return c;
			}
			return null;
		}

		public void DeleteNode(TreeListNode node)
		{
			if (node == null) return;
			TreeListNodes owner = node.parent == null ? Nodes : node.parent.Nodes;
			int index = owner.List.IndexOf(node);
			if (index < 0) return;
			if (editNode != null && IsIn(editNode, node)) CloseEditor(false);
			owner.List.RemoveAt(index);
			if (focused != null && IsIn(focused, node))
				SetFocused(owner.Count > index ? owner[index] : index > 0 ? owner[index - 1] : node.parent);
			if (Selection.List.RemoveAll(n => IsIn(n, node)) > 0) OnSelectionChanged();
			LayoutChanged();
		}
		static bool IsIn(TreeListNode n, TreeListNode ancestor) { for (; n != null; n = n.parent) if (n == ancestor) return true; return false; }

		public void ClearNodes() { Nodes.Clear(); }
		internal void Cleared(TreeListNodes nodes)
		{
			if (editNode != null) CloseEditor(false);
			if (nodes == Nodes) { nextId = 0; top = 0; }
			if (focused != null && (nodes == Nodes || IsIn(focused, nodes.owner) && focused != nodes.owner)) SetFocused(nodes.owner);
			if (Selection.List.RemoveAll(n => nodes == Nodes || IsIn(n, nodes.owner) && n != nodes.owner) > 0) OnSelectionChanged();
			LayoutChanged();
		}

		public void ExpandAll() { SetExpanded(Nodes, true); LayoutChanged(); }
		public void CollapseAll() { SetExpanded(Nodes, false); LayoutChanged(); }
		static void SetExpanded(TreeListNodes nodes, bool expanded)
		{
			foreach (TreeListNode n in nodes.List) { n.expanded = expanded; SetExpanded(n.Nodes, expanded); }
		}

		/// <summary>Re-reads a bound list (keeping the focused row) and redraws.</summary>
		public void RefreshDataSource() { if (dataSource != null) LoadData(); else LayoutChanged(); }

		void LoadData()
		{
			IList list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
			IBindingList bl = list as IBindingList;
			if (bl != boundList)
			{
				if (boundList != null) boundList.ListChanged -= BoundListChanged;
				boundList = bl;
				if (boundList != null) boundList.ListChanged += BoundListChanged;
			}
			if (list == null) return;
			if (editor != null) CloseEditor(false);
			rowProps = ListBindingHelper.GetListItemProperties(list);
			int focusIndex = focused == null ? -1 : Nodes.List.IndexOf(focused);
			List<int> selected = Selection.List.ConvertAll(n => Nodes.List.IndexOf(n));
			Nodes.List.Clear();
			Selection.List.Clear();
			for (int i = 0; i < list.Count; i++) Nodes.List.Add(new TreeListNode(this, i) { row = list[i] });
			foreach (int i in selected) if (i >= 0 && i < list.Count) Selection.List.Add(Nodes[i]);
			// FilterNode is raised only here, for the top-level nodes made from a bound list, and
			// nodes added with AppendNode are never filtered, while DevExpress raises it for each
			// node it filters.
			if (OptionsBehavior.EnableFiltering)
				foreach (TreeListNode n in Nodes.List)
				{
					FilterNodeEventArgs e = new FilterNodeEventArgs(n);
					if (FilterNode != null) FilterNode(this, e);
					if (!e.Handled) n.visible = true;
				}
			focused = null;
			if (focusIndex >= 0 && focusIndex < list.Count) focused = Nodes[focusIndex];
			LayoutChanged();
			if (focused == null && list.Count > 0 && lockCount == 0) FocusNode(Nodes[0], true);
		}
		void BoundListChanged(object sender, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemChanged) LoadData(); else Invalidate(); }

		internal TreeListColumn ColumnOf(object key)
		{
			TreeListColumn c = key as TreeListColumn;
			if (c != null) return c;
			if (key is int) return (int)key >= 0 && (int)key < Columns.Count ? Columns[(int)key] : null;
			return Columns[key as string];
		}

		internal object GetNodeValue(TreeListNode node, object key)
		{
			if (node.row != null)
			{
				PropertyDescriptor p = RowProperty(key);
				return p == null ? null : p.GetValue(node.row);
			}
			int i = ValueIndex(key);
			return i >= 0 && i < node.values.Length ? node.values[i] : null;
		}
		int ValueIndex(object key)
		{
			TreeListColumn c = ColumnOf(key);
			return key is int ? (int)key : c == null ? -1 : c.AbsoluteIndex;
		}
		PropertyDescriptor RowProperty(object key)
		{
			TreeListColumn c = ColumnOf(key);
			string field = key as string ?? (c == null ? null : c.FieldName);
			return rowProps == null || field == null ? null : rowProps.Find(field, true);
		}

		/// <summary>Stores a cell value; CellValueChanged follows when the value really changed, but not
		/// for a value set in a CellValueChanged handler of this tree or during an unbound load.</summary>
		internal void SetNodeValue(TreeListNode node, object key, object value)
		{
			if (Equals(GetNodeValue(node, key), value)) return;
			if (node.row != null)
			{
				PropertyDescriptor p = RowProperty(key);
				if (p == null || p.IsReadOnly) return;
				p.SetValue(node.row, Coerce(value, p.PropertyType));
			}
			else
			{
				int i = ValueIndex(key);
				if (i < 0) return;
				if (i >= node.values.Length) Array.Resize(ref node.values, i + 1);
				node.values[i] = value;
			}
			Invalidate();
			TreeListColumn c = ColumnOf(key);
			if (c == null || CellValueChanged == null || inValueChanged || unboundLoad > 0) return;
			inValueChanged = true;
			try { CellValueChanged(this, new CellValueChangedEventArgs(c, node, GetNodeValue(node, key))); }
			finally { inValueChanged = false; }
		}

		static object Coerce(object value, Type type)
		{
			if (type == null || type == typeof(object) || value == null || type.IsInstanceOfType(value)) return value;
			try { return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.CurrentCulture); }
			catch (Exception) { return value; }
		}

		/// <summary>The editor of a cell: the column's ColumnEdit unless CustomNodeCellEdit picks another.</summary>
		internal RepositoryItem CellEditor(TreeListNode node, TreeListColumn column)
		{
			GetCustomNodeCellEditEventArgs e = new GetCustomNodeCellEditEventArgs(column, node, column.ColumnEdit);
			if (CustomNodeCellEdit != null) CustomNodeCellEdit(this, e);
			return e.RepositoryItem;
		}

		internal string DisplayText(TreeListNode node, TreeListColumn column, RepositoryItem item)
		{
			object v = GetNodeValue(node, column);
			return column.Format.IsSet ? column.Format.Format(v) : BaseEdit.Display(item, v);
		}
		#endregion

		#region focus and selection
		/// <summary>Focuses a node after BeforeFocusNode allowed it; the selection becomes that node.</summary>
		bool FocusNode(TreeListNode node, bool resetSelection)
		{
			if (node != focused)
			{
				if (node != null)
				{
					BeforeFocusNodeEventArgs e = new BeforeFocusNodeEventArgs(focused, node);
					if (BeforeFocusNode != null) BeforeFocusNode(this, e);
					if (!e.CanFocus) return false;
				}
				SetFocused(node);
			}
			if (resetSelection) Selection.Reset(node);
			return true;
		}
		void SetFocused(TreeListNode node)
		{
			if (node == focused) return;
			CloseEditor(true);
			focused = node;
			if (node != null)
			{
				for (TreeListNode p = node.parent; p != null; p = p.parent) p.expanded = true;
				if (focusedColumn == null) focusedColumn = VisibleColumns.Find(c => c.OptionsColumn.AllowFocus);
				LayoutChanged();
				MakeVisible(node);
			}
			Invalidate();
			if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(node));
		}
		internal void OnSelectionChanged()
		{
			Invalidate();
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}
		#endregion

		#region layout
		internal List<TreeListColumn> VisibleColumns
		{
			get
			{
				List<TreeListColumn> list = new List<TreeListColumn>();
				foreach (TreeListColumn c in Columns) if (c.Visible) list.Add(c);
				list.Sort((a, b) => a.visibleIndex != b.visibleIndex ? a.visibleIndex.CompareTo(b.visibleIndex) : a.AbsoluteIndex.CompareTo(b.AbsoluteIndex));
				return list;
			}
		}

		internal void LayoutChanged()
		{
			rows = null;
			if (lockCount > 0) return;
			List<TreeListNode> r = Rows;
			int max = MaxTop;
			if (top > max) top = max;
			scroll.Visible = max > 0;
			scroll.Maximum = Math.Max(0, r.Count - 1);
			scroll.LargeChange = Math.Max(1, r.Count - max);
			scroll.Value = Math.Min(top, scroll.Maximum);
			Invalidate();
		}

		List<TreeListNode> Rows
		{
			get
			{
				if (rows == null) { rows = new List<TreeListNode>(); AddRows(Nodes); }
				return rows;
			}
		}
		void AddRows(TreeListNodes nodes)
		{
			foreach (TreeListNode n in nodes.List)
				if (n.visible) { rows.Add(n); if (n.expanded) AddRows(n.Nodes); }
		}

		public int TopVisibleNodeIndex
		{
			get { return top; }
			set { top = Math.Max(0, Math.Min(MaxTop, value)); LayoutChanged(); }
		}

		int HeaderHeight { get { return OptionsView.ShowColumns ? Font.Height + 8 : 0; } }
		int FooterHeight { get { return OptionsView.ShowSummaryFooter ? Font.Height + 8 : 0; } }
		int RowsTop { get { return HeaderHeight + 1; } }
		int RowsBottom { get { return ClientSize.Height - FooterHeight - 1; } }
		int Left0 { get { return 1 + (OptionsView.ShowIndicator ? IndicatorWidth : 0); } }
		Font RowFont { get { return Appearance.Row.Font ?? Font; } }

		/// <summary>The highest top row that still fills the view.</summary>
		int MaxTop
		{
			get
			{
				List<TreeListNode> r = Rows;
				int space = RowsBottom - RowsTop, i = r.Count;
				while (i > 0 && space >= RowHeight(r[i - 1])) space -= RowHeight(r[--i]);
				return Math.Min(i, Math.Max(0, r.Count - 1));
			}
		}

		int RowHeight(TreeListNode node)
		{
			int h = RowFont.Height + 5;
			List<TreeListColumn> cols = VisibleColumns;
			int[] x = ColumnX(cols);
			for (int i = 0; i < cols.Count; i++)
			{
				TreeListColumn c = cols[i];
				if (c.AppearanceCell.TextOptions.WordWrap != WordWrap.Wrap && !(c.ColumnEdit is RepositoryItemMemoEdit)) continue;
				int w = x[i + 1] - x[i] - 4 - (i == 0 ? CellIndent(node) : 0);
				Font f = CellAppearance(node, c, c.ColumnEdit, false, false).Font;
				h = Math.Max(h, TextRenderer.MeasureText(DisplayText(node, c, c.ColumnEdit), f, new Size(Math.Max(1, w), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix).Height + 5);
			}
			return h;
		}

		/// <summary>Column edges; the columns share the width like DevExpress' AutoWidth, fixed-width ones keep theirs.</summary>
		int[] ColumnX(List<TreeListColumn> cols)
		{
			int[] x = new int[cols.Count + 1];
			int avail = ClientSize.Width - Left0 - (scroll.Visible ? scroll.Width : 0) - 1, total = 0, fixedW = 0;
			foreach (TreeListColumn c in cols) { total += c.Width; if (c.OptionsColumn.FixedWidth) fixedW += c.Width; }
			double k = total - fixedW > 0 ? Math.Max(0, avail - fixedW) / (double)(total - fixedW) : 1;
			x[0] = Left0;
			for (int i = 0; i < cols.Count; i++)
				x[i + 1] = i == cols.Count - 1 && total - fixedW > 0 ? Left0 + avail : x[i] + (cols[i].OptionsColumn.FixedWidth ? cols[i].Width : Math.Max(cols[i].MinWidth, (int)(cols[i].Width * k)));
			return x;
		}

		int CellIndent(TreeListNode node) { return (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * Indent; }

		/// <summary>Bounds of a row in client coordinates; empty when it is scrolled out of view.</summary>
		Rectangle RowBounds(TreeListNode node)
		{
			List<TreeListNode> r = Rows;
			for (int i = top, y = RowsTop; i < r.Count && y < RowsBottom; y += RowHeight(r[i]), i++)
				if (r[i] == node) return new Rectangle(0, y, ClientSize.Width, RowHeight(node));
			return Rectangle.Empty;
		}
		internal Rectangle CellBounds(TreeListNode node, TreeListColumn column)
		{
			Rectangle row = RowBounds(node);
			List<TreeListColumn> cols = VisibleColumns;
			int i = cols.IndexOf(column);
			if (row.IsEmpty || i < 0) return Rectangle.Empty;
			int[] x = ColumnX(cols);
			int indent = i == 0 ? CellIndent(node) : 0;
			return new Rectangle(x[i] + indent, row.Y, x[i + 1] - x[i] - indent, row.Height);
		}

		void MakeVisible(TreeListNode node)
		{
			int i = Rows.IndexOf(node);
			if (i < 0) return;
			if (i < top) top = i;
			else
			{
				int space = RowsBottom - RowsTop, t = i;
				while (t > top && space - RowHeight(Rows[t]) >= RowHeight(Rows[t - 1])) space -= RowHeight(Rows[t--]);
				if (t > top) top = t;
			}
			LayoutChanged();
		}

		void HitTest(Point p, out TreeListNode node, out TreeListColumn column, out bool onButton)
		{
			node = null; column = null; onButton = false;
			List<TreeListNode> r = Rows;
			for (int i = top, y = RowsTop; i < r.Count && y < RowsBottom; y += RowHeight(r[i]), i++)
				if (p.Y >= y && p.Y < y + RowHeight(r[i])) node = r[i];
			if (node == null) return;
			List<TreeListColumn> cols = VisibleColumns;
			int[] x = ColumnX(cols);
			for (int i = 0; i < cols.Count; i++) if (p.X >= x[i] && p.X < x[i + 1]) column = cols[i];
			int indent = x[0] + CellIndent(node);
			onButton = OptionsView.ShowButtons && node.Nodes.Count > 0 && p.X >= indent - Indent && p.X < indent;
		}

		protected override void OnSizeChanged(EventArgs e) { CloseEditor(true); base.OnSizeChanged(e); LayoutChanged(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutChanged(); }
		#endregion

		#region painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (lockCount > 0) return;
			Graphics g = e.Graphics;
			List<TreeListColumn> cols = VisibleColumns;
			int[] x = ColumnX(cols);
			int right = x[cols.Count];
			if (OptionsView.ShowColumns)
				for (int i = 0; i < cols.Count; i++)
				{
					Rectangle h = new Rectangle(x[i], 1, x[i + 1] - x[i], HeaderHeight);
					ControlPaint.DrawButton(g, h, ButtonState.Normal);
					TextRenderer.DrawText(g, cols[i].Caption, Font, Rectangle.Inflate(h, -3, 0), Enabled ? SystemColors.ControlText : SystemColors.GrayText,
						TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				}
			List<TreeListNode> r = Rows;
			g.SetClip(new Rectangle(0, RowsTop, ClientSize.Width, RowsBottom - RowsTop));
			for (int i = top, y = RowsTop; i < r.Count && y < RowsBottom; i++)
			{
				int h = RowHeight(r[i]);
				PaintRow(g, r[i], cols, x, y, h);
				y += h;
			}
			g.ResetClip();
			if (OptionsView.ShowSummaryFooter) PaintFooter(g, cols, x);
			ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		void PaintRow(Graphics g, TreeListNode node, List<TreeListColumn> cols, int[] x, int y, int h)
		{
			bool highlight = OptionsSelection.MultiSelect ? Selection.List.Contains(node) : node == focused && OptionsSelection.EnableAppearanceFocusedRow;
			if (OptionsView.ShowIndicator)
			{
				Rectangle ind = new Rectangle(1, y, IndicatorWidth, h);
				ControlPaint.DrawButton(g, ind, ButtonState.Normal);
				if (node == focused) TextRenderer.DrawText(g, "►", Font, ind, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
			for (int i = 0; i < cols.Count; i++)
			{
				TreeListColumn c = cols[i];
				RepositoryItem item = CellEditor(node, c);
				bool focusedCell = node == focused && c == focusedColumn;
				AppearanceObject a = CellAppearance(node, c, item, highlight, focusedCell);
				if (CustomDrawNodeCell != null) CustomDrawNodeCell(this, new CustomDrawNodeCellEventArgs(c, node, a));

				int indent = i == 0 ? CellIndent(node) : 0;
				Rectangle cell = new Rectangle(x[i] + indent, y, x[i + 1] - x[i] - indent, h);
				using (Brush b = new SolidBrush(a.BackColor)) g.FillRectangle(b, cell);
				if (indent > 0 && OptionsView.ShowButtons && node.Nodes.Count > 0)
				{
					Rectangle btn = new Rectangle(cell.X - Indent + 3, y + (h - 9) / 2, 9, 9);
					g.FillRectangle(SystemBrushes.Window, btn);
					g.DrawRectangle(SystemPens.ControlDark, btn);
					g.DrawLine(SystemPens.ControlText, btn.X + 2, btn.Y + 4, btn.X + 6, btn.Y + 4);
					if (!node.expanded) g.DrawLine(SystemPens.ControlText, btn.X + 4, btn.Y + 2, btn.X + 4, btn.Y + 6);
				}
				object v = GetNodeValue(node, c);
				if (v is bool)
					ControlPaint.DrawCheckBox(g, cell.X + (cell.Width - 13) / 2, y + (h - 13) / 2, 13, 13, (bool)v ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
				else
				{
					if (a.TextOptions.HAlignment == HorzAlignment.Default && BaseEdit.IsNumber(v)) a.TextOptions.HAlignment = HorzAlignment.Far;
					if (c.ColumnEdit is RepositoryItemMemoEdit) a.TextOptions.WordWrap = WordWrap.Wrap;
					TextRenderer.DrawText(g, DisplayText(node, c, item), a.Font, Rectangle.Inflate(cell, -2, 0), a.ForeColor, a.Flags(a.TextOptions.WordWrap != WordWrap.Wrap));
				}
				if (OptionsView.ShowVertLines) g.DrawLine(SystemPens.ControlLight, x[i + 1] - 1, y, x[i + 1] - 1, y + h - 1);
				if (focusedCell && OptionsView.ShowFocusedFrame && ContainsFocus) ControlPaint.DrawFocusRectangle(g, cell);
			}
			if (OptionsView.ShowHorzLines) g.DrawLine(SystemPens.ControlLight, Left0, y + h - 1, x[cols.Count], y + h - 1);
		}

		/// <summary>The appearance a cell is drawn with: row, editor and column settings, the focus and
		/// selection colours, then whatever NodeCellStyle sets.</summary>
		AppearanceObject CellAppearance(TreeListNode node, TreeListColumn c, RepositoryItem item, bool highlight, bool focusedCell)
		{
			AppearanceObject a = new AppearanceObject();
			a.ForeColor = Enabled ? ForeColor : SystemColors.GrayText;
			a.BackColor = BackColor;
			a.Font = RowFont;
			a.Combine(item == null ? null : item.Appearance).Combine(c.AppearanceCell);
			if (highlight) { a.BackColor = SystemColors.Highlight; a.ForeColor = SystemColors.HighlightText; }
			if (focusedCell && OptionsSelection.EnableAppearanceFocusedCell)
			{
				a.BackColor = SystemColors.Window; a.ForeColor = SystemColors.ControlText;
				a.Combine(Appearance.FocusedCell);
			}
			if (NodeCellStyle != null) NodeCellStyle(this, new GetCustomNodeCellStyleEventArgs(c, node, a));
			return a;
		}

		void PaintFooter(Graphics g, List<TreeListColumn> cols, int[] x)
		{
			int y = ClientSize.Height - FooterHeight - 1;
			g.FillRectangle(SystemBrushes.Control, new Rectangle(1, y, ClientSize.Width - 2, FooterHeight));
			for (int i = 0; i < cols.Count; i++)
			{
				if (cols[i].SummaryFooter != SummaryItemType.Sum) continue;
				decimal sum = 0m;
				foreach (TreeListNode n in Nodes.List)
					try { sum += Convert.ToDecimal(GetNodeValue(n, cols[i])); } catch (Exception) { }
				string text = string.Format(string.IsNullOrEmpty(cols[i].SummaryFooterStrFormat) ? "{0}" : cols[i].SummaryFooterStrFormat, sum);
				TextRenderer.DrawText(g, text, Font, new Rectangle(x[i], y, x[i + 1] - x[i] - 2, FooterHeight), Enabled ? SystemColors.ControlText : SystemColors.GrayText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.NoPrefix);
			}
		}
		#endregion

		#region mouse and keyboard
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!Focused) Focus();
			TreeListNode node; TreeListColumn column; bool onButton;
			HitTest(e.Location, out node, out column, out onButton);
			if (node == null) return;
			if (onButton) { node.expanded = !node.expanded; LayoutChanged(); return; }
			Keys mod = ModifierKeys;
			if (OptionsSelection.MultiSelect && (mod & Keys.Control) != 0)
			{
				if (!FocusNode(node, false)) return;
				if (Selection.List.Contains(node)) Selection.Remove(node); else Selection.Add(node);
				return;
			}
			if (OptionsSelection.MultiSelect && (mod & Keys.Shift) != 0 && focused != null)
			{
				int a = Rows.IndexOf(focused), b = Rows.IndexOf(node);
				if (!FocusNode(node, false)) return;
				Selection.Set(Rows.GetRange(Math.Min(a, b), Math.Abs(a - b) + 1));
				return;
			}
			if (!FocusNode(node, true) || column == null || !column.OptionsColumn.AllowFocus) return;
			FocusedColumn = column;
			if (e.Button != MouseButtons.Left) return;
			ShowEditor();
			if (editor == null) return;
			Point p = editor.PointToClient(PointToScreen(e.Location));
			EditorButtonControl button = editor.GetChildAtPoint(p) as EditorButtonControl;
			if (button != null && button.Enabled) button.Pressed(button.Button);
		}
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (focused != null && focused.Nodes.Count > 0 && editor == null) { focused.expanded = !focused.expanded; LayoutChanged(); }
		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			TopVisibleNodeIndex = top - Math.Sign(e.Delta) * 3;
		}
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: return true;
				case Keys.Tab: return OptionsBehavior.UseTabKey;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			switch (e.KeyCode)
			{
				case Keys.Up: case Keys.Down: MoveRow(e.KeyCode == Keys.Up ? -1 : 1); break;
				case Keys.Left: case Keys.Right:
					if (focused != null && focused.Nodes.Count > 0 && focused.expanded != (e.KeyCode == Keys.Right)) { focused.expanded = e.KeyCode == Keys.Right; LayoutChanged(); }
					else MoveColumn(e.KeyCode == Keys.Left ? -1 : 1, false);
					break;
				case Keys.Tab: MoveColumn(e.Shift ? -1 : 1, true); break;
				case Keys.Enter: case Keys.F2: ShowEditor(); break;
				default: return;
			}
			e.Handled = true;
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || editor != null) return;
			ShowEditor();
			TextEdit t = editor as TextEdit;
			if (t != null && t.Box != null && !t.Box.ReadOnly) { t.Box.Text = e.KeyChar.ToString(); t.Box.SelectionStart = 1; }
			e.Handled = true;
		}

		void MoveRow(int delta)
		{
			int i = Rows.IndexOf(focused) + delta;
			if (i >= 0 && i < Rows.Count) FocusNode(Rows[i], true);
		}
		void MoveColumn(int delta, bool wrap)
		{
			List<TreeListColumn> cols = VisibleColumns.FindAll(c => c.OptionsColumn.AllowFocus);
			int i = cols.IndexOf(focusedColumn) + delta;
			if (i >= 0 && i < cols.Count) FocusedColumn = cols[i];
			else if (wrap && cols.Count > 0)
			{
				int before = Rows.IndexOf(focused);
				MoveRow(delta);
				if (Rows.IndexOf(focused) != before) FocusedColumn = cols[delta > 0 ? 0 : cols.Count - 1];
			}
		}
		#endregion

		#region in-place editor
		/// <summary>Opens the focused cell's editor unless editing is off or ShowingEditor cancels.</summary>
		void ShowEditor()
		{
			TreeListNode node = focused;
			TreeListColumn col = focusedColumn;
			if (editor != null || node == null || col == null || !OptionsBehavior.Editable || !col.OptionsColumn.AllowEdit || !Enabled) return;
			CancelEventArgs ce = new CancelEventArgs();
			if (ShowingEditor != null) ShowingEditor(this, ce);
			Rectangle bounds = CellBounds(node, col);
			if (ce.Cancel || bounds.IsEmpty) return;
			RepositoryItem item = CellEditor(node, col) ?? defaultEdit;
			BaseEdit ed = item.CreateEditor();
			ed.Props = item;
			ed.LoadValue(GetNodeValue(node, col));
			TextEdit t = ed as TextEdit;
			if (t != null && t.Box != null && col.OptionsColumn.ReadOnly) t.Box.ReadOnly = true;
			ed.Bounds = bounds;
			editor = ed; editNode = node; editColumn = col;
			ed.KeyDown += EditorKeyDown;
			ed.Leave += delegate { if (editor == ed) CloseEditor(true, false); };
			Controls.Add(ed);
			ed.BringToFront();
			ed.Select();
			if (t != null && t.Box != null) t.Box.SelectAll();
		}

		/// <summary>Closes the editor; on commit its value goes into the cell (CellValueChanged).</summary>
		void CloseEditor(bool commit) { CloseEditor(commit, true); }
		/// <summary>Closes the editor; on commit its value goes into the cell (CellValueChanged). When
		/// the editor lost the focus, it is taken away only after the focus has moved on.</summary>
		void CloseEditor(bool commit, bool keepFocus)
		{
			BaseEdit ed = editor;
			if (ed == null) return;
			editor = null;
			MethodInvoker remove = delegate { Controls.Remove(ed); ed.Dispose(); };
			if (keepFocus)
			{
				bool hadFocus = ed.ContainsFocus;
				ed.Visible = false;
				if (hadFocus) Focus();
			}
			if (commit && !editColumn.OptionsColumn.ReadOnly && !ed.Props.ReadOnly)
			{
				object old = GetNodeValue(editNode, editColumn), v = ed.EditValue;
				if (BaseEdit.IsNumber(old)) v = Coerce(v, old.GetType());
				SetNodeValue(editNode, editColumn, v);
			}
			if (IsHandleCreated) BeginInvoke(remove); else remove();
		}

		void EditorKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape: CloseEditor(false); break;
				case Keys.Enter:
					CloseEditor(true);
					if (OptionsBehavior.EnterMovesNextColumn) MoveColumn(1, true);
					break;
				case Keys.Up: case Keys.Down:
					if (sender is SpinEdit) return;
					CloseEditor(true);
					MoveRow(e.KeyCode == Keys.Up ? -1 : 1);
					break;
				case Keys.Tab:
					if (!OptionsBehavior.UseTabKey) return;
					CloseEditor(true);
					MoveColumn(e.Shift ? -1 : 1, true);
					break;
				default: return;
			}
			e.Handled = e.SuppressKeyPress = true;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && boundList != null) boundList.ListChanged -= BoundListChanged;
			base.Dispose(disposing);
		}
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public enum FixedStyle { None, Left, Right }

	/// <summary>
	/// Only AllowEdit, ReadOnly, AllowFocus and FixedWidth are read in this stub; there is no
	/// sorting, moving, sizing by mouse or customization form, which DevExpress provides behind the
	/// other flags.
	/// </summary>
	public class TreeListOptionsColumn
	{
		public TreeListOptionsColumn() { AllowMove = AllowSort = AllowMoveToCustomizationForm = AllowEdit = AllowFocus = ShowInCustomizationForm = AllowSize = true; }
		public bool AllowMove { get; set; }
		public bool AllowSort { get; set; }
		public bool AllowMoveToCustomizationForm { get; set; }
		public bool AllowEdit { get; set; }
		public bool ReadOnly { get; set; }
		public bool AllowFocus { get; set; }
		public bool ShowInCustomizationForm { get; set; }
		public bool AllowSize { get; set; }
		public bool FixedWidth { get; set; }
	}

	public class TreeListColumn
	{
		internal TreeList tree;
		internal int visibleIndex = -1;
		int width = 75;
		public TreeListColumn()
		{
			OptionsColumn = new TreeListOptionsColumn();
			AppearanceCell = new AppearanceObjectEx();
			Format = new FormatInfo();
			AppearanceCell.Changed += delegate { Changed(); };
		}
		public TreeListOptionsColumn OptionsColumn { get; private set; }
		public AppearanceObjectEx AppearanceCell { get; private set; }
		public FormatInfo Format { get; private set; }
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		/// <summary>
		/// UnboundType is never read: on a node made from a bound row, a column whose field the row
		/// lacks reads null and ignores SetValue, while DevExpress keeps such unbound values in the
		/// node.
		/// </summary>
		public UnboundColumnType UnboundType { get; set; }
		public int MinWidth { get; set; }
		public SummaryItemType SummaryFooter { get; set; }
		public string SummaryFooterStrFormat { get; set; }
		/// <summary>
		/// Fixed is never read, so columns keep their visible order here, while DevExpress moves
		/// fixed columns to the left or right edge and keeps them there when scrolling.
		/// </summary>
		public FixedStyle Fixed { get; set; }
		public int Width { get { return width; } set { width = value; Changed(); } }
		public int AbsoluteIndex { get { return tree == null ? -1 : tree.Columns.IndexOf(this); } }

		/// <summary>Position among the visible columns; -1 when hidden. Setting a place shows the column.</summary>
		public int VisibleIndex
		{
			get { return visibleIndex < 0 || tree == null ? visibleIndex : tree.VisibleColumns.IndexOf(this); }
			set { visibleIndex = value; Changed(); }
		}
		public bool Visible
		{
			get { return visibleIndex >= 0; }
			set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
		}
		void Changed() { if (tree != null) tree.LayoutChanged(); }
	}

	public class TreeListColumnCollection : Collection<TreeListColumn>
	{
		readonly TreeList tree;
		internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }
		public TreeListColumn this[string fieldName]
		{
			get { foreach (TreeListColumn c in this) if (c.FieldName == fieldName) return c; return null; }
		}
		public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
		protected override void InsertItem(int index, TreeListColumn item) { base.InsertItem(index, item); item.tree = tree; tree.LayoutChanged(); }
	}
}

namespace DevExpress.XtraTreeList.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		readonly TreeList tree;
		readonly int id;
		internal TreeListNode parent;
		internal object[] values = new object[0];
		internal object row;
		internal bool expanded, visible = true;

		internal TreeListNode(TreeList tree, int id) { this.tree = tree; this.id = id; Nodes = new TreeListNodes(tree, this); }
		public TreeListNodes Nodes { get; private set; }
		public int Id { get { return id; } }
		public TreeListNode ParentNode { get { return parent; } }
		public TreeListNode RootNode { get { TreeListNode n = this; while (n.parent != null) n = n.parent; return n; } }
		public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
		public TreeListNode LastNode { get { return Nodes.Count == 0 ? null : Nodes[Nodes.Count - 1]; } }
		public int Level { get { return parent == null ? 0 : parent.Level + 1; } }
		public bool Visible { get { return visible; } set { visible = value; tree.LayoutChanged(); } }

		/// <summary>The value of a cell, by column, column index or field name.</summary>
		public object GetValue(object columnID) { return tree.GetNodeValue(this, columnID); }
		public void SetValue(object columnID, object value) { tree.SetNodeValue(this, columnID, value); }
		public string GetDisplayText(object columnID)
		{
			TreeListColumn c = tree.ColumnOf(columnID);
			return c == null ? BaseEdit.Display(null, GetValue(columnID)) : tree.DisplayText(this, c, c.ColumnEdit);
		}
	}

	public class TreeListNodes : IEnumerable
	{
		readonly TreeList tree;
		internal readonly TreeListNode owner;
		internal readonly List<TreeListNode> List = new List<TreeListNode>();
		internal TreeListNodes(TreeList tree, TreeListNode owner) { this.tree = tree; this.owner = owner; }
		public TreeListNode this[int index] { get { return List[index]; } }
		public int Count { get { return List.Count; } }
		public int IndexOf(TreeListNode node) { return List.IndexOf(node); }
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
		public TreeListNode FirstNode { get { return List.Count == 0 ? null : List[0]; } }
		public void Clear() { List.Clear(); tree.Cleared(this); }
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	public class CellInfo
	{
		internal CellInfo(Rectangle bounds) { Bounds = bounds; }
		public Rectangle Bounds { get; private set; }
	}
	public class RowInfo
	{
		readonly TreeList tree; readonly TreeListNode node;
		internal RowInfo(TreeList tree, TreeListNode node) { this.tree = tree; this.node = node; }
		public CellInfo this[TreeListColumn column] { get { return new CellInfo(tree.CellBounds(node, column)); } }
	}
	public class RowsInfo
	{
		readonly TreeList tree;
		internal RowsInfo(TreeList tree) { this.tree = tree; }
		public RowInfo this[TreeListNode node] { get { return new RowInfo(tree, node); } }
	}
	public class TreeListViewInfo
	{
		internal TreeListViewInfo(TreeList tree) { RowsInfo = new RowsInfo(tree); }
		public RowsInfo RowsInfo { get; private set; }
	}
}

namespace DevExpress.XtraTreeList.Menu { internal static class NamespaceMarker { } }
