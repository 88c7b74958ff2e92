/*
 * Shows a material's properties as a two-column tree of captions and values, and lets the user
 * edit the values unless the material is standard. The constructor or the CurType setter binds
 * curType.Properties to the tree and sets the value column's editability and colour. The tree's
 * event handlers then find each node's property by node Id to choose its editor, alignment, grey
 * text, focus, editing and visibility. Every handler first checks curType for null, and the focus,
 * editor and filter handlers share the per-property flags ReadOnly and Visible.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;


#endregion

namespace ZALRINIX
{
	public class Material_EditControl : MTypeEditControlBase
	{
		/// <summary>
		/// Set from the constructor argument; stays null when the parameterless constructor is
		/// used.
		/// </summary>
		protected Norm norm;

		/// <summary>
		/// Binds nothing to the tree, so the tree stays empty until CurType is assigned.
		/// </summary>
		public Material_EditControl()
		{
            // Für die Unterstützung des Windows Form-Designers ist dieser Aufruf erforderlich.
            InitializeComponent();

            norm = null;
		}

		public Material_EditControl(Material selectedType, Norm usedNorm)
            : base(selectedType)
		{
            // Für die Unterstützung des Windows Form-Designers ist dieser Aufruf erforderlich.
            InitializeComponent();
            
            // The base constructor has already run with selectedType, but the binding below must
            // follow InitializeComponent, which creates propertyTree and colValue.
            norm = usedNorm;
            if (curType != null)
            {
                propertyTree.DataSource = curType.Properties;
                propertyTree.RefreshDataSource();
                // ReadOnly, AllowEdit and AllowFocus are all set from IsStandard, so a standard
                // material's values can be neither focused nor edited. The same block is repeated
                // in the CurType setter; both copies must be changed together.
                colValue.OptionsColumn.ReadOnly = curType.IsStandard;
                colValue.OptionsColumn.AllowEdit = !curType.IsStandard;
                colValue.OptionsColumn.AllowFocus = !curType.IsStandard;
                if (curType.IsStandard)
                {
                    // The focused cell gets the same colour, so a selected value of a standard
                    // material also stays grey.
                    colValue.AppearanceCell.ForeColor = System.Drawing.SystemColors.GrayText;
                    propertyTree.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.GrayText;
                }
                else
                {
                    colValue.AppearanceCell.ForeColor = System.Drawing.SystemColors.ControlText;
                    propertyTree.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
		}

        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The base setter runs first, so curType below already holds the new value.
                base.CurType = value;

                // When the new type is null, the tree keeps the previous DataSource and column
                // settings.
                if (curType != null)
                {
                    propertyTree.DataSource = curType.Properties;
                    propertyTree.RefreshDataSource();
                    colValue.OptionsColumn.ReadOnly = curType.IsStandard;
                    colValue.OptionsColumn.AllowEdit = !curType.IsStandard;
                    colValue.OptionsColumn.AllowFocus = !curType.IsStandard;
                    if (curType.IsStandard)
                    {
                        colValue.AppearanceCell.ForeColor = System.Drawing.SystemColors.GrayText;
                        propertyTree.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.GrayText;
                    }
                    else
                    {
                        colValue.AppearanceCell.ForeColor = System.Drawing.SystemColors.ControlText;
                        propertyTree.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the editor per row for the value column only: double properties get the decimal
        /// spin editor, int properties the whole-number one, and any other type name keeps the
        /// column's default editor. The row is found by using the node Id as an index into
        /// curType.Properties, so node Ids must match list positions.
        /// </summary>
        private void propertyTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (curType != null)
            {
                // Tests the visible position rather than the column object, so reordering the
                // columns would move this editor to another column.
                if (e.Column.VisibleIndex == 1)
                    switch (curType.Properties[e.Node.Id].ValueTypeName)
                    {
                        // For example, a property whose ValueTypeName is "double" gets
                        // reposDoubleEdit, and a "float" or "string" property matches no case and
                        // keeps the column's default editor.
                        case "double":
                            e.RepositoryItem = reposDoubleEdit;
                            break;
                        case "int":
                            e.RepositoryItem = reposIntEdit;
                            break;
                    }
            }
        }

        private void propertyTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (curType != null)
            {
                if (e.Column.VisibleIndex == 1)
                {
                    // Alignment is taken from each property, so rows in the same value column can
                    // align differently.
                    e.Appearance.TextOptions.HAlignment = curType.Properties[e.Node.Id].CellAlignment;
                }
                // Read-only rows are greyed across both columns, not only the value column.
                if (curType.Properties[e.Node.Id].ReadOnly)
                {
                    // This is the fixed Color.Gray rather than the SystemColors.GrayText used for
                    // standard materials, so the two greys can differ under another system colour
                    // scheme.
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Stops read-only rows from taking focus. ShowingEditor below also cancels the editor, in
        /// case such a row is already focused.
        /// </summary>
        private void propertyTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if ((curType != null) && curType.Properties[e.Node.Id].ReadOnly)
            {
                e.CanFocus = false;
            }
        }

        private void propertyTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            // FocusedNode is read without a null check, so this handler expects a node to be
            // focused whenever an editor opens.
            if ((curType != null) && curType.Properties[propertyTree.FocusedNode.Id].ReadOnly)
            {
                // Cancelling only stops the editor from opening; the cell keeps showing its value.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hidden properties are removed through the tree's filter. This works only because
        /// EnableFiltering is turned on.
        /// </summary>
        private void propertyTree_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if ((curType != null) && !curType.Properties[e.Node.Id].Visible)
            {
                e.Node.Visible = false;
                // Handled makes the tree use this result instead of its own filter check; visible
                // properties are left to the default filtering.
                e.Handled = true;
            }
        }

        #region Erstellung [Komponenten-Designer generierter Code]
        private System.ComponentModel.IContainer components;
        private TreeListColumn colName;
        private TreeListColumn colValue;
        protected TreeList propertyTree;
        /// <summary>
        /// reposDoubleEdit spins by 0.01 per step. reposIntEdit has IsFloatValue false and the mask
        /// "N00", so it accepts only whole numbers.
        /// </summary>
        private RepositoryItemSpinEdit reposDoubleEdit;
        private RepositoryItemSpinEdit reposIntEdit;

		/// <summary>
		/// Löscht alle verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // InitializeComponent never assigns components, so in this class the check skips
                // the Dispose call.
                if (components != null)
                {
                    components.Dispose();
                }
			}
            // Runs whether disposing is true or false, so the base class always gets to release
            // its own resources.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyTree = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposDoubleEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.reposIntEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposIntEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 24);
            this.labelControl2.TabIndex = 3;
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.propertyTree);
            this.propertyGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGroup.Location = new System.Drawing.Point(0, 0);
            this.propertyGroup.Size = new System.Drawing.Size(302, 185);
            this.propertyGroup.Controls.SetChildIndex(this.propertyTree, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            // 
            // propertyTree
            // 
            this.propertyTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colValue});
            this.propertyTree.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propertyTree.Location = new System.Drawing.Point(2, 78);
            this.propertyTree.Name = "propertyTree";
            this.propertyTree.OptionsBehavior.AutoFocusNewNode = true;
            this.propertyTree.OptionsBehavior.AutoMoveRowFocus = true;
            this.propertyTree.OptionsBehavior.AutoPopulateColumns = false;
            this.propertyTree.OptionsBehavior.AutoSelectAllInEditor = false;
            this.propertyTree.OptionsBehavior.EnableFiltering = true;
            this.propertyTree.OptionsBehavior.EnterMovesNextColumn = true;
            this.propertyTree.OptionsBehavior.ResizeNodes = false;
            this.propertyTree.OptionsMenu.EnableColumnMenu = false;
            this.propertyTree.OptionsMenu.EnableFooterMenu = false;
            this.propertyTree.OptionsView.ShowButtons = false;
            this.propertyTree.OptionsView.ShowIndicator = false;
            this.propertyTree.OptionsView.ShowRoot = false;
            this.propertyTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposDoubleEdit,
            this.reposIntEdit});
            this.propertyTree.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.propertyTree.Size = new System.Drawing.Size(298, 105);
            this.propertyTree.TabIndex = 500;
            this.propertyTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.propertyTree_NodeCellStyle);
            this.propertyTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.propertyTree_CustomNodeCellEdit);
            this.propertyTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.propertyTree_BeforeFocusNode);
            this.propertyTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.propertyTree_ShowingEditor);
            this.propertyTree.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.propertyTree_FilterNode);
            // 
            // colName
            // 
            this.colName.Caption = "Eigenschaft";
            this.colName.FieldName = "Caption";
            this.colName.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 220;
            // 
            // colValue
            // 
            this.colValue.Caption = "Wert";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colValue.OptionsColumn.AllowSort = false;
            this.colValue.OptionsColumn.ShowInCustomizationForm = false;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 72;
            // 
            // reposDoubleEdit
            // 
            this.reposDoubleEdit.AutoHeight = false;
            this.reposDoubleEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.reposDoubleEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.reposDoubleEdit.Name = "reposDoubleEdit";
            // 
            // reposIntEdit
            // 
            this.reposIntEdit.AutoHeight = false;
            this.reposIntEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.reposIntEdit.IsFloatValue = false;
            this.reposIntEdit.Mask.EditMask = "N00";
            this.reposIntEdit.Name = "reposIntEdit";
            // 
            // Material_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Material_EditControl";
            this.Size = new System.Drawing.Size(302, 185);
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposIntEdit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
	}
}
