/*
 * Shows supports in a read-only tool window as a flat tree list with number, X, Y and type
 * columns. The first column's background takes its color from the node's MaterialType through the
 * owner's wall color options. Nodes whose Id is in the owner's SelectedSupportIds get that color
 * at alpha 128. Closing only hides the window and clears the owner's SupportListVisible flag. Both
 * handlers cast Owner to MainForm, so the constructor's owner must stay the form that is set here.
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
    /// Summary description for SupportDialog.
    /// </summary>
    public class SupportDialog : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraTreeList.Columns.TreeListColumn supportName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn x;
        private DevExpress.XtraTreeList.Columns.TreeListColumn y;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnMaterial;
        public DevExpress.XtraTreeList.TreeList supportList;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region construction

        public SupportDialog(MainForm owner)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Owner = owner;
        }

        #endregion construction

        private void supportList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // Only the first column (AbsoluteIndex 0) is colored; the other cells keep their
            // default look.
            if (e.Column.AbsoluteIndex == 0)
                if (((MainForm)Owner).SelectedSupportIds.Contains(e.Node.Id))
                    e.Appearance.BackColor = Color.FromArgb(128, Basics.GetSupportMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType"))));
                else
                    e.Appearance.BackColor = Basics.GetSupportMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType")));
        }

        private void SupportDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a close by the user is cancelled; for other close reasons the form still
                // closes, but it is hidden and the flag is cleared first.
                if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
                this.Hide();
                ((MainForm)Owner).SupportListVisible = false;
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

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
        /// All columns are unbound and locked against edit, focus, move and sort; X and Y use "f1",
        /// so a value of 2.47 shows as 2.5.
        /// </summary>
        private void InitializeComponent()
        {
            this.supportList = new DevExpress.XtraTreeList.TreeList();
            this.supportName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.x = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.y = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnMaterial = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.supportList)).BeginInit();
            this.SuspendLayout();
            // 
            // supportList
            // 
            this.supportList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.supportName,
            this.x,
            this.y,
            this.columnMaterial});
            this.supportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.supportList.Location = new System.Drawing.Point(0, 0);
            this.supportList.Name = "supportList";
            this.supportList.OptionsBehavior.Editable = false;
            this.supportList.OptionsMenu.EnableColumnMenu = false;
            this.supportList.OptionsMenu.EnableFooterMenu = false;
            this.supportList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.supportList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.supportList.OptionsView.ShowButtons = false;
            this.supportList.OptionsView.ShowIndicator = false;
            this.supportList.OptionsView.ShowRoot = false;
            this.supportList.Size = new System.Drawing.Size(268, 206);
            this.supportList.TabIndex = 0;
            this.supportList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.supportList_NodeCellStyle);
            // 
            // supportName
            // 
            this.supportName.Caption = "Nr.";
            this.supportName.FieldName = "NameText";
            this.supportName.Name = "supportName";
            this.supportName.OptionsColumn.AllowEdit = false;
            this.supportName.OptionsColumn.AllowFocus = false;
            this.supportName.OptionsColumn.AllowMove = false;
            this.supportName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.supportName.OptionsColumn.AllowSort = false;
            this.supportName.OptionsColumn.ReadOnly = true;
            this.supportName.OptionsColumn.ShowInCustomizationForm = false;
            this.supportName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.supportName.Visible = true;
            this.supportName.VisibleIndex = 0;
            this.supportName.Width = 40;
            // 
            // x
            // 
            this.x.Caption = "X";
            this.x.FieldName = "X";
            this.x.Format.FormatString = "f1";
            this.x.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.x.Name = "x";
            this.x.OptionsColumn.AllowEdit = false;
            this.x.OptionsColumn.AllowFocus = false;
            this.x.OptionsColumn.AllowMove = false;
            this.x.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.x.OptionsColumn.AllowSort = false;
            this.x.OptionsColumn.ReadOnly = true;
            this.x.OptionsColumn.ShowInCustomizationForm = false;
            this.x.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.x.Visible = true;
            this.x.VisibleIndex = 1;
            this.x.Width = 70;
            // 
            // y
            // 
            this.y.Caption = "Y";
            this.y.FieldName = "Y";
            this.y.Format.FormatString = "f1";
            this.y.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.y.Name = "y";
            this.y.OptionsColumn.AllowEdit = false;
            this.y.OptionsColumn.AllowFocus = false;
            this.y.OptionsColumn.AllowMove = false;
            this.y.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.y.OptionsColumn.AllowSort = false;
            this.y.OptionsColumn.ReadOnly = true;
            this.y.OptionsColumn.ShowInCustomizationForm = false;
            this.y.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.y.Visible = true;
            this.y.VisibleIndex = 2;
            this.y.Width = 70;
            // 
            // columnMaterial
            // 
            this.columnMaterial.Caption = "Typ";
            this.columnMaterial.FieldName = "Material";
            this.columnMaterial.Name = "columnMaterial";
            this.columnMaterial.OptionsColumn.AllowEdit = false;
            this.columnMaterial.OptionsColumn.AllowFocus = false;
            this.columnMaterial.OptionsColumn.AllowMove = false;
            this.columnMaterial.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnMaterial.OptionsColumn.AllowSort = false;
            this.columnMaterial.OptionsColumn.ReadOnly = true;
            this.columnMaterial.OptionsColumn.ShowInCustomizationForm = false;
            this.columnMaterial.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.columnMaterial.Visible = true;
            this.columnMaterial.VisibleIndex = 3;
            this.columnMaterial.Width = 84;
            // 
            // SupportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 206);
            this.Controls.Add(this.supportList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SupportDialog";
            this.ShowInTaskbar = false;
            this.Text = "Stützen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SupportDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.supportList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
