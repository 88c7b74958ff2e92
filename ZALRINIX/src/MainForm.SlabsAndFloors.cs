/*
 * Handles the slab, floor and building-tree parts of the main form: number filters for text
 * editors, adding and deleting slab points and openings, editing point coordinates in the slab
 * tree, switching floors, floor heights, floor count, one floor plan for all floors, the
 * building-tree value dialogs, and slab and roof types. Most edits to building.floors call
 * Save_undo first, then set needSave and invalidate panelDraw so the drawing repaints. The
 * slabData tree mirrors the current floor's slab: root row 0 is the edge polygon, root row k is
 * openings[k-1], and each root's children are that polygon's points in order, so row indices are
 * used directly as list indices. When a negative coordinate is accepted, moveFloorPlan shifts the
 * plan, and updateAllTabTrees with refreshDialogLists brings the trees and lists back in line. The
 * flags isUpdating and internalFloorTreeUpdate make handlers return while the code itself writes
 * control values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevExpress;
using DevExpress.Skins;


using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTreeList;

namespace ZALRINIX
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region EDITOR EVENT HANDLING METHODS

        /// <summary>
        /// Switches the support point entry between absolute and relative coordinates: the
        /// reference-point group is enabled or disabled and the two field labels change to match
        /// the button state.
        /// </summary>
        private void relCoordsSupport_Click(object sender, EventArgs e)
        {
            try
            {
                // Enabled is flipped rather than copied from Down, so the group and the button
                // stay in step only while every change of the button passes through this handler.
                this.refPointSupportGroup.Enabled = !this.refPointSupportGroup.Enabled;
                if (!relCoordsSupport.Down)
                {
                    this.nSuLX.Text = "dX:";
                    this.nSuLY.Text = "dY:";
                }
                else
                {
                    this.nSuLX.Text = "X:";
                    this.nSuLY.Text = "Y:";
                }

                this.panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                // An exception inside an event handler is shown in a message box rather than left
                // to escape from the handler; the same pattern is used throughout this form.
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }   

        #endregion

        #region EVENT HANDLING METHODS FOR MAIN FORM

        private void immediateEditors_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            Double test;

            try
            {
                if ((e.NewValue != null) && (e.NewValue.ToString() != ""))
                {
                    String sep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    // Only the "," separator is handled here; under a culture with "." nothing is
                    // tested at this point.
                    switch (sep)
                    {
                        case ",":

                            // Example under a German culture: "1.5" is cancelled here, "1,5"
                            // converts to 1.5 and is accepted, and "1,5x" throws a
                            // FormatException, so the catch cancels it.
                            if (e.NewValue.ToString().Contains("."))
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                // The conversion serves to throw on text that is no number; the
                                // catch below turns that into a cancel.
                                test = Convert.ToDouble(e.NewValue.ToString());
                            }
                            break;
                    }
                }

            }
            catch (Exception)
            {
                // Cancelling keeps the editor at its previous text.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Like immediateEditors_EditValueChanging, but it blocks only a '.' under a comma
        /// separator and does not test whether the rest is a number. Reading the number is left to
        /// validateEditors_Validating when the editor is left.
        /// </summary>
        private void validateEditors_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                switch (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {

                    case ",":
                        if (e.NewValue.ToString().Contains("."))
                        {
                            e.Cancel = true;
                        }
                        break;
                }

            }
        }

        private void validateEditors_Validating(object sender, CancelEventArgs e)
        {
            double test;
            
            try
            {
                // A sender that is not a TextEdit makes this cast throw, which ends in the same
                // catch as a failed conversion.
                TextEdit editor = (TextEdit)sender;
                if (editor.EditValue != null && editor.EditValue.ToString() != String.Empty)
                {
                    test = Convert.ToDouble(editor.EditValue);
                }
            }
            catch (Exception)
            {
                // Cursor.Position is in screen coordinates; PointToClient turns it into form
                // coordinates so it can be tested against ClientRectangle.
                if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    e.Cancel = true;
                }
                
            }
        }

        /// <summary>
        /// Under a comma separator both the '.' and the ',' key type a ','. Typing 1.5 therefore
        /// gives 1,5 and passes the EditValueChanging checks. Text that is pasted raises no
        /// KeyPress, so a '.' in it still reaches those checks.
        /// </summary>
        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('.' == e.KeyChar
                || ',' == e.KeyChar)
            {
                switch (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {

                    case ",":
                        e.KeyChar = ',';
                        break;
                }

            }
        }

        /// <summary>
        /// Turns typed text into a double EditValue. Handled tells the editor to take e.Value as it
        /// is. Empty text is also marked handled and stays an empty string, which the null and
        /// empty checks elsewhere treat as no input. Text that does not convert leaves Handled
        /// false, so the editor's default parsing applies.
        /// </summary>
        private void textEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value is String)
            {
                if (e.Value.ToString() != "")
                {
                    try
                    {
                        e.Value = Convert.ToDouble(e.Value);
                        e.Handled = true;
                    }
                    catch
                    { }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Shows the walls' and supports' current values in the wall and support list windows.
        /// RefreshDataSource resets the scroll position, so the top visible row is saved first and
        /// put back afterwards.
        /// </summary>
        private void refreshDialogLists()
        {
            int topId = this.wallDlg.wallList.TopVisibleNodeIndex;
            this.wallDlg.wallList.RefreshDataSource();
            this.wallDlg.wallList.TopVisibleNodeIndex = topId;
            topId = this.supDlg.supportList.TopVisibleNodeIndex;
            this.supDlg.supportList.RefreshDataSource();
            this.supDlg.supportList.TopVisibleNodeIndex = topId;
        }

        /// <summary>
        /// Writes the current floor's coordinates into the wall, support and slab trees. The i-th
        /// root row of wallTree and supportData must belong to wall or support i, and those rows
        /// are only given new values, not rebuilt. Slab point rows are rebuilt from the polygons,
        /// so point counts that differ from the tree are handled. The focused slab row is stored as
        /// indices and focused again afterwards.
        /// </summary>
        private void updateAllTabTrees()
        {
            TreeListNode tmpNode;
            Wall tmpWall;
            Support tmpSupport;
            Polygon tmpPolygon;

            // BeginUnboundLoad and EndUnboundLoad bracket the cell writes so the tree is not
            // redrawn for each value.
            wallTree.BeginUnboundLoad();
            foreach (TreeListNode node in wallTree.Nodes)
            {
                // Row order must match list order: the row index is the wall index, so a tree with
                // more rows than the floor has walls throws ArgumentOutOfRangeException here.
                tmpWall = building.floors[curFloor].walls[wallTree.Nodes.IndexOf(node)];
                // Child 0 of a wall row holds the start point (X1, Y1), child 1 the end point (X2,
                // Y2), each with X in column 1 and Y in column 2.
                tmpNode = node.Nodes[0];
                tmpNode.SetValue(1, tmpWall.X1);
                tmpNode.SetValue(2, tmpWall.Y1);
                tmpNode = node.Nodes[1];
                tmpNode.SetValue(1, tmpWall.X2);
                tmpNode.SetValue(2, tmpWall.Y2);
            }
            wallTree.EndUnboundLoad();

            supportData.BeginUnboundLoad();
            foreach (TreeListNode node in supportData.Nodes)
            {
                tmpSupport = building.floors[curFloor].supports[supportData.Nodes.IndexOf(node)];
                node.SetValue(1, tmpSupport.X);
                node.SetValue(2, tmpSupport.Y);
            }
            supportData.EndUnboundLoad();

            // Focus is kept as indices because Nodes.Clear below removes the focused child row.
            // Example: focus on the third point of the first opening gives focPolyId 1 and
            // focPointId 2.
            int focPolyId = -1;
            int focPointId = -1;
            if (slabData.FocusedNode != null)
            {
                focPolyId = slabData.Nodes.IndexOf(slabData.FocusedNode.RootNode);
            }
            if (focPolyId > -1)
            {
                // When a root row itself is focused, it is not among its own children, so IndexOf
                // gives -1 and only the polygon row is focused again.
                focPointId = slabData.Nodes[focPolyId].Nodes.IndexOf(slabData.FocusedNode);
            }

            slabData.BeginUpdate();
            foreach (TreeListNode rootNode in slabData.Nodes)
            {
                // The edge polygon row is recognised by its first-column text; any other root row
                // k maps to openings[k-1].
                if ("Randpolygon" == rootNode.GetDisplayText(0))
                {
                    tmpPolygon = building.floors[curFloor].slab.edgePolygon;
                }
                else
                {
                    tmpPolygon = building.floors[curFloor].slab.openings[slabData.Nodes.IndexOf(rootNode) - 1];
                }
                // Children are rebuilt rather than updated so that the number of point rows
                // follows the polygon's point count.
                rootNode.Nodes.Clear();
                for (int p = 0; p < tmpPolygon.Count; p++)
                {
                    slabData.AppendNode(new object[] { "Punkt", tmpPolygon[p].X, tmpPolygon[p].Y }, rootNode);
                }
            }
            slabData.EndUpdate();
            // focPointId has to lie within the rebuilt point rows of that polygon for this lookup
            // to succeed.
            if (focPolyId > -1
                && focPointId > -1)
            {
                slabData.FocusedNode = slabData.Nodes[focPolyId].Nodes[focPointId];
            }
            else
            {
                if (focPolyId > -1)
                    slabData.FocusedNode = slabData.Nodes[focPolyId];
                else
                    slabData.FocusedNode = null;
            }
        }

        private void tabFloor_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Another floor tab can need a different drawing, so the panel is repainted.
            this.panelDraw.Invalidate();
        }

        private void slabData_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // If the current node cell is located in the "X" or the "Y" column...
            if (e.Column.AbsoluteIndex == 1 || e.Column.AbsoluteIndex == 2)
            {
                // Root rows hold "Randpolygon" or "Öffnungspolygon" in column 0, so only point
                // rows get the point editor; the X and Y cells of polygon rows get reposNoEdit
                // instead.
                if ("Punkt" == e.Node.GetValue(0).ToString())
                {

                    e.RepositoryItem = this.reposPointEdit;
                }
                else
                {
                    e.RepositoryItem = this.reposNoEdit;
                }
            }
        }

        private void slabData_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // If the current node cell is located in the "X" or the "Y" column...
            if (e.Column.AbsoluteIndex == 1 || e.Column.AbsoluteIndex == 2)
            {
                // right-align the coordinate values
                e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }

        /// <summary>
        /// A newly focused row starts with the X column, so entry in a point row begins with its X
        /// coordinate; the drawing is repainted for the new focus.
        /// </summary>
        private void slabData_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            try
            {
                this.slabData.FocusedColumn = this.slabData.Columns["X"];
                this.panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does for the slab point fields what relCoordsSupport_Click does for supports: the
        /// reference-point group is flipped and the labels follow the button state.
        /// </summary>
        private void relCoordsSlab_Click(object sender, EventArgs e)
        {
            try
            {
                this.refPointSlabGroup.Enabled = !this.refPointSlabGroup.Enabled;
                if (!relCoordsSlab.Down)
                {
                    this.nPSLX.Text = "dX:";
                    this.nPSLY.Text = "dY:";
                }
                else
                {
                    this.nPSLX.Text = "X:";
                    this.nPSLY.Text = "Y:";
                }

                this.panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }   

        /// <summary>
        /// Adds the point from newPointSlabX/Y to the selected polygon, as absolute coordinates or
        /// as an offset from the reference point. The point is rounded to one decimal. A negative
        /// result can be cured by shifting the whole plan. With one affected floor, the point goes
        /// after the selected point or to the end. With several floors, each floor's matching
        /// polygon takes the point only where its neighbours match, so floors whose polygons differ
        /// keep their shape. Then the polygon's tree rows are rebuilt and focus moves on.
        /// </summary>
        private void addPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedPolygon != null &&
                    this.newPointSlabX.EditValue != null &&
                    this.newPointSlabY.EditValue != null)
                {
                    Save_undo();
                    // get the new point as a PointF
                    PointF newPnt = new PointF();
                    // Relative mode example: reference (2.0, 3.0) plus the entered (1.5, -0.5)
                    // gives the point (3.5, 2.5).
                    if (relCoordsSlab.Down)
                    {
                        newPnt.X = Convert.ToSingle(this.refPointSlabX.EditValue)
                            + Convert.ToSingle(this.newPointSlabX.EditValue);
                        newPnt.Y = Convert.ToSingle(this.refPointSlabY.EditValue)
                            + Convert.ToSingle(this.newPointSlabY.EditValue);
                    }
                    else
                    {
                        newPnt.X = Convert.ToSingle(this.newPointSlabX.EditValue);
                        newPnt.Y = Convert.ToSingle(this.newPointSlabY.EditValue);
                    }
                    // Rounds to one decimal, so 2.46 becomes 2.5. The duplicate and neighbour
                    // tests below compare PointF values for exact equality.
                    newPnt.X = (float)Math.Round(newPnt.X, 1);
                    newPnt.Y = (float)Math.Round(newPnt.Y, 1);

                    if (newPnt.X < 0 || newPnt.Y < 0)
                    {
                        if (DialogResult.Yes == XtraMessageBox.Show(
                            "Es wurden negative Deckenkoordinaten eingegeben.\n\nSoll der bisher eingegebene Grundriss so verschoben werden, dass alle Koordinatenwerte positiv sind?",
                            "Negative Deckenkoordinaten nicht zulässig!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Only a negative axis is shifted, by its size. For (-1.5, 2.0), moveX
                            // is 1.5 and moveY is 0, so the plan moves right by 1.5 and the new
                            // point lands at (0, 2.0).
                            float moveX = Math.Abs(Math.Min(0, newPnt.X));
                            float moveY = Math.Abs(Math.Min(0, newPnt.Y));

                            // moveFloorPlan acts on the whole building, so the stored points,
                            // those of the selected polygon among them, take the new coordinates
                            // before the point is added. The trees and lists are refreshed to show
                            // them.
                            this.building.moveFloorPlan(moveX, moveY);
                            newPnt.X += moveX;
                            newPnt.Y += moveY;
                            // Update Wall Tree and Support Tree
                            updateAllTabTrees();
                            refreshDialogLists();
                        }
                    }

                    // A coordinate can still be negative here only if the shift was declined.
                    if (newPnt.X >= 0 && newPnt.Y >= 0)
                    {
                        // proceed only if the point is not in this polygon already...
                        if (!SelectedPolygon.Contains(newPnt))
                        {
                            // Every floor is changed when slab editing for all floors is ticked
                            // and the floors have separate plans; otherwise only the current floor
                            // is.
                            List<Floor> florList = new List<Floor>();

                            // one floor mode or current floor mode?
                            if (!this.singleFloorPlanCheck.Checked 
                                && allFloorsSlabCheck.Checked)
                            {
                                florList.AddRange(building.floors);
                            }
                            else
                            {
                                florList.Add(building.floors[curFloor]);
                            }

                            // id is the point count before insertion. selPoly is built from the
                            // selected polygon before the loop changes it, and supplies the
                            // neighbours that the other floors' polygons must match.
                            int id = this.SelectedPolygon.Count;
                            Polygon selPoly = new Polygon(this.SelectedPolygon);
                            bool pntAdded;
                            foreach (Floor flor in florList)
                            {
                                pntAdded = false;
                                // With one affected floor, the point goes after the selected
                                // point, or to the end when SelectedPointId is -1 because no point
                                // row is focused.
                                if (florList.Count == 1)
                                {
                                    if (SelectedPolygonId > -1)
                                    {
                                        if (SelectedPointId != -1)
                                        {
                                            // Example: with points A, B, C and B selected
                                            // (SelectedPointId 1), the new point is inserted at
                                            // index 2, between B and C.
                                            this.SelectedPolygon.Insert(SelectedPointId + 1, newPnt);
                                        }
                                        else
                                        {
                                            this.SelectedPolygon.Add(newPnt);
                                        }
                                    }
                                    pntAdded = true;
                                }
                                else
                                {
                                    // Edge polygon on several floors: a floor takes the point only
                                    // if its edge polygon lacks it and has the same edge that is
                                    // being split.
                                    if (SelectedPolygonId == 0
                                                && !flor.slab.edgePolygon.Contains(newPnt))
                                    {
                                        if (this.SelectedPoint != emptyPoint)
                                        {
                                            // The selected point is looked up on this floor. The
                                            // point after it, wrapping at the end, must equal the
                                            // selected point's successor in selPoly, so the same
                                            // edge A→B exists here, and the new point is put
                                            // between A and B.
                                            int pos = flor.slab.edgePolygon.IndexOf(this.SelectedPoint);
                                            if (pos > -1)
                                            {
                                                // Example: selPoly has 4 points and point 3 is
                                                // selected; (3 + 1) % 4 is 0, so the closing edge
                                                // from the last point back to the first is matched.
                                                PointF nextPoint = selPoly[(SelectedPointId + 1) % id];
                                                if (nextPoint == flor.slab.edgePolygon[(pos + 1) % flor.slab.edgePolygon.Count])
                                                {
                                                    flor.slab.edgePolygon.Insert(pos + 1, newPnt);
                                                    pntAdded = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no point selected and an empty polygon, the
                                            // first point goes only to floors whose edge polygon
                                            // is empty as well.
                                            if (id == 0)
                                            {
                                                if (flor.slab.edgePolygon.Count == 0)
                                                {
                                                    flor.slab.edgePolygon.Add(newPnt);
                                                    pntAdded = true;
                                                }
                                            }
                                            else
                                            {
                                                int pos = -1;
                                                // With no point selected, the point is appended
                                                // after the last point, on the closing edge from
                                                // last to first. A floor takes it only where that
                                                // edge (last of selPoly, then first of selPoly)
                                                // exists too.
                                                pos = flor.slab.edgePolygon.IndexOf(selPoly[id - 1]);
                                                if (pos > -1)
                                                {
                                                    PointF nextPoint = selPoly[0];
                                                    if (nextPoint == flor.slab.edgePolygon[(pos + 1) % flor.slab.edgePolygon.Count])
                                                    {
                                                        flor.slab.edgePolygon.Insert(pos + 1, newPnt);
                                                        pntAdded = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (SelectedPolygonId > 0)
                                    {
                                        // Openings are matched on each floor by holding the
                                        // selected point, not by index, because addHole can add an
                                        // opening to the current floor alone, so opening indices
                                        // can differ between floors.
                                        if (this.SelectedPoint != emptyPoint)
                                        {
                                            int pos = -1;
                                            Polygon selOpening = null;
                                            // The first opening holding the point is used; if two
                                            // openings of a floor share that point, the earlier
                                            // one wins.
                                            foreach (Polygon opening in flor.slab.openings)
                                            {
                                                pos = opening.IndexOf(this.SelectedPoint);
                                                if (pos > -1)
                                                {
                                                    selOpening = opening;
                                                    break;
                                                }
                                            }
                                            if ((selOpening != null) && !selOpening.Contains(newPnt))
                                            {
                                                PointF nextPoint = selPoly[(SelectedPointId + 1) % id];
                                                if (nextPoint == selOpening[(pos + 1) % selOpening.Count])
                                                {
                                                    selOpening.Insert(pos + 1, newPnt);
                                                    pntAdded = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A new, still empty opening gets its first point, on
                                            // each floor, at the first empty opening found there.
                                            if (id == 0)
                                            {
                                                Polygon selOpening = null;
                                                foreach (Polygon opening in flor.slab.openings)
                                                {
                                                    if (opening.Count == 0)
                                                    {
                                                        selOpening = opening;
                                                        break;
                                                    }
                                                }
                                                if (selOpening != null)
                                                {
                                                    selOpening.Add(newPnt);
                                                    pntAdded = true;
                                                }
                                            }
                                            else
                                            {
                                                int pos = -1;
                                                Polygon selOpening = null;
                                                foreach (Polygon opening in flor.slab.openings)
                                                {
                                                    pos = opening.IndexOf(selPoly[id - 1]);
                                                    if (pos > -1)
                                                    {
                                                        selOpening = opening;
                                                        break;
                                                    }
                                                }
                                                if (selOpening != null && !selOpening.Contains(newPnt))
                                                {
                                                    PointF nextPoint = selPoly[0];
                                                    if (nextPoint == selOpening[(pos + 1) % selOpening.Count])
                                                    {
                                                        selOpening.Insert(pos + 1, newPnt);
                                                        pntAdded = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // A floor's extents are only raised here; deleteElement_Click
                                    // recalculates them with findMaxValues.
                                    if (pntAdded)
                                    {
                                        flor.maxX = Math.Max(flor.maxX, newPnt.X);
                                        flor.maxY = Math.Max(flor.maxY, newPnt.Y);
                                    }
                                }
                            }
                            {
                                // The polygon's point rows are rebuilt from SelectedPolygon, which
                                // now holds the new point. focusId is SelectedPointId + 1: that is
                                // the inserted row when a point was selected, and row 0 when none
                                // was.
                                TreeListNode parentNode = this.slabData.FocusedNode.RootNode;
                                {
                                    Polygon poly = this.SelectedPolygon;
                                    {
                                        int focusId = SelectedPointId + 1;

                                        this.slabData.BeginUpdate();
                                        this.slabData.FocusedNode.RootNode.Nodes.Clear();
                                        foreach (PointF p in poly)
                                        {
                                            this.slabData.AppendNode(
                                                new object[] { "Punkt", p.X, p.Y },
                                                parentNode);
                                        }

                                        this.slabData.EndUpdate();
                                        this.slabData.FocusedNode =
                                            parentNode.Nodes[focusId];

                                        this.panelDraw.Invalidate();
                                        // With relative entry and the automatic reference point,
                                        // the new point becomes the reference and the offsets go
                                        // back to 0. Example: after adding (3.5, 2.5), entering dX
                                        // 1 and dY 0 next gives (4.5, 2.5).
                                        if (relCoordsSlab.Down && refPointSlabRadioAuto.Down)
                                        {
                                            this.refPointSlabX.EditValue = newPnt.X;
                                            this.refPointSlabY.EditValue = newPnt.Y;
                                            this.newPointSlabX.EditValue = (float)0.0;
                                            this.newPointSlabY.EditValue = (float)0.0;
                                        }
                                        needSave = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show("Der eingegebene Punkt ist schon in diesem Polygon enthalten.\n\nDie Änderung wurde nicht übernommen.",
                                "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("Die Absolutkoordinaten von Deckenpunkten müssen positiv sein!\n\nDie Änderung wurde nicht übernommen.",
                            "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Focus goes back to the X field so the next point can be typed at once.
                    this.newPointSlabX.Select();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds an empty opening to the current floor, or to every floor when slab editing for all
        /// floors is ticked with separate plans. The matching "Öffnungspolygon" row is appended
        /// after the existing rows, so root row k stays openings[k-1] of the current floor.
        /// </summary>
        private void addHole_Click(object sender, EventArgs e)
        {
            try
            {
                Save_undo();
                if (!this.singleFloorPlanCheck.Checked 
                    && allFloorsSlabCheck.Checked)
                {
                    foreach (Floor floor in this.building.floors)
                    {
                        floor.slab.openings.Add(new Polygon());
                    }
                }
                else
                {
                    building.floors[curFloor].slab.openings.Add(new Polygon());
                }
                this.slabData.AppendNode(new object[] { "Öffnungspolygon", null, null }, null);
                needSave = true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes what the focused slab row stands for: a whole opening, one point of the edge
        /// polygon, or one point of an opening. When the edge polygon's own row is focused, its
        /// points are cleared but the polygon and its row remain, as root row 0 must keep mapping
        /// to it. Afterwards the floor's extents are recalculated.
        /// </summary>
        private void deleteElement_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedPolygon != null)
                {
                    Save_undo();
                    // Comparing with row 0 separates clearing the edge polygon from deleting an
                    // opening or a single point.
                    if (slabData.FocusedNode != this.slabData.Nodes[0])
                    {
                        // Delete a Hole Polygon
                        if (slabData.FocusedNode.ParentNode == null)
                        {
                            // Root row k maps to openings[k-1]; removing the opening and its row
                            // together keeps later rows aligned with later openings.
                            this.building.floors[this.curFloor].slab.openings.RemoveAt(
                            this.slabData.Nodes.IndexOf(this.slabData.FocusedNode) - 1);
                        }
                            // Delete a Edge Polygon Point
                        else if (slabData.FocusedNode.RootNode == this.slabData.Nodes[0])
                        {
                            this.building.floors[this.curFloor].slab.edgePolygon.RemoveAt(
                                this.slabData.FocusedNode.RootNode.Nodes.IndexOf(this.slabData.FocusedNode));
                        }
                            // Delete an Opening Polygon Point
                        else
                        {
                            this.building.floors[this.curFloor].slab.openings[
                                this.slabData.Nodes.IndexOf(this.slabData.FocusedNode.RootNode) - 1].RemoveAt(
                                this.slabData.FocusedNode.RootNode.Nodes.IndexOf(this.slabData.FocusedNode));
                        }
                        // The model has already lost the element, and deleting its row keeps row
                        // indices equal to list indices.
                        this.slabData.DeleteNode(slabData.FocusedNode);
                        if (this.mouseDrawActivator.Down)
                        {
                            this.slabData.FocusedNode = null;
                        }
                    }
                    else
                    {
                        this.SelectedPolygon.Clear();
                        this.slabData.BeginUpdate();
                        // Children are deleted from the last to the first, so each deletion leaves
                        // the indices still to be deleted unchanged.
                        for (int k = slabData.FocusedNode.Nodes.Count; k > 0; k--)
                        {
                            this.slabData.DeleteNode(slabData.FocusedNode.Nodes[k - 1]);
                        }
                        this.slabData.EndUpdate();
                    }
                    // Removing a point can lower the extents that addPoint_Click only ever raises,
                    // so findMaxValues recalculates them.
                    this.building.floors[curFloor].findMaxValues();
                    this.panelDraw.Invalidate();
                    needSave = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Text in a point cell that is no number raises no error; the cell gets back the value of
        /// the focused row and column. A focused row must therefore exist while such a cell is
        /// edited.
        /// </summary>
        private void reposPointEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value is String)
            {
                try
                {
                    e.Value = Convert.ToDouble(e.Value);
                }
                catch
                {
                    e.Value = this.slabData.FocusedNode.GetValue(this.slabData.FocusedColumn);
                }
            }
        }

        /// <summary>
        /// Applies an edited X or Y of a point row to the selected polygon: rounding to one
        /// decimal, a duplicate check, and a raise of the floor's extents. A negative value either
        /// shifts the plan along that axis by its size and sets the coordinate to 0, or is refused
        /// and the cell is put back.
        /// </summary>
        private void slabData_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if ("Punkt" == e.Node.GetValue(0).ToString())
                {
                    // The value has passed reposPointEdit_ParseEditValue, so it is a double or the
                    // cell's previous value.
                    double tmp = Convert.ToDouble(e.Value);
                    bool updateAll = false;
                    if (tmp < 0)
                    {
                        if (DialogResult.Yes == XtraMessageBox.Show(
                            "Es wurden negative Deckenkoordinaten eingegeben.\n\nSoll der bisher eingegebene Grundriss so verschoben werden, dass alle Koordinatenwerte positiv sind?",
                            "Negative Deckenkoordinaten nicht zulässig!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            float moveX = 0f;
                            float moveY = 0f;

                            switch (e.Column.AbsoluteIndex)
                            {
                                case 1:
                                    // Example: X edited to -2.3 moves the plan 2.3 to the right,
                                    // and the point gets X 0, the place -2.3 lands after the
                                    // shift.
                                    moveX = (float)Math.Abs(tmp);
                                    break;

                                case 2:
                                    moveY = (float)Math.Abs(tmp);
                                    break;
                            }

                            // Save_undo is called here before the shift; updateAll below then
                            // skips the second call, so one edit calls it once.
                            Save_undo();
                            this.building.moveFloorPlan(moveX, moveY);
                            tmp = 0;
                            updateAll = true;
                        }
                        else
                        {
                            XtraMessageBox.Show("Die Absolutkoordinaten von Deckenpunkten müssen positiv sein!\n\nDie Änderung wurde nicht übernommen.",
                                "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The cell is given back the coordinate still stored in the polygon;
                            // the row's place among its root's children is the point index.
                            switch (e.Column.AbsoluteIndex)
                            {
                                case 1:
                                    e.Node.SetValue(1, this.SelectedPolygon[
                                        e.Node.RootNode.Nodes.IndexOf(e.Node)].X);
                                    break;

                                case 2:
                                    e.Node.SetValue(2, this.SelectedPolygon[
                                        e.Node.RootNode.Nodes.IndexOf(e.Node)].Y);
                                    break;
                            }
                            return;
                        }
                    }

                    if (!updateAll)
                    {
                        Save_undo();
                    }

                    // PointF is a value type, so changing newPnt leaves the polygon as it is until
                    // it is written back below, after the duplicate check.
                    PointF newPnt = this.SelectedPolygon[e.Node.RootNode.Nodes.IndexOf(e.Node)];
                    // Change X-Value
                    switch (e.Column.AbsoluteIndex)
                    {
                        case 1:
                            newPnt.X = (float)Math.Round(tmp, 1);
                            break;

                        // Change Y-Value
                        case 2:
                            newPnt.Y = (float)Math.Round(tmp, 1);
                            break;
                    }

                    // Check if this point is already in the polygon
                    if ((this.SelectedPolygon.Contains(newPnt)))
                    {
                        // A point that equals another point of the polygon after rounding is
                        // refused, and the cell is put back from the polygon.
                        XtraMessageBox.Show("Der eingegebene Punkt ist schon in diesem Polygon enthalten.\n\nDie Änderung wurde nicht übernommen.",
                            "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        switch (e.Column.AbsoluteIndex)
                        {
                            case 1:
                                e.Node.SetValue(1, this.SelectedPolygon[
                                    e.Node.RootNode.Nodes.IndexOf(e.Node)].X);
                                break;

                            case 2:
                                e.Node.SetValue(2, this.SelectedPolygon[
                                    e.Node.RootNode.Nodes.IndexOf(e.Node)].Y);
                                break;
                        }
                        return;
                    }

                    this.SelectedPolygon[e.Node.RootNode.Nodes.IndexOf(e.Node)] = newPnt;
                    
                    // Ensure, that MaxX and MaxY reflects the polygon
                    switch (e.Column.AbsoluteIndex)
                    {
                        // Change X-Value
                        case 1:
                            // Extents are only raised; lowering a coordinate leaves maxX or maxY
                            // as it was.
                            building.floors[curFloor].maxX =
                                Math.Max(building.floors[curFloor].maxX, tmp);
                            break;

                        // Change Y-Value
                        case 2:
                            building.floors[curFloor].maxY =
                                Math.Max(building.floors[curFloor].maxY, tmp);
                            break;
                    }

                    // After the shift every point on the floor has moved, so all coordinate cells
                    // get fresh values. Row counts stay the same, so the slab values are set in
                    // place first, then the wall and support trees and dialog lists follow.
                    if (updateAll)
                    {
                        // Update the node tree after the floor plan was moved
                        Polygon selPoly;
                        this.slabData.BeginUpdate();
                        foreach (TreeListNode rootNode in slabData.Nodes)
                        {
                            if ("Randpolygon" == rootNode.GetDisplayText(0))
                            {
                                selPoly = building.floors[curFloor].slab.edgePolygon;
                            }
                            else
                            {
                                selPoly = building.floors[curFloor].slab.openings[slabData.Nodes.IndexOf(rootNode) - 1];
                            }

                            // Index i fits both the rows and the polygon, since a shift changes no
                            // point counts.
                            for (int i = 0; i < selPoly.Count; i++)
                            {
                                rootNode.Nodes[i].SetValue(1, selPoly[i].X);
                                rootNode.Nodes[i].SetValue(2, selPoly[i].Y);
                            }
                        }
                        this.slabData.EndUpdate();
                        // Update Wall Tree and Support Tree
                        updateAllTabTrees();
                        // Brings the wall and support dialog lists up to the shifted values,
                        // keeping each one's scroll position.
                        refreshDialogLists();
                    }

                    this.panelDraw.Invalidate();
                    this.needSave = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region FLOORS AND BUILDING TREE

        /// <summary>
        /// Shows the current floor: its walls, supports and slab polygons in the trees of the tabs, the
        /// lists bound to its walls and supports (coordinate windows, roof load distribution) and its
        /// slab settings. The slab type is chosen below the top floor, the roof type on the top floor
        /// or, with one floor plan for all floors, together with it.
        /// </summary>
        private void ShowFloor()
        {
            // The three trees are cleared and filled again, so no row of the previous floor
            // remains.
            Floor floor = building.floors[curFloor];
            wallTree.BeginUpdate();
            wallTree.ClearNodes();
            foreach (Wall w in floor.walls)
                addWallToWallTree(w);
            wallTree.EndUpdate();
            wallTree.FocusedNode = null;
            supportData.BeginUpdate();
            supportData.ClearNodes();
            foreach (Support s in floor.supports)
                supportData.AppendNode(new object[] { String.Format("Stütze {0}", s.NameText), s.X, s.Y }, null);
            supportData.EndUpdate();
            supportData.FocusedNode = null;
            slabData.BeginUpdate();
            slabData.ClearNodes();
            // Root row 0 is the edge polygon and one root row per opening follows;
            // updateAllTabTrees then adds the point rows under them.
            slabData.AppendNode(new object[] { "Randpolygon", null, null }, null);
            foreach (Polygon opening in floor.slab.openings)
                slabData.AppendNode(new object[] { "Öffnungspolygon", null, null }, null);
            slabData.EndUpdate();
            // fills in the points of the polygons
            updateAllTabTrees();
            // Focus is cleared after updateAllTabTrees, so a row it focused again is not kept.
            slabData.FocusedNode = null;

            // The lists are bound to the floor's own wall and support lists.
            wallDlg.wallList.DataSource = floor.walls;
            supDlg.supportList.DataSource = floor.supports;
            treeListDistrRoofLoad.DataSource = floor.walls;
            // A new wall can be added only while the floor has fewer than maxWallNumber walls.
            newWall.Enabled = floor.walls.Count < maxWallNumber;
            slabData.Enabled = addHole.Enabled = relCoordsSlab.Enabled = newPointSlabGroup.Enabled = deleteElement.Enabled = true;

            bool top = curFloor == building.floors.Count - 1;
            // isUpdating brackets these control changes, so SetSlabType and
            // bracedSlab_CheckedChanged, which return when it is set, do not treat them as user
            // edits.
            isUpdating = true;
            slabMaterialPanel.Enabled = !top;
            roofMaterialGroup.Enabled = top || singleFloorPlanCheck.Checked;
            // On the top floor, SelectedValue -1 leaves the slab list without a selection. The
            // roof list always shows the top floor's type, whichever floor is current.
            listBoxSlabMaterial.SelectedValue = top ? -1 : floor.slab.MaterialType;
            listBoxRoofMaterial.SelectedValue = building.floors[building.floors.Count - 1].slab.MaterialType;
            bracedSlab.Checked = floor.slab.IsBraced;
            isUpdating = false;
            if (building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.freely)
                roofLoadDistrRadioManual.Checked = true;
            else
                roofLoadDistrRadioAuto.Checked = true;
            // The linear check is ticked only for linearLength; both other modes untick it.
            roofLoadDistrCheckLinear.Checked = building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.linearLength;
            panelDraw.Invalidate();
        }

        private void floorTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            try
            {
                if (e.Node == null)
                    return;
                // The floor index is the focused row's place in floorTree. A null node leaves the
                // shown floor as it is.
                curFloor = floorTree.Nodes.IndexOf(e.Node);
                ShowFloor();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With one floor plan for all floors ("Alle Stockwerke gleich") everything is entered on the
        /// first floor; the other floors cannot be chosen, and their heights follow the first one.
        /// </summary>
        private void floorTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            e.CanFocus = !singleFloorPlanCheck.Checked || e.Node == floorTree.Nodes.FirstNode;
        }

        private void floorTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            // With one plan, the cells of floors other than the first cannot be edited, even when
            // such a row holds the focus.
            e.Cancel = singleFloorPlanCheck.Checked && floorTree.FocusedNode != floorTree.Nodes.FirstNode;
        }

        private void floorTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // With one plan, the rows of the floors above the first are greyed out.
            if (singleFloorPlanCheck.Checked && e.Node != floorTree.Nodes.FirstNode)
                e.Appearance.ForeColor = Color.DimGray;
        }

        /// <summary>
        /// Sets the height of the edited floor, with one floor plan that of all floors; a value that is
        /// no number is refused.
        /// </summary>
        private void floorTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // While this handler writes cells itself, internalFloorTreeUpdate makes the
            // CellValueChanged events of those writes return here at once. Edits of other columns
            // are ignored.
            if (internalFloorTreeUpdate || e.Column != floorHeight)
                return;
            int index = floorTree.Nodes.IndexOf(e.Node);
            internalFloorTreeUpdate = true;
            try
            {
                double height;
                // TryParse uses the current culture: under a German culture "2,8" gives 2.8. Text
                // that is no number puts back the stored height.
                if (!double.TryParse(Convert.ToString(e.Value), out height))
                {
                    e.Node.SetValue(floorHeight, building.floors[index].Height);
                    XtraMessageBox.Show("Die Stockwerkshöhe muss eine Zahl sein.\n\nDie Änderung wurde nicht übernommen.",
                        "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Save_undo();
                // Example: with one plan and three floors, entering 2.75 on any floor sets all
                // three to 2.75; otherwise only the edited floor changes.
                for (int i = 0; i < building.floors.Count; i++)
                {
                    if (singleFloorPlanCheck.Checked || i == index)
                    {
                        building.floors[i].Height = height;
                        floorTree.Nodes[i].SetValue(floorHeight, height);
                    }
                }
                needSave = true;
            }
            finally
            {
                internalFloorTreeUpdate = false;
            }
        }

        private void reposFloorHeight_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Floor heights are filtered as they are typed, like the other number fields.
            immediateEditors_EditValueChanging(sender, e);
        }

        private void reposFloorHeight_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            textEdit_ParseEditValue(sender, e);
        }

        /// <summary>
        /// "Alle Stockwerke gleich": the building and the norm take the mode, the "in allen
        /// Stockwerken" options and the floor below are offered only with separate floor plans.
        /// </summary>
        private void singleFloorPlanCheck_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The mode is set on both the building and the norm before Update_data runs, so it
            // runs with the new mode.
            bool single = singleFloorPlanCheck.Checked;
            building.SingleFloorPlan = single;
            norm.SingleFloorPlan = single;
            allFloorsWallCheck.Visible = allFloorsSupportCheck.Visible = allFloorsSlabCheck.Visible = allFloorsSlabMaterialCheck.Visible = !single;
            mouseBarCheckItemShowFloorUnder.Visibility = single ? BarItemVisibility.Never : BarItemVisibility.Always;
            Update_data();
            panelDraw.Invalidate();
        }

        /// <summary>
        /// The norm's entry of a building tree row (its index is the row's first value), null for the
        /// rows of the tree itself.
        /// </summary>
        private TreeListEntry BuildingTreeEntry(TreeListNode node)
        {
            // A row whose first value is an int is an entry of norm.BuildingTreeElems at that
            // index; any other value gives null.
            object index = node.GetValue(0);
            return index is int ? norm.BuildingTreeElems[(int)index] : null;
        }

        /// <summary>
        /// The value cells get their buttons: project data and number of floors in the building
        /// section, the norm's own dialogs for its entries that show an editor, and the dialogs of the
        /// earthquake, wind and mesh sections on their section rows.
        /// </summary>
        private void buildingTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only the value column gets buttons, and never the tree's first row.
            if (e.Column != buildingValues || e.Node == buildingTree.Nodes[0])
                return;
            TreeListEntry entry = BuildingTreeEntry(e.Node);
            // The section is the index of the row's root row; section 0 is the building section.
            int section = buildingTree.Nodes.IndexOf(e.Node.RootNode);
            if (section == 0)
            {
                // Building rows are told apart by the display text of column 1.
                if ("Projektdaten" == e.Node.GetDisplayText(1))
                    e.RepositoryItem = reposBuilding;
                else if ("Stockwerke" == e.Node.GetDisplayText(1))
                    e.RepositoryItem = reposNrOfFloors;
                else if (entry != null && entry.ShowEditor)
                    e.RepositoryItem = reposNormDependent;
            }
            else if (e.Node.ParentNode == null || (entry != null && entry.ShowEditor))
            {
                // Section 1 gets reposEQZone, 2 reposWind and 3 reposGridParams, picked from the
                // array at section - 1; section 3, for example, gives index 2.
                e.RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem[] { reposEQZone, reposWind, reposGridParams }[section - 1];
            }
        }

        private void buildingTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // The norm's entry chooses how the value column is aligned; rows without an entry keep
            // the default.
            TreeListEntry entry = BuildingTreeEntry(e.Node);
            if (e.Column == buildingValues && entry != null)
                e.Appearance.TextOptions.HAlignment = entry.HAlign2ndCol;
        }

        /// <summary>
        /// Edits the project data that the report header shows: customer, job number and notes.
        /// </summary>
        private void reposBuilding_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Customer c = building.customer;
            // The dialog is built in code; using disposes it, and with it its controls, also when
            // it is cancelled.
            using (XtraForm dlg = new XtraForm())
            {
                dlg.Text = "Projektdaten";
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ClientSize = new Size(400, 260);
                TableLayoutPanel table = new TableLayoutPanel();
                table.Dock = DockStyle.Fill;
                table.ColumnCount = 2;
                string[] captions = { "Kunde:", "Straße:", "Ort:", "Auftragsnummer:", "Bemerkungen:" };
                // The notes are an array of lines, joined here with line breaks and read back
                // below from the box's Lines.
                string[] values = { c.name, c.street, c.city, c.jobnr, String.Join(Environment.NewLine, c.notes) };
                TextBox[] boxes = new TextBox[captions.Length];
                for (int i = 0; i < captions.Length; i++)
                {
                    table.Controls.Add(new Label { Text = captions[i], AutoSize = true }, 0, i);
                    // Only the fifth box, the notes, is multiline and taller.
                    boxes[i] = new TextBox { Text = values[i], Width = 270, Multiline = i == 4, Height = i == 4 ? 110 : 20 };
                    table.Controls.Add(boxes[i], 1, i);
                }
                SimpleButton ok = new SimpleButton();
                ok.Text = "OK";
                // The button closes the modal dialog with OK; closing it any other way leaves the
                // project data unchanged.
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                ok.Height = 28;
                dlg.Controls.Add(table);
                dlg.Controls.Add(ok);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Save_undo and the field writes happen only on OK, in caption order.
                    Save_undo();
                    c.name = boxes[0].Text;
                    c.street = boxes[1].Text;
                    c.city = boxes[2].Text;
                    c.jobnr = boxes[3].Text;
                    c.notes = boxes[4].Lines;
                    needSave = true;
                }
            }
        }

        /// <summary>
        /// The number of floors and "Alle Stockwerke gleich" (kept by a norm that allows single floor
        /// plans only). With one plan every floor takes that of the first floor but keeps its slab type.
        /// Floors are added as copies of the top floor and taken away from the top; the top floor keeps
        /// the roof type, the floors below it the slab type of the floor below the former top.
        /// </summary>
        private void reposNrOfFloors_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                using (simpleFloorNumberDialog dlg = norm.GiveFloorNumberDlg(building))
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    Save_undo();
                    List<Floor> floors = building.floors;
                    int n = dlg.NumberOfFloors;
                    // A norm that allows only single floor plans forces the mode, whatever the
                    // dialog returned.
                    singleFloorPlanCheck.Checked = dlg.SingleFloorPlan || norm.singleFloorPlanOnly;
                    if (singleFloorPlanCheck.Checked)
                    {
                        for (int i = 1; i < floors.Count; i++)
                        {
                            // Floors from index 1 up become new floors built from floor 0, with
                            // their own slab type and material set back on them.
                            Floor f = new Floor(floors[0]);
                            f.slab.MaterialType = floors[i].slab.MaterialType;
                            f.slab.Material = floors[i].slab.Material;
                            floors[i] = f;
                        }
                    }
                    // The roof type and the slab type of the floor below the top are taken before
                    // floors are removed or added. A building with one floor has no floor below,
                    // so a new Slab is used.
                    Slab roof = new Slab(floors[floors.Count - 1].slab), slab = floors.Count > 1 ? new Slab(floors[floors.Count - 2].slab) : new Slab();
                    // changed is the first floor whose type is set again below. Example: 3 floors
                    // grown to 5 gives changed 2; floors 2 and 3 take the slab type of old floor
                    // 1, and floor 4 takes the roof type. Shrinking 5 to 2 gives changed 1, and
                    // floor 1 takes the roof type.
                    int changed = Math.Min(floors.Count, n) - 1;
                    // Floors are removed from the top.
                    while (floors.Count > n)
                        floors.RemoveAt(floors.Count - 1);
                    // Each new floor is built from the current top floor, which can already be a
                    // floor added in this loop.
                    while (floors.Count < n)
                        floors.Add(new Floor(floors[floors.Count - 1]));
                    for (int i = changed; i < n; i++)
                    {
                        Slab type = i == n - 1 ? roof : slab;
                        floors[i].slab.MaterialType = type.MaterialType;
                        floors[i].slab.Material = type.Material;
                    }
                    Update_data();
                    needSave = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a dialog of the norm; on OK the building takes its values (update) and the tree shows them.
        /// </summary>
        private void editBuildingValues(Form dlg, Action update)
        {
            try
            {
                // using also disposes the dialog when it is cancelled. A null dialog passes the
                // using, and the method returns without a change.
                using (dlg)
                {
                    if (dlg == null || dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    Save_undo();
                    // update runs inside the using, so it reads the dialog's values before the
                    // dialog is disposed.
                    update();
                    Update_data();
                    needSave = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void reposEQZone_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Form dlg = norm.GiveEQForm(building);
            // The lambda captures dlg, so the norm reads the values of the dialog that was shown.
            editBuildingValues(dlg, () => norm.UpdateBuildingEQVals(dlg, building));
        }

        private void reposNormDependent_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The focused row's text in column 1 names the value, both for getting the norm's
            // dialog and for updating the building.
            string descr = buildingTree.FocusedNode.GetDisplayText(1);
            Form dlg = norm.GiveForm(descr, building);
            editBuildingValues(dlg, () => norm.UpdateBuildingVal(descr, dlg, building));
        }

        private void reposWind_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Form dlg = norm.GiveWindForm(building);
            editBuildingValues(dlg, () => norm.UpdateBuildingWindVals(dlg, building));
        }

        private void reposGridParams_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Form dlg = norm.GiveGridParamsForm(building);
            editBuildingValues(dlg, () => norm.UpdateBuildingGridParamsVals(dlg, building));
        }
        #endregion

        #region SLAB AND ROOF TYPES

        /// <summary>
        /// The slab of the chosen type: the roof is the top floor's slab; a slab type goes to the
        /// current floor below the top, or to all floors below the top with one floor plan or with
        /// "in allen Stockwerken außer dem obersten" ticked.
        /// </summary>
        private List<Floor> SlabTypeFloors(bool roof)
        {
            int top = building.floors.Count - 1;
            if (roof)
                return building.floors.GetRange(top, 1);
            // GetRange gives a new list of the same Floor objects: floors 0 to top - 1, every
            // floor below the top.
            if (singleFloorPlanCheck.Checked || allFloorsSlabMaterialCheck.Checked)
                return building.floors.GetRange(0, top);
            // On the top floor the count is 0, so the list is empty and no floor takes a slab
            // type. Example: with 4 floors and curFloor 3, GetRange(3, 0) is empty.
            return building.floors.GetRange(curFloor, curFloor < top ? 1 : 0);
        }

        private void SetSlabType(ListBoxControl list, bool roof)
        {
            try
            {
                // Changes made while ShowFloor fills the lists are skipped, and so is the cleared
                // selection, -1.
                if (isUpdating || list.SelectedIndex == -1)
                    return;
                MaterialSlab type = (MaterialSlab)list.SelectedItem;
                List<Floor> floors = SlabTypeFloors(roof);
                // When all floors already have the type, and also for an empty list, for which
                // TrueForAll is true, nothing is changed and no undo step is made.
                if (floors.TrueForAll(f => f.slab.MaterialType == type.Id && f.slab.Material == type))
                    return;
                Save_undo();
                foreach (Floor f in floors)
                {
                    // The type object and its Id are both stored and must agree, as EditSlabTypes
                    // finds the object again by the Id.
                    f.slab.Material = type;
                    f.slab.MaterialType = type.Id;
                }
                needSave = true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edits the slab or roof types as editMaterials_Click the wall types: the type chosen on OK is
        /// given to the slabs of SlabTypeFloors, the slabs take the edited types with their ids, and a
        /// slab whose type was deleted loses it.
        /// </summary>
        private void EditSlabTypes(bool roof)
        {
            ListBoxControl list = roof ? listBoxRoofMaterial : listBoxSlabMaterial;
            List<Material> types = roof ? Basics.matLists.materialsRoof : Basics.matLists.materialsSlab;
            SimpleMaterialsDialog dlg = null;
            try
            {
                // The dialog edits the roof or slab list and receives the standard list and the
                // type to create, starting at the list's current selection.
                dlg = new SimpleMaterialsDialog(norm, types, roof ? Basics.matListsStd.materialsRoof : Basics.matListsStd.materialsSlab,
                    roof ? typeof(MaterialSlab_roof) : typeof(MaterialSlab_intermediate), list.SelectedIndex);
                // Save_undo is called before the dialog opens; on cancel, RemoveLastUndo takes
                // that entry back.
                Save_undo();
                bool ok = DialogResult.OK == dlg.ShowDialog();
                if (ok)
                    list.SelectedIndex = dlg.SelectedMaterialIndex;
                else
                    RemoveLastUndo();
                string lost = string.Empty;
                for (int i = 0; i < building.floors.Count; i++)
                {
                    Slab s = building.floors[i].slab;
                    // The roof pass looks only at the top floor, the slab pass only at the floors
                    // below it; slabs without a type (-1) are skipped.
                    if ((i == building.floors.Count - 1) != roof || s.MaterialType == -1)
                        continue;
                    // Each slab is given the type object with its Id from the list as it is now,
                    // so edited types reach the slabs. An Id no longer in the list sets the type
                    // to -1 and lists the floor, one-based: index 1 shows as "Stockwerk 2".
                    s.Material = (MaterialSlab)types.Find(m => m.Id == s.MaterialType);
                    if (s.Material == null)
                    {
                        s.MaterialType = -1;
                        lost += String.Format("Stockwerk {0}\n", i + 1);
                    }
                }
                // The floors that lost their type are named in one warning.
                if (lost != string.Empty)
                    XtraMessageBox.Show((roof ? "Der Dachtyp" : "Der Deckentyp") + " der folgenden Stockwerke wurde gelöscht:\n\n" + lost +
                        "\nDie Typeinstellung wird zurückgesetzt! Bitte weisen Sie neue Typen zu!",
                        roof ? "Gelöschte Dachtypen" : "Gelöschte Deckentypen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (ok)
                {
                    // Only after OK are the standard lists written and the project marked as
                    // changed.
                    WriteStdMatLists();
                    needSave = true;
                }
                // Disposed here on the normal path and in the catch on failure.
                dlg.Dispose();
                list.Refresh();
                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                if (dlg != null)
                    dlg.Dispose();
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void editMaterialsSlab_Click(object sender, EventArgs e)
        {
            EditSlabTypes(false);
        }

        private void editMaterialsRoof_Click(object sender, EventArgs e)
        {
            EditSlabTypes(true);
        }

        private void listBoxSlabMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSlabType(listBoxSlabMaterial, false);
        }

        private void listBoxSlabMaterial_DoubleClick(object sender, EventArgs e)
        {
            EditSlabTypes(false);
        }

        private void listBoxRoofMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSlabType(listBoxRoofMaterial, true);
        }

        private void listBoxRoofMaterial_DoubleClick(object sender, EventArgs e)
        {
            EditSlabTypes(true);
        }

        /// <summary>
        /// The slab of the current floor, with one floor plan those of all floors, acts as a bracing
        /// plate or not.
        /// </summary>
        private void bracedSlab_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            Save_undo();
            // With one plan, every floor's slab takes the setting; otherwise only the current
            // floor's does.
            for (int i = 0; i < building.floors.Count; i++)
                if (singleFloorPlanCheck.Checked || i == curFloor)
                    building.floors[i].slab.IsBraced = bracedSlab.Checked;
            needSave = true;
            panelDraw.Invalidate();
        }

        private void floorInfo_Click(object sender, EventArgs e)
        {
            // The norm shows its information on the top floor; this form changes nothing here.
            norm.ShowSupremeFloorInfo();
        }
        #endregion
    }
}
