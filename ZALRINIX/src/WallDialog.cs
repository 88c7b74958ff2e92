/*
 * Shows walls in a read-only tool window as a flat tree list with number, both end points, length,
 * type and material columns. The number column's background is colored from each node's
 * MaterialType using the owner's wall color options. Walls whose Id is in the owner's
 * SelectedWallIds get that color at alpha 128. Closing only hides the window and clears the
 * owner's WallListVisible flag, and both handlers cast Owner to MainForm.
 */
namespace ZALRINIX
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Data;

    /// <summary>
    /// Summary description for WallDialog.
    /// </summary>
    public class WallDialog : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraTreeList.Columns.TreeListColumn wallName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn x1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn y1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn x2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn y2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn length;
        private DevExpress.XtraTreeList.Columns.TreeListColumn material;
        private DevExpress.XtraTreeList.Columns.TreeListColumn matType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn masType;
        public DevExpress.XtraTreeList.TreeList wallList;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The material column, bound to MaterialType, is added to the list but given no
        /// VisibleIndex and not made visible here, so it carries the value that
        /// wallList_NodeCellStyle reads. Coordinates and length use "f1", for example 12.04 shows
        /// as 12.0.
        /// </summary>
        private void InitializeComponent()
        {
            this.wallList = new DevExpress.XtraTreeList.TreeList();
            this.wallName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.x1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.y1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.x2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.y2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.length = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.matType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.material = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.masType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.wallList)).BeginInit();
            this.SuspendLayout();
            // 
            // wallList
            // 
            this.wallList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.wallName,
            this.x1,
            this.y1,
            this.x2,
            this.y2,
            this.length,
            this.matType,
            this.material});
            this.wallList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wallList.Location = new System.Drawing.Point(0, 0);
            this.wallList.Name = "wallList";
            this.wallList.OptionsBehavior.Editable = false;
            this.wallList.OptionsMenu.EnableColumnMenu = false;
            this.wallList.OptionsMenu.EnableFooterMenu = false;
            this.wallList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.wallList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.wallList.OptionsView.ShowButtons = false;
            this.wallList.OptionsView.ShowIndicator = false;
            this.wallList.OptionsView.ShowRoot = false;
            this.wallList.Size = new System.Drawing.Size(424, 206);
            this.wallList.TabIndex = 0;
            this.wallList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.wallList_NodeCellStyle);
            // 
            // wallName
            // 
            this.wallName.Caption = "Nr.";
            this.wallName.FieldName = "NameText";
            this.wallName.Name = "wallName";
            this.wallName.OptionsColumn.AllowEdit = false;
            this.wallName.OptionsColumn.AllowFocus = false;
            this.wallName.OptionsColumn.AllowMove = false;
            this.wallName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.wallName.OptionsColumn.AllowSort = false;
            this.wallName.OptionsColumn.ReadOnly = true;
            this.wallName.OptionsColumn.ShowInCustomizationForm = false;
            this.wallName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.wallName.Visible = true;
            this.wallName.VisibleIndex = 0;
            this.wallName.Width = 40;
            // 
            // x1
            // 
            this.x1.Caption = "X1";
            this.x1.FieldName = "X1";
            this.x1.Format.FormatString = "f1";
            this.x1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.x1.Name = "x1";
            this.x1.OptionsColumn.AllowEdit = false;
            this.x1.OptionsColumn.AllowFocus = false;
            this.x1.OptionsColumn.AllowMove = false;
            this.x1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.x1.OptionsColumn.AllowSort = false;
            this.x1.OptionsColumn.ReadOnly = true;
            this.x1.OptionsColumn.ShowInCustomizationForm = false;
            this.x1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.x1.Visible = true;
            this.x1.VisibleIndex = 1;
            this.x1.Width = 59;
            // 
            // y1
            // 
            this.y1.Caption = "Y1";
            this.y1.FieldName = "Y1";
            this.y1.Format.FormatString = "f1";
            this.y1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.y1.Name = "y1";
            this.y1.OptionsColumn.AllowEdit = false;
            this.y1.OptionsColumn.AllowFocus = false;
            this.y1.OptionsColumn.AllowMove = false;
            this.y1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.y1.OptionsColumn.AllowSort = false;
            this.y1.OptionsColumn.ReadOnly = true;
            this.y1.OptionsColumn.ShowInCustomizationForm = false;
            this.y1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.y1.Visible = true;
            this.y1.VisibleIndex = 2;
            this.y1.Width = 59;
            // 
            // x2
            // 
            this.x2.Caption = "X2";
            this.x2.FieldName = "X2";
            this.x2.Format.FormatString = "f1";
            this.x2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.x2.Name = "x2";
            this.x2.OptionsColumn.AllowEdit = false;
            this.x2.OptionsColumn.AllowFocus = false;
            this.x2.OptionsColumn.AllowMove = false;
            this.x2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.x2.OptionsColumn.AllowSort = false;
            this.x2.OptionsColumn.ReadOnly = true;
            this.x2.OptionsColumn.ShowInCustomizationForm = false;
            this.x2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.x2.Visible = true;
            this.x2.VisibleIndex = 3;
            this.x2.Width = 59;
            // 
            // y2
            // 
            this.y2.Caption = "Y2";
            this.y2.FieldName = "Y2";
            this.y2.Format.FormatString = "f1";
            this.y2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.y2.Name = "y2";
            this.y2.OptionsColumn.AllowEdit = false;
            this.y2.OptionsColumn.AllowFocus = false;
            this.y2.OptionsColumn.AllowMove = false;
            this.y2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.y2.OptionsColumn.AllowSort = false;
            this.y2.OptionsColumn.ReadOnly = true;
            this.y2.OptionsColumn.ShowInCustomizationForm = false;
            this.y2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.y2.Visible = true;
            this.y2.VisibleIndex = 4;
            this.y2.Width = 59;
            // 
            // length
            // 
            this.length.Caption = "Länge";
            this.length.FieldName = "Length";
            this.length.Format.FormatString = "f1";
            this.length.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.length.Name = "length";
            this.length.OptionsColumn.AllowEdit = false;
            this.length.OptionsColumn.AllowFocus = false;
            this.length.OptionsColumn.AllowMove = false;
            this.length.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.length.OptionsColumn.AllowSort = false;
            this.length.OptionsColumn.ReadOnly = true;
            this.length.OptionsColumn.ShowInCustomizationForm = false;
            this.length.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.length.Visible = true;
            this.length.VisibleIndex = 5;
            this.length.Width = 59;
            // 
            // matType
            // 
            this.matType.Caption = "Typ";
            this.matType.FieldName = "Material";
            this.matType.Name = "matType";
            this.matType.OptionsColumn.AllowEdit = false;
            this.matType.OptionsColumn.AllowFocus = false;
            this.matType.OptionsColumn.AllowMove = false;
            this.matType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.matType.OptionsColumn.AllowSort = false;
            this.matType.OptionsColumn.ReadOnly = true;
            this.matType.OptionsColumn.ShowInCustomizationForm = false;
            this.matType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.matType.Visible = true;
            this.matType.VisibleIndex = 6;
            this.matType.Width = 85;
            // 
            // material
            // 
            this.material.Caption = "Material";
            this.material.FieldName = "MaterialType";
            this.material.Name = "material";
            this.material.OptionsColumn.AllowEdit = false;
            this.material.OptionsColumn.AllowFocus = false;
            this.material.OptionsColumn.AllowMove = false;
            this.material.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.material.OptionsColumn.AllowSize = false;
            this.material.OptionsColumn.AllowSort = false;
            this.material.OptionsColumn.FixedWidth = true;
            this.material.OptionsColumn.ReadOnly = true;
            this.material.OptionsColumn.ShowInCustomizationForm = false;
            this.material.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // masType
            // 
            this.masType.Caption = "Dickentyp";
            this.masType.FieldName = "Masonry";
            this.masType.Name = "masType";
            this.masType.OptionsColumn.AllowEdit = false;
            this.masType.OptionsColumn.AllowFocus = false;
            this.masType.OptionsColumn.AllowMove = false;
            this.masType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.masType.OptionsColumn.AllowSort = false;
            this.masType.OptionsColumn.ReadOnly = true;
            this.masType.OptionsColumn.ShowInCustomizationForm = false;
            this.masType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.masType.Visible = true;
            this.masType.VisibleIndex = 7;
            this.masType.Width = 69;
            // 
            // WallDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 206);
            this.Controls.Add(this.wallList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "WallDialog";
            this.ShowInTaskbar = false;
            this.Text = "Wandscheiben";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WallDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.wallList)).EndInit();
            this.ResumeLayout(false);
        }

        #region construction

        public WallDialog(MainForm owner)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Owner = owner;
        }

        #endregion construction

        private void wallList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // Only column 0 is styled; a selected wall gets the same material color at alpha 128
            // (half of 255) instead of full opacity.
            if (e.Column.AbsoluteIndex == 0)
                if (((MainForm)Owner).SelectedWallIds.Contains(e.Node.Id))
                    e.Appearance.BackColor = Color.FromArgb(128, Basics.GetMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType"))));
                else
                    e.Appearance.BackColor = Basics.GetMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType")));
        }

        private void WallDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A user close is cancelled and turned into a hide; other close reasons still
                // close the form after the hide below.
                if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
                // Clearing WallListVisible on the owner keeps its state in line with the hidden
                // window.
                this.Hide();
                ((MainForm)Owner).WallListVisible = false;
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
