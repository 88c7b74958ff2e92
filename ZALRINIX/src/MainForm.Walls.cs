/*
 * Handles wall editing on the main form: adding walls from the coordinate fields, deleting
 * selected walls, editing and assigning wall material types, and keeping the wall tree, the wall
 * list dialog and the drawing panel in step with the current floor's walls list. The wall tree
 * holds one top-level row per wall, in the order of that list, and each wall row has a start-point
 * child row and an end-point child row. Several handlers map a tree row to its wall by the index
 * of its root row, so that order must be kept. Handlers that edit walls mostly call Save_undo
 * first, and call RemoveLastUndo when the dialog is cancelled or no wall changed. Coordinates are
 * rounded to one decimal, negative ones lead to an offer to shift the plan, and validateWall
 * decides whether a wall is added or whether focus may leave it.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.ViewInfo;

    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Builds a wall from the four coordinate fields and checks it against the current floor.
        /// If it passes, a separate copy is added to each target floor. The tree gets one row for
        /// the wall. In relative mode with an automatic reference point, the next wall is set up to
        /// start where this one ends.
        /// </summary>
        private void newWall_Click(object sender, EventArgs e)
        {
            try
            {
                // If any of the four fields is empty, the click does nothing: no undo entry is
                // taken and no message is shown.
                if (this.newWallX1.EditValue != null && (this.newWallY1.EditValue != null &&
                    (this.newWallX2.EditValue != null && this.newWallY2.EditValue != null)))
                {
                    // The snapshot is taken before anything changes, including a possible plan
                    // shift in treatNegativeWallCoords below.
                    this.Save_undo();
                    // The name counts up from the current floor's MaxWallName. Each target floor
                    // gives its own copy a name of its own in the loop below.
                    Wall wall = new Wall(this.building.floors[this.curFloor].MaxWallName + 1);
                    if (this.listBoxMaterial.SelectedIndex != -1)
                    {
                        wall.Material = (MaterialWall) this.listBoxMaterial.SelectedItem;
                        wall.MaterialType = wall.Material.Id;
                    }
                    else
                    {
                        // The warning does not stop the add. Execution continues and the wall
                        // keeps the type the Wall constructor gave it; that type is only counted
                        // in the usage list when it is not -1.
                        XtraMessageBox.Show("Bitte definieren Sie die Eigenschaften für die Wandscheibe!", "Kein Wandscheibentyp gewählt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // In relative mode the fields hold offsets from the reference point. Example:
                    // reference (2.0, 3.0) with dX1 0, dY1 0, dX2 4, dY2 0 gives a wall from (2.0,
                    // 3.0) to (6.0, 3.0).
                    if (this.relCoordsWalls.Down)
                    {
                        wall.X1 = Convert.ToDouble(this.refPointWallsX.EditValue) + Convert.ToDouble(this.newWallX1.EditValue);
                        wall.Y1 = Convert.ToDouble(this.refPointWallsY.EditValue) + Convert.ToDouble(this.newWallY1.EditValue);
                        wall.X2 = Convert.ToDouble(this.refPointWallsX.EditValue) + Convert.ToDouble(this.newWallX2.EditValue);
                        wall.Y2 = Convert.ToDouble(this.refPointWallsY.EditValue) + Convert.ToDouble(this.newWallY2.EditValue);
                    }
                    else
                    {
                        wall.X1 = Convert.ToDouble(this.newWallX1.EditValue);
                        wall.Y1 = Convert.ToDouble(this.newWallY1.EditValue);
                        wall.X2 = Convert.ToDouble(this.newWallX2.EditValue);
                        wall.Y2 = Convert.ToDouble(this.newWallY2.EditValue);
                    }
                    // Coordinates are kept to one decimal, so 6.04 becomes 6.0. Math.Round called
                    // without a mode rounds exact midpoints to the even digit.
                    wall.X1 = Math.Round(wall.X1, 1);
                    wall.Y1 = Math.Round(wall.Y1, 1);
                    wall.X2 = Math.Round(wall.X2, 1);
                    wall.Y2 = Math.Round(wall.Y2, 1);
                    // This runs before validation, so a wall the user agreed to shift is validated
                    // at its new place. isWallNew is true because this wall is in no floor's list
                    // yet.
                    this.treatNegativeWallCoords(wall, true);
                    string tooltip;
                    // This first check is against the current floor only. Its tooltip text feeds
                    // the error message in the else branch.
                    if (this.validateWall(wall, this.building.floors[this.curFloor], out tooltip))
                    {
                        List<Floor> targetFloors = new List<Floor>();
                        // Every floor gets the wall only when the floors do not share one plan and
                        // the all-floors box is checked. Otherwise only the current floor gets it.
                        if (!this.singleFloorPlanCheck.Checked && this.allFloorsWallCheck.Checked)
                        {
                            targetFloors.AddRange(this.building.floors);
                        }
                        else
                        {
                            targetFloors.Add(this.building.floors[this.curFloor]);
                        }
                        bool failed = false;
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("Die neue Wandscheibe konnte in den folgenden Stockwerken nicht hinzugefügt werden:");
                        builder.AppendLine();
                        foreach (Floor floor in targetFloors)
                        {
                            // Each floor gets its own copy, validated again against that floor. A
                            // floor the copy does not fit into is skipped and reported, while the
                            // other floors still get theirs.
                            Wall copy = new Wall(wall);
                            copy.Name = floor.MaxWallName + 1;
                            if (this.validateWall(copy, floor, out tooltip))
                            {
                                floor.walls.Add(copy);
                                floor.MaxWallName++;
                                // Extents only grow here. They are taken from the original wall,
                                // whose coordinates equal the copy's.
                                floor.maxX = Math.Max(Math.Max(wall.X1, wall.X2), floor.maxX);
                                floor.maxY = Math.Max(Math.Max(wall.Y1, wall.Y2), floor.maxY);
                                // The usage count of the type is raised once for each floor that
                                // received a copy.
                                if (wall.MaterialType != -1)
                                {
                                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, wall.MaterialType);
                                }
                            }
                            else
                            {
                                failed = true;
                                // Floors are reported by their 1-based position in
                                // building.floors.
                                builder.AppendLine(string.Format("Stockwerk {0}", this.building.floors.IndexOf(floor) + 1));
                                builder.AppendLine(tooltip);
                            }
                        }
                        if (failed)
                        {
                            XtraMessageBox.Show(builder.ToString(), "Wandscheiben hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // The tree shows only the current floor, so one row is appended for the
                        // wall however many floors got a copy.
                        if (this.wallTree.Nodes.Count == 0)
                        {
                            this.deleteWall.Enabled = true;
                        }
                        this.wallTree.BeginUpdate();
                        TreeListNode node = this.addWallToWallTree(wall);
                        this.wallTree.EndUpdate();
                        this.wallTree.FocusedNode = node;
                        this.wallTree.Selection.Clear();
                        // With an automatic reference point the next wall starts at this wall's
                        // end. After (2.0, 3.0)-(6.0, 3.0), the reference becomes (6.0, 3.0) and
                        // all four offsets reset to 0.
                        if (this.relCoordsWalls.Down && this.refPointWallsRadioAuto.Down)
                        {
                            this.refPointWallsX.EditValue = wall.X2;
                            this.refPointWallsY.EditValue = wall.Y2;
                            this.newWallX1.EditValue = 0.0;
                            this.newWallY1.EditValue = 0.0;
                            this.newWallX2.EditValue = 0.0;
                            this.newWallY2.EditValue = 0.0;
                        }
                        this.wallDlg.wallList.RefreshDataSource();
                        // Scrolls the list dialog so the newly appended wall at its end is in
                        // view.
                        this.wallDlg.wallList.TopVisibleNodeIndex = this.wallDlg.wallList.Nodes.Count - 1;
                        this.supDlg.Invalidate(true);
                        this.newWallX1.Select();
                        this.panelDraw.Invalidate();
                        this.treeListDistrRoofLoad.RefreshDataSource();
                        this.needSave = true;
                        // Further adds are blocked once the current floor holds maxWallNumber
                        // walls. deleteWall_Click enables the button again when the count drops
                        // below that.
                        if (this.building.floors[this.curFloor].walls.Count >= maxWallNumber)
                        {
                            this.newWall.Enabled = false;
                        }
                    }
                    else
                    {
                        StringBuilder builder2 = new StringBuilder();
                        builder2.AppendLine("Die eingegebenen Koordinaten enthalten Fehler.");
                        builder2.AppendLine("Folgende Probleme sind aufgetreten:");
                        builder2.AppendLine();
                        builder2.AppendLine(tooltip);
                        builder2.AppendLine();
                        builder2.AppendLine("Die Wandscheibe wurde nicht hinzugefügt!");
                        XtraMessageBox.Show(builder2.ToString(), "Wandkoordinaten fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.newWallX1.Select();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is only shown. Changes made before it, including the undo
                // snapshot, are kept.
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Removes each selected wall of the current floor from the model and from the tree. The
        /// walls after it are then renumbered so that names stay consecutive.
        /// </summary>
        private void deleteWall_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save_undo();
                // The count is read once up front because each pass removes one row from the
                // selection. Each pass then works on the first remaining selected wall, at index
                // 0.
                int count = this.wallTree.Selection.Count;
                for (int j = 0; j < count; j++)
                {
                    int wallId = this.SelectedWallIds[0];
                    // The removed wall's type is taken off the usage counts before the wall leaves
                    // the list.
                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, this.building.floors[this.curFloor].walls[wallId].MaterialType);
                    this.building.floors[this.curFloor].walls.RemoveAt(wallId);
                    this.wallTree.BeginUpdate();
                    TreeListNode node = this.wallTree.Selection[0];
                    // The start and end point rows are deleted before the wall row itself.
                    while (node.FirstNode != null)
                    {
                        this.wallTree.DeleteNode(node.FirstNode);
                    }
                    this.wallTree.DeleteNode(node);
                    this.wallTree.EndUpdate();
                    if (this.wallTree.Nodes.Count == 0)
                    {
                        this.deleteWall.Enabled = false;
                    }
                    // Lowering MaxWallName goes together with the renumbering below, which closes
                    // the gap left by the removed name.
                    this.building.floors[this.curFloor].MaxWallName--;
                    // The bound is the tree's top-level row count, which matches the floor's wall
                    // count because both just lost one entry. Example: with walls named 1 to 5,
                    // removing index 1 (wall 2) renames the walls now at indices 1 to 3 to 2, 3
                    // and 4, in the model and in the tree's first column.
                    for (int i = wallId; i < this.wallTree.Nodes.Count; i++)
                    {
                        this.building.floors[this.curFloor].walls[i].Name = i + 1;
                        this.wallTree.Nodes[i].SetValue(0, string.Format("Wandscheibe {0}", this.building.floors[this.curFloor].walls[i].NameText));
                    }
                }
                // The list dialog is refreshed once after all removals, keeping its scroll
                // position.
                int topVisibleNodeIndex = this.wallDlg.wallList.TopVisibleNodeIndex;
                this.wallDlg.wallList.RefreshDataSource();
                this.wallDlg.wallList.TopVisibleNodeIndex = topVisibleNodeIndex;
                this.supDlg.Invalidate(true);
                // Extents are recomputed in full because a removed wall may have set maxX or maxY.
                // Adding walls and editing cells only ever grow them.
                this.building.floors[this.curFloor].findMaxValues();
                this.panelDraw.Invalidate();
                this.treeListDistrRoofLoad.RefreshDataSource();
                this.needSave = true;
                if (this.building.floors[this.curFloor].walls.Count < maxWallNumber)
                {
                    this.newWall.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the material dialog for wall types. Afterwards each wall is linked again to the
        /// current material object with its Id, and any wall whose type no longer exists has its
        /// type reset. The undo snapshot is taken before the dialog and removed again on cancel.
        /// </summary>
        private void editMaterials_Click(object sender, EventArgs e)
        {
            SimpleMaterialsDialog dialog = null;
            try
            {
                // The dialog gets both the user and the standard material lists, and starts on the
                // list box's current selection.
                dialog = new SimpleMaterialsDialog(this.norm, Basics.matLists.materials, Basics.matListsStd.materials, typeof(MaterialWall), this.listBoxMaterial.SelectedIndex);
                this.Save_undo();
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    this.listBoxMaterial.SelectedIndex = dialog.SelectedMaterialIndex;
                    List<Wall> lostWalls = new List<Wall>();
                    List<int> lostWallFloors = new List<int>();
                    foreach (Floor floor in this.building.floors)
                    {
                        // When the floors share one plan, only the first floor is scanned;
                        // otherwise every floor is.
                        if (!this.singleFloorPlanCheck.Checked || (this.building.floors.IndexOf(floor) == 0))
                        {
                            foreach (Wall wall in floor.walls)
                            {
                                // A wall needs attention only when it has a type (not -1) and its
                                // Material object is no longer in the material list.
                                if ((wall.MaterialType != -1) && !Basics.matLists.materials.Contains(wall.Material))
                                {
                                    MaterialWall match = null;
                                    // The search does not stop at a hit, so with duplicate Ids the
                                    // last matching material wins.
                                    foreach (MaterialWall material in Basics.matLists.materials)
                                    {
                                        if (material.Id == wall.MaterialType)
                                        {
                                            match = material;
                                        }
                                    }
                                    if (match != null)
                                    {
                                        wall.Material = match;
                                    }
                                    else
                                    {
                                        lostWalls.Add(wall);
                                        lostWallFloors.Add(this.building.floors.IndexOf(floor) + 1);
                                    }
                                }
                            }
                        }
                    }
                    if (lostWalls.Count != 0)
                    {
                        StringBuilder builder = new StringBuilder();
                        // The message names each affected wall, with its 1-based floor number in
                        // brackets. With three lost walls, the loop writes the first one followed
                        // by a comma, and the last two are joined with "und". A single lost wall
                        // gets the singular wording.
                        if (lostWalls.Count <= 1)
                        {
                            builder.AppendLine("Der Typ von Wandscheibe ");
                            builder.AppendFormat("{0}({1})", lostWalls[0].NameText, lostWallFloors[0]);
                            builder.AppendLine();
                            builder.AppendLine("(Der Wert in der Klammer gibt die Stockwerksnummer der betroffenen Wandscheibe an.)");
                            builder.Append("wurde ");
                        }
                        else
                        {
                            builder.AppendLine("Die Typen der Wandscheiben");
                            for (int i = 0; i < (lostWalls.Count - 2); i++)
                            {
                                builder.AppendFormat("{0}({1}), ", lostWalls[i].NameText, lostWallFloors[i]);
                            }
                            builder.AppendFormat("{0}({1}) und {2}({3})", lostWalls[lostWalls.Count - 2].NameText, lostWallFloors[lostWalls.Count - 2],
                                lostWalls[lostWalls.Count - 1].NameText, lostWallFloors[lostWalls.Count - 1]);
                            builder.AppendLine();
                            builder.AppendLine("(Der Wert in der Klammer gibt die Stockwerksnummer der betroffenen Wandscheibe an.)");
                            builder.Append("wurden ");
                        }
                        builder.AppendLine("gelöscht.");
                        builder.AppendLine();
                        builder.AppendLine("Die Typeinstellung für diese Wandscheiben wird zurückgesetzt!");
                        builder.AppendLine("Weisen Sie den betroffenen Wandscheiben bitte neue Typen zu!");
                        // Each lost wall's type is first removed from the usage counts. It is then
                        // cleared to -1 with no material, so the user must assign a new type.
                        foreach (Wall wall in lostWalls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, wall.MaterialType);
                            wall.MaterialType = -1;
                            wall.Material = null;
                        }
                        XtraMessageBox.Show(builder.ToString(), "Gelöschte Wandscheibentypen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    this.WriteStdMatLists();
                    this.needSave = true;
                }
                else
                {
                    this.RemoveLastUndo();
                }
                // This linking pass also runs after a cancel. It binds each wall of the scanned
                // floors to the material with its Id, and with duplicate Ids the last one wins.
                foreach (Floor floor in this.building.floors)
                {
                    if (!this.singleFloorPlanCheck.Checked || (this.building.floors.IndexOf(floor) == 0))
                    {
                        foreach (Wall wall in floor.walls)
                        {
                            foreach (MaterialWall type in Basics.matLists.materials)
                            {
                                if (type.Id == wall.MaterialType)
                                {
                                    wall.Material = type;
                                }
                            }
                        }
                    }
                }
                // The dialog is disposed here on the normal path, and in the catch block when an
                // exception occurs.
                dialog.Dispose();
                this.listBoxMaterial.Refresh();
                // The list box is synced to the selected walls. One shared type above 0 is
                // selected, and several different types clear the selection. With no wall
                // selected, the list keeps the index the dialog gave it.
                List<int> selectedTypes = new List<int>();
                foreach (int wallId in this.SelectedWallIds)
                {
                    Wall wall = this.building.floors[this.curFloor].walls[wallId];
                    if (!selectedTypes.Contains(wall.MaterialType))
                    {
                        selectedTypes.Add(wall.MaterialType);
                    }
                }
                if ((1 == selectedTypes.Count) && (selectedTypes[0] > 0))
                {
                    this.listBoxMaterial.SelectedValue = selectedTypes[0];
                }
                else if (selectedTypes.Count > 1)
                {
                    this.listBoxMaterial.SelectedIndex = -1;
                }
                int topVisibleNodeIndex = this.wallDlg.wallList.TopVisibleNodeIndex;
                this.wallDlg.wallList.RefreshDataSource();
                this.wallDlg.wallList.TopVisibleNodeIndex = topVisibleNodeIndex;
                this.wallTree.Invalidate();
                this.panelDraw.Invalidate();
            }
            catch (Exception exception)
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                }
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A double-click on a material opens the same dialog as the edit button.
        /// </summary>
        private void listBoxMaterial_DoubleClick(object sender, EventArgs e)
        {
            this.editMaterials_Click(sender, e);
        }

        /// <summary>
        /// Applies the chosen material to each selected wall of the current floor and updates the
        /// usage counts of the old and new type. When the list has no selection, no wall is
        /// touched.
        /// </summary>
        private void listBoxMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.listBoxMaterial.SelectedIndex != -1)
                {
                    this.Save_undo();
                    // changed records whether any selected wall really changed type. If none did,
                    // the undo entry taken above is removed.
                    bool changed = false;
                    foreach (int wallId in this.SelectedWallIds)
                    {
                        Wall wall = this.building.floors[this.curFloor].walls[wallId];
                        // The comparison is by Id, so picking a wall's current type again does not
                        // count as a change.
                        if (wall.MaterialType != (((MaterialWall) this.listBoxMaterial.SelectedItem).Id))
                        {
                            changed = true;
                        }
                        int oldType = wall.MaterialType;
                        wall.Material = (MaterialWall) this.listBoxMaterial.SelectedItem;
                        wall.MaterialType = wall.Material.Id;
                        int newType = wall.MaterialType;
                        // When the type really changes, the old type is passed delMat and the new
                        // type addMat: going from 3 to 5 gives (delMat, 3) and then (addMat, 5).
                        // When the type stays the same, both calls pass the combined delMat |
                        // addMat for that one type.
                        Basics.UpdateUsedTypesMode mode = Basics.UpdateUsedTypesMode.delMat;
                        if (oldType == newType)
                        {
                            mode |= Basics.UpdateUsedTypesMode.addMat;
                        }
                        Basics.updateUsedTypes(mode, 0, oldType);
                        mode = Basics.UpdateUsedTypesMode.addMat;
                        if (oldType == newType)
                        {
                            mode |= Basics.UpdateUsedTypesMode.delMat;
                        }
                        Basics.updateUsedTypes(mode, 0, wall.MaterialType);
                    }
                    this.wallTree.Invalidate();
                    this.panelDraw.Invalidate();
                    int topVisibleNodeIndex = this.wallDlg.wallList.TopVisibleNodeIndex;
                    this.wallDlg.wallList.RefreshDataSource();
                    this.wallDlg.wallList.TopVisibleNodeIndex = topVisibleNodeIndex;
                    this.supDlg.Invalidate(true);
                    if (!changed)
                    {
                        this.RemoveLastUndo();
                    }
                }
                this.needSave = true;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes only the X and Y cells of point rows editable. Rows whose first cell ends in
        /// "punkt" (the "Startpunkt" and "Endpunkt" rows from addWallToWallTree) get the point
        /// editor. Wall rows get the read-only one.
        /// </summary>
        private void wallTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if ((1 == e.Column.AbsoluteIndex) || (2 == e.Column.AbsoluteIndex))
            {
                if (e.Node.GetValue(0).ToString().EndsWith("punkt"))
                {
                    e.RepositoryItem = this.reposWallsPointEdit;
                }
                else
                {
                    e.RepositoryItem = this.reposWallsNoEdit;
                }
            }
        }

        /// <summary>
        /// Colors the name column of each row by its wall's material type and right-aligns the
        /// coordinate columns. Child rows find their wall through the root row, so point rows share
        /// their wall's color.
        /// </summary>
        private void wallTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.AbsoluteIndex == 0)
                {
                    // The wall is found by the root row's position among the top-level rows. This
                    // relies on the tree order matching the floor's walls list.
                    Wall wall = this.building.floors[this.curFloor].walls[this.wallTree.Nodes.IndexOf(e.Node.RootNode)];
                    Color materialColor = Basics.GetMaterialColor(this.options.wallColors, wall.MaterialType);
                    // When GetMaterialColor returns Color.Empty, the default text color is kept.
                    if (materialColor != Color.Empty)
                    {
                        e.Appearance.ForeColor = materialColor;
                    }
                }
                else
                {
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps the selection on wall rows only, swapping any selected point row for its wall row.
        /// It then updates the delete button and syncs the material list to the selected walls.
        /// </summary>
        private void wallTree_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                List<int> selectedTypes;
                // Changing the selection below raises this event again. The flag makes those
                // nested calls do nothing.
                if (!this.internalWallTreeUpdate)
                {
                    this.internalWallTreeUpdate = true;
                    // The selection is copied first because it is changed while being walked.
                    List<TreeListNode> selection = new List<TreeListNode>();
                    foreach (TreeListNode node in this.wallTree.Selection)
                    {
                        selection.Add(node);
                    }
                    foreach (TreeListNode node in selection)
                    {
                        if (node.Level > 0)
                        {
                            this.wallTree.Selection.Remove(node);
                            this.wallTree.Selection.Add(node.RootNode);
                        }
                    }
                    this.internalWallTreeUpdate = false;
                    if (this.wallTree.Selection.Count > 0)
                    {
                        this.deleteWall.Enabled = true;
                        if (this.wallTree.Selection.Count > 1)
                        {
                            this.deleteWall.Text = "Wandscheiben löschen";
                        }
                        else
                        {
                            this.deleteWall.Text = "Wandscheibe löschen";
                        }
                        selectedTypes = new List<int>();
                        foreach (int wallId in this.SelectedWallIds)
                        {
                            Wall wall = this.building.floors[this.curFloor].walls[wallId];
                            if (!selectedTypes.Contains(wall.MaterialType))
                            {
                                selectedTypes.Add(wall.MaterialType);
                            }
                        }
                        // A single shared type above 0 is shown, while mixed types or -1 clear the
                        // list. If the list raises SelectedIndexChanged for this assignment, that
                        // handler finds every selected wall already on the type and drops its undo
                        // entry.
                        if ((1 == selectedTypes.Count) && (selectedTypes[0] > 0))
                        {
                            this.listBoxMaterial.SelectedValue = selectedTypes[0];
                        }
                        else
                        {
                            this.listBoxMaterial.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        this.deleteWall.Enabled = false;
                    }
                    this.wallDlg.Invalidate(true);
                    this.panelDraw.Invalidate();
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Stops focus from leaving a wall's point rows while that wall is invalid. The check runs
        /// only when the old row is a point row and the new row either belongs to another wall or
        /// is the old row's own wall row. Moving between the start and end point of one wall is not
        /// checked.
        /// </summary>
        private void wallTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            try
            {
                if (((e.OldNode != null) && (e.Node != null)) && (e.OldNode.ParentNode != null))
                {
                    if ((e.Node.RootNode != e.OldNode.RootNode) || (e.Node == e.OldNode.RootNode))
                    {
                        StringBuilder builder;
                        int index = this.wallTree.Nodes.IndexOf(e.OldNode.RootNode);
                        // The bounds check skips validation when the old row no longer maps to a
                        // wall of the current floor.
                        if ((index >= 0) && (index < this.building.floors[this.curFloor].walls.Count))
                        {
                            Wall w = this.building.floors[this.curFloor].walls[index];
                            // isWallNew is false because the wall is already in the floor's list,
                            // so treatNegativeWallCoords does not add the offset to it itself.
                            this.treatNegativeWallCoords(w, false);
                            string tooltip;
                            if (this.validateWall(w, this.building.floors[this.curFloor], out tooltip))
                            {
                                e.CanFocus = true;
                            }
                            else
                            {
                                e.CanFocus = false;
                                builder = new StringBuilder();
                                builder.AppendLine("Die eingegebenen Koordinaten enthalten Fehler.");
                                builder.AppendLine("Folgende Probleme sind aufgetreten:");
                                builder.AppendLine();
                                builder.AppendLine(tooltip);
                                XtraMessageBox.Show(builder.ToString(), "Wandkoordinaten fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // Refresh and extent recompute run whether or not the wall passed,
                            // since cell edits only ever grow maxX and maxY.
                            int topVisibleNodeIndex = this.wallDlg.wallList.TopVisibleNodeIndex;
                            this.wallDlg.wallList.RefreshDataSource();
                            this.wallDlg.wallList.TopVisibleNodeIndex = topVisibleNodeIndex;
                            this.building.floors[this.curFloor].findMaxValues();
                            this.panelDraw.Invalidate();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes an edited point cell back to its wall: column 1 is X, column 2 is Y, and the row
        /// text tells the start point from the end point. Values are rounded to one decimal. For
        /// example, X1 entered as 12.37 becomes 12.4, and a maxX of 10.0 grows to 12.4.
        /// </summary>
        private void wallTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // A snapshot is taken for each edited cell, before the row is checked.
                this.Save_undo();
                // Rows are told apart by the display text written by addWallToWallTree.
                // wallTree_CustomNodeCellEdit depends on the same texts.
                if ("Startpunkt" == e.Node.GetDisplayText(0))
                {
                    Wall wall = this.building.floors[this.curFloor].walls[this.wallTree.Nodes.IndexOf(e.Node.RootNode)];
                    switch (e.Column.AbsoluteIndex)
                    {
                        case 1:
                            wall.X1 = Math.Round(Convert.ToDouble(e.Value), 1);
                            // Extents only grow here. Shrinking is left to findMaxValues in
                            // wallTree_BeforeFocusNode and wallTree_Validating.
                            this.building.floors[this.curFloor].maxX = Math.Max(this.building.floors[this.curFloor].maxX, wall.X1);
                            break;

                        case 2:
                            wall.Y1 = Math.Round(Convert.ToDouble(e.Value), 1);
                            this.building.floors[this.curFloor].maxY = Math.Max(this.building.floors[this.curFloor].maxY, wall.Y1);
                            break;
                    }
                    this.panelDraw.Invalidate();
                    int topVisibleNodeIndex = this.wallDlg.wallList.TopVisibleNodeIndex;
                    this.wallDlg.wallList.RefreshDataSource();
                    this.wallDlg.wallList.TopVisibleNodeIndex = topVisibleNodeIndex;
                    this.needSave = true;
                }
                else if ("Endpunkt" == e.Node.GetDisplayText(0))
                {
                    Wall wall = this.building.floors[this.curFloor].walls[this.wallTree.Nodes.IndexOf(e.Node.RootNode)];
                    switch (e.Column.AbsoluteIndex)
                    {
                        case 1:
                            wall.X2 = Math.Round(Convert.ToDouble(e.Value), 1);
                            this.building.floors[this.curFloor].maxX = Math.Max(this.building.floors[this.curFloor].maxX, wall.X2);
                            break;

                        case 2:
                            wall.Y2 = Math.Round(Convert.ToDouble(e.Value), 1);
                            this.building.floors[this.curFloor].maxY = Math.Max(this.building.floors[this.curFloor].maxY, wall.Y2);
                            break;
                    }
                    this.panelDraw.Invalidate();
                    int topVisibleNodeIndex = this.wallDlg.wallList.TopVisibleNodeIndex;
                    this.wallDlg.wallList.RefreshDataSource();
                    this.wallDlg.wallList.TopVisibleNodeIndex = topVisibleNodeIndex;
                    this.needSave = true;
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs when the tree is about to lose focus. The focused wall gets the negative-coordinate
        /// offer and is validated; if it fails, the move is cancelled and the problems are shown.
        /// </summary>
        private void wallTree_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.wallTree.FocusedNode != null)
                {
                    Wall w = this.building.floors[this.curFloor].walls[this.FocusedWallId];
                    this.treatNegativeWallCoords(w, false);
                    string tooltip;
                    bool valid = this.validateWall(w, this.building.floors[this.curFloor], out tooltip);
                    // The move is blocked only when the mouse is inside the form. Otherwise it is
                    // not cancelled.
                    if (base.ClientRectangle.Contains(base.PointToClient(Cursor.Position)))
                    {
                        e.Cancel = !valid;
                        if (!valid)
                        {
                            this.barManager.CloseMenus();
                            StringBuilder builder = new StringBuilder();
                            builder.AppendLine("Die eingegebenen Koordinaten enthalten Fehler.");
                            builder.AppendLine("Folgende Probleme sind aufgetreten:");
                            builder.AppendLine();
                            builder.AppendLine(tooltip);
                            XtraMessageBox.Show(builder.ToString(), "Wandkoordinaten fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                // These refresh steps run even when no row is focused or the wall failed.
                int topVisibleNodeIndex = this.wallDlg.wallList.TopVisibleNodeIndex;
                this.wallDlg.wallList.RefreshDataSource();
                this.wallDlg.wallList.TopVisibleNodeIndex = topVisibleNodeIndex;
                this.building.floors[this.curFloor].findMaxValues();
                this.panelDraw.Invalidate();
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Switches between absolute and relative input for new walls. The reference point group is
        /// flipped rather than set from the button, so the two stay in step only if they start in
        /// matching states. The field labels are chosen from the button's Down state as read in
        /// this handler.
        /// </summary>
        private void relCoordsWalls_Click(object sender, EventArgs e)
        {
            try
            {
                this.refPointWallsGroup.Enabled = !this.refPointWallsGroup.Enabled;
                if (!this.relCoordsWalls.Down)
                {
                    this.nWLX1.Text = "dX1:";
                    this.nWLY1.Text = "dY1:";
                    this.nWLX2.Text = "dX2:";
                    this.nWLY2.Text = "dY2:";
                }
                else
                {
                    this.nWLX1.Text = "X1:";
                    this.nWLY1.Text = "Y1:";
                    this.nWLX2.Text = "X2:";
                    this.nWLY2.Text = "Y2:";
                }
                this.panelDraw.Invalidate();
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Appends a wall to the wall tree: its row with the rows of its start and end point, whose
        /// coordinates are edited in the tree.
        /// </summary>
        private TreeListNode addWallToWallTree(Wall wall)
        {
            // The wall row carries no X or Y. wallTree_CustomNodeCellEdit keeps its cells
            // read-only and gives point rows the editor.
            TreeListNode node = this.wallTree.AppendNode(new object[] { string.Format("Wandscheibe {0}", wall.NameText), null, null }, null);
            this.wallTree.AppendNode(new object[] { "Startpunkt", wall.X1, wall.Y1 }, node);
            this.wallTree.AppendNode(new object[] { "Endpunkt", wall.X2, wall.Y2 }, node);
            return node;
        }

        /// <summary>
        /// Offers to shift the plan when any coordinate of the wall is negative. If the user
        /// answers No, nothing changes here.
        /// </summary>
        private void treatNegativeWallCoords(Wall w, bool isWallNew)
        {
            if (((w.X1 < 0.0) || (w.X2 < 0.0)) || ((w.Y1 < 0.0) || (w.Y2 < 0.0)))
            {
                if (DialogResult.Yes == XtraMessageBox.Show("Es wurden negative Wandkoordinaten eingegeben.\n\nSoll der bisher eingegebene Grundriss so verschoben werden, dass alle Koordinatenwerte positiv sind?", "Negative Wandkoordinaten nicht zulässig!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The shift on each axis is the size of this wall's most negative coordinate,
                    // or 0 when that axis has none. Example: X1 -1.5, X2 2.0, Y1 0.5, Y2 -0.3 give
                    // a shift of (1.5, 0.3), and a new wall becomes (0.0, 0.8)-(3.5, 0.0).
                    double x = Math.Min(w.X1, w.X2);
                    if (x < 0.0)
                    {
                        x = Math.Abs(x);
                    }
                    else
                    {
                        x = 0.0;
                    }
                    double y = Math.Min(w.Y1, w.Y2);
                    if (y < 0.0)
                    {
                        y = Math.Abs(y);
                    }
                    else
                    {
                        y = 0.0;
                    }
                    this.building.moveFloorPlan(x, y);
                    // A new wall from newWall_Click is not yet in any floor's list, so it is moved
                    // here by the same offset.
                    if (isWallNew)
                    {
                        w.X1 += x;
                        w.Y1 += y;
                        w.X2 += x;
                        w.Y2 += y;
                    }
                    this.updateAllTabTrees();
                }
            }
        }
    }
}
