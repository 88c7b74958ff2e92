using System;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    // handlers filled by later issues: empty placeholders for what the designer code wires, so that
    // the program builds; the helpers of issues 7, 10 and 11 move them to their parts and fill them.
    public partial class MainForm
    {
        // issue 7: view
        public bool WallListVisible { get { return false; } set { } }
        public bool SupportListVisible { get { return false; } set { } }
        private void menuZoomItemZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuZoomItemZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuZoomItemReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuZoomItemBestFit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuViewItemShowZoomBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuViewItemShowMouseBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuViewItemWallListVisible_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuViewItemSupportListVisible_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuViewItem3D_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }

        // issue 7: drawing panel, mouse bar, keys
        private void panelDraw_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
        private void panelDraw_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) { }
        private void panelDraw_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) { }
        private void panelDraw_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) { }
        private void panelDraw_MouseLeave(object sender, EventArgs e) { }
        private void mouseMarkActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void mouseMoveActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void mouseDrawActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void mouseGridActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void mouseGrid_EditValueChanged(object sender, EventArgs e) { }
        private void snapAngle_EditValueChanged(object sender, EventArgs e) { }
        private void angleLengthEdit_EditValueChanged(object sender, EventArgs e) { }
        private void mouseBarCheckItemShowFloorUnder_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
        private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) { }
        private void toolStripMenuItemDel_Click(object sender, EventArgs e) { }
        private void barManager_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void barManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void barManager_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e) { }
        private void dbBarItemDBTool_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }

        // issue 7: trees, floors
        private TreeListNode addWallToWallTree(Wall wall) { return null; }
        private void buildingTree_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e) { }
        private void buildingTree_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e) { }
        private void reposBuilding_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { }
        private void reposEQZone_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { }
        private void reposNrOfFloors_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { }
        private void reposNormDependent_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { }
        private void reposWind_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { }
        private void reposGridParams_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { }
        private void floorTree_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) { }
        private void floorTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e) { }
        private void floorTree_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e) { }
        private void floorTree_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) { }
        private void floorTree_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e) { }
        private void reposFloorHeight_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) { }
        private void reposFloorHeight_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e) { }
        private void singleFloorPlanCheck_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }

        // issue 7: slab tab
        private void editMaterialsSlab_Click(object sender, EventArgs e) { }
        private void editMaterialsRoof_Click(object sender, EventArgs e) { }
        private void listBoxSlabMaterial_SelectedIndexChanged(object sender, EventArgs e) { }
        private void listBoxSlabMaterial_DoubleClick(object sender, EventArgs e) { }
        private void listBoxRoofMaterial_SelectedIndexChanged(object sender, EventArgs e) { }
        private void listBoxRoofMaterial_DoubleClick(object sender, EventArgs e) { }
        private void bracedSlab_CheckedChanged(object sender, EventArgs e) { }
        private void floorInfo_Click(object sender, EventArgs e) { }

        // issue 10: calculation
        private void menuCalcItemStart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void menuCalcItemGlobals_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
        private void dbBarItemResults_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }
    }
}
