/*
 * Keeps an undo history of the building and the four material lists, refreshes the trees and list
 * boxes after a restore, and paints the floor plan panel. Save_undo appends a snapshot to
 * undo_list and drops the oldest one past max_undo. Restore_undo copies the newest snapshot back
 * into the live building and the shared Basics.matLists, removes it, and calls Update_data to
 * rebuild the visible trees. The undo button's Enabled state follows whether undo_list has
 * entries. Painting builds a y-flipped matrix with givePanelDrawMatrix and switches between
 * building units and raw panel pixels for its layers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization; // Xml Serialisierung
using DevExpress.XtraTreeList.Nodes;



// MAIN FORM CLASS
///////////////////////////////////////////////////////////////////////////////
namespace ZALRINIX
{
    // MAIN FORM CLASS
    /// <summary>
    /// heart of the program, defines the mainform
    /// </summary>
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps a copy of the building and of the type lists as one undo step, for Restore_undo.
        /// Only the last max_undo steps are kept.
        /// </summary>
        private void Save_undo()
        {
            // The snapshot building is a separate object created by norm.GiveInitBuilding, and the
            // current base parts and norm parts are then imported into it, so the snapshot is not
            // the live building instance.
            UndoObject undo = new UndoObject();
            undo.Buildings = norm.GiveInitBuilding();
            undo.Buildings.importBaseParts(building);
            undo.Buildings.importNormParts(building);
            // Each material is rebuilt through the constructor of its runtime type that takes the
            // material itself as its only argument, so subclasses keep their type. Every Material
            // subclass in these lists needs such a constructor, otherwise Activator.CreateInstance
            // throws MissingMethodException.
            Converter<Material, Material> copy = mat => (Material)Activator.CreateInstance(mat.GetType(), new object[] { mat });
            undo.Materials = Basics.matLists.materials.ConvertAll(copy);
            undo.MaterialsSupport = Basics.matLists.materialsSupport.ConvertAll(copy);
            undo.MaterialsSlab = Basics.matLists.materialsSlab.ConvertAll(copy);
            undo.MaterialsRoof = Basics.matLists.materialsRoof.ConvertAll(copy);

            // The newest snapshot always sits at the end of the list, where Restore_undo and
            // RemoveLastUndo take it from. Example: with max_undo 20, adding the 21st entry
            // removes index 0, the oldest, and the count returns to 20.
            undo_list.Add(undo);
            if (undo_list.Count > max_undo)
            {
                undo_list.RemoveAt(0);
            }
            // There is now at least one step to undo, whatever the state of the button was before.
            barButtonItemUndo.Enabled = true;
        }

        /// <summary>
        /// needSave is set and the panel repainted even when Restore_undo found nothing to restore,
        /// because it only skips the restore on an empty list.
        /// </summary>
        private void barButtonItemUndo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Restore_undo();
            needSave = true;
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Restores the last changes made inside the mouse handling part of the program, so that the undo button is
        /// functional (or at least semi-functional). Automatically saves changes to the drawing state after they occur.
        /// </summary>
        private void Restore_undo()
        {
            //if a saved state exists in the undo list
            //restore it and remove it
            if (undo_list.Count > 0)
            {
                panelDraw.Focus();

                // Both trees are emptied before the parts are replaced, so they show no rows for
                // the parts that are about to be replaced.
                wallTree.ClearNodes();
                supportData.ClearNodes();

                // The newest snapshot is imported into the existing building object instead of
                // replacing it, so other fields that hold the building keep pointing at the
                // restored data.
                building.importBaseParts(undo_list[undo_list.Count - 1].Buildings);
                building.importNormParts(undo_list[undo_list.Count - 1].Buildings);

                // The four lists are cleared and then refilled in place, so the same list objects
                // stay in Basics.matLists and only their contents change.
                Basics.matLists.materials.Clear();
                Basics.matLists.materialsSupport.Clear();
                Basics.matLists.materialsSlab.Clear();

                Basics.matLists.materialsRoof.Clear();


                // Each material is copied again with the runtime-type copy constructor, the same
                // way as in Save_undo, rather than handing over the snapshot's own objects.
                foreach (Material mat in undo_list[undo_list.Count - 1].Materials)
                {
                    Basics.matLists.materials.Add(
                        (Material)Activator.CreateInstance(mat.GetType(), new object[] { mat }));
                }

                foreach (Material mat in undo_list[undo_list.Count - 1].MaterialsSupport)
                {
                    Basics.matLists.materialsSupport.Add(
                        (Material)Activator.CreateInstance(mat.GetType(), new object[] { mat }));
                }

                foreach (Material mat in undo_list[undo_list.Count - 1].MaterialsSlab)
                {
                    Basics.matLists.materialsSlab.Add(
                        (Material)Activator.CreateInstance(mat.GetType(), new object[] { mat }));
                }

                foreach (Material mat in undo_list[undo_list.Count - 1].MaterialsRoof)
                {
                    Basics.matLists.materialsRoof.Add(
                        (Material)Activator.CreateInstance(mat.GetType(), new object[] { mat }));
                }


                // The snapshot is removed only after everything has been copied out of it.
                // Repeated undo clicks therefore walk back one saved step each time.
                this.undo_list.RemoveAt(this.undo_list.Count - 1);


                // The trees, used-type sets, list boxes and floor tree are refreshed from the
                // restored data.
                this.Update_data();
            }

            //if the undo list is empty, disable the undo button
            if (undo_list.Count == 0)
            {
                barButtonItemUndo.Enabled = false;
            }
        }

        /// <summary>
        /// Removed last save-container inside the undo list (used for undoing a resize tool like the 3D one). The
        /// premise is that a change occured twice, which initially caused two save operations on the undo list,
        /// and now needs to be deleted ONCE, so that only ONE undo step is neccessary to reset the program state back
        /// to the one before the resize operation.
        /// </summary>
        private void RemoveLastUndo()
        {
            if (undo_list.Count > 0)
            {
                // The newest snapshot is discarded without being applied, so the building and the
                // material lists keep their current state. On an empty list nothing happens.
                undo_list.RemoveAt(this.undo_list.Count - 1);
            }
            //if the undo list is empty, disable the undo button
            if (undo_list.Count == 0)
            {
                barButtonItemUndo.Enabled = false;
            }

        }

        /// <summary>
        /// Clears the undo list
        /// </summary>
        private void ResetUndo()
        {
            // All history is dropped at once, and the button is disabled without checking the
            // count.
            undo_list.Clear();
            barButtonItemUndo.Enabled = false;

        }

        /// <summary>
        /// Updates the data inside the different trees when called
        /// </summary>
        private void Update_data()
        {
            // BeginUpdate and EndUpdate wrap the value changes, so the tree redraws once at the
            // end and not for each SetValue.
            buildingTree.BeginUpdate();

            // Rows are matched by the text in column 1, and the value goes into column 2. Renaming
            // a row's caption changes which value it gets. This needs buildingTree to have at
            // least one root node, because Nodes[0] is read directly.
            foreach (TreeListNode node in buildingTree.Nodes[0].Nodes)
            {
                // The project data row has no computed value and is left as it is.
                if (node.GetDisplayText(1) == "Projektdaten")
                {
                    continue;
                }
                else if (node.GetDisplayText(1) == "Stockwerke")
                {
                    // The floor count is taken straight from building.floors and not through
                    // norm.GiveBuildingVal.
                    node.SetValue(2, building.floors.Count);
                }
                else
                {
                    // Any other caption is passed to norm as the key for the building value shown
                    // in column 2.
                    node.SetValue(2, norm.GiveBuildingVal(node.GetDisplayText(1), building));
                }
            }

            // Roots from index 1 onward have no special rows, so each child row gets its value by
            // caption.
            for (int i = 1; i < buildingTree.Nodes.Count; i++)
            {
                foreach (TreeListNode subnode in buildingTree.Nodes[i].Nodes)
                {
                    subnode.SetValue(2, norm.GiveBuildingVal(subnode.GetDisplayText(1), building));
                }
            }

            buildingTree.EndUpdate();

            // The first root is focused and every node is expanded, so the tree opens fully after
            // each refresh.
            buildingTree.FocusedNode = buildingTree.Nodes[0];
            buildingTree.ExpandAll();

            // Both used-type sets are cleared, then the shown loop rebuilds the material entries
            // from the walls' MaterialType. A value of -1 is skipped and never added.
            Basics.usedMaterialTypes.Clear();
            Basics.usedMasonryTypes.Clear();
            foreach (Floor floor in building.floors)
            {
                // When the single floor plan option is checked, only the walls of floor 0 count,
                // because all floors share that plan. IndexOf is evaluated for each floor to find
                // its position.
                if (singleFloorPlanCheck.Checked && building.floors.IndexOf(floor) != 0)
                {
                    continue;
                }
                foreach (Wall wall in floor.walls)
                {
                    if (wall.MaterialType != -1)
                        Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, wall.MaterialType);
                }
            }
            // Each material list box is refreshed and its selection cleared, so no material stays
            // selected from before the restore.
            listBoxMaterial.Refresh();
            listBoxMaterial.SelectedIndex = -1;
            listBoxSupMaterial.Refresh();
            listBoxSupMaterial.SelectedIndex = -1;
            listBoxSlabMaterial.Refresh();
            listBoxSlabMaterial.SelectedIndex = -1;
            listBoxRoofMaterial.Refresh();
            listBoxRoofMaterial.SelectedIndex = -1;

            // The floor tree is rebuilt from scratch with one row per floor. Column 0 holds a
            // 1-based number and column 1 holds the height. Example: three floors give rows "1",
            // "2" and "3" with floors[0..2].Height.
            floorTree.BeginUnboundLoad();

            floorTree.Nodes.Clear();
            for (int i = 1; i <= building.floors.Count; i++)
            {
                floorTree.AppendNode(new object[] { i.ToString(), building.floors[i - 1].Height }, null);
            }

            // With a single floor plan, every row shows floor 0's height in column 1, overwriting
            // the per-floor heights just loaded.
            if (singleFloorPlanCheck.Checked)
            {
                foreach (TreeListNode node in floorTree.Nodes)
                {
                    node.SetValue(1, building.floors[0].Height);
                }
            }

            floorTree.EndUnboundLoad();
            // FirstNode is null when there are no floors, so nothing is focused in that case.
            floorTree.FocusedNode = floorTree.Nodes.FirstNode;

            // Any wall row selection is dropped after the data has changed underneath it.
            wallTree.Selection.Clear();
        }

        /// <summary>
        /// Computes a matrix that ensures correct drawing for buildingparts (aligns the zero coordinates and does 
        /// some other coordinate transformation)
        /// </summary>
        /// <param name="zoomed"> Boolean that determines if drawing zoom should be incorporated into the matrix
        /// calculations</param>
        /// <returns>A matrix to re-align the drawing in the correct way</returns>
        private System.Drawing.Drawing2D.Matrix givePanelDrawMatrix(bool zoomed)
        {
            // The starting matrix flips the y axis, so building y grows upward on screen. Each
            // later Translate and Scale is prepended, so a point is scaled first, then offset by
            // paintOffset, the scroll position, (25, 45) and the height shift, and flipped last.
            var matrix = new System.Drawing.Drawing2D.Matrix(1f, 0f, 0f, -1f, 0f, 0f);
            // The origin is pushed to the bottom edge of whichever is taller, the panel or the
            // scaled floor plus 60 and paintOffset.Y. Example: panel height 400, maxY 300, zoom 2
            // and zero offsets give a height of 400. The building point (0, 100) becomes (25,
            // -255) before the flip and lands at panel (25, 255). This reads
            // building.floors[curFloor], so curFloor must be a valid floor index.
            matrix.Translate(0f, -(float)Math.Max(panelDraw.Size.Height, building.floors[curFloor].maxY * zoom * 0.5 + 60 + paintOffset.Y));
            // The margin places building (0, 0) 25 pixels right of the left edge and 45 pixels
            // above the bottom edge.
            matrix.Translate(25f, 45f);
            // AutoScrollPosition is negative while the panel is scrolled. Because of the flip, its
            // Y is negated here so that the drawing moves up with the scroll.
            matrix.Translate(
                panelDraw.AutoScrollPosition.X,
                -panelDraw.AutoScrollPosition.Y);
            matrix.Translate(paintOffset.X, paintOffset.Y);

            if (zoomed)
            {
                // Without zoom the matrix works in panel pixels, which is how the paint method
                // places axes and markers at a fixed size. At zoom 2 the factor is 1, so one
                // building unit is one pixel.
                matrix.Scale(zoom * 0.5f, zoom * 0.5f);
            }

            return matrix;
        }

        /// <summary>
        /// draws a grid of size "gridSize" as initial indicators for building part placement inside the drawing field
        /// </summary>
        /// <param name="g">graphics object for this paint operation</param>
        private void drawGrid(Graphics g)
        {
            // Both panel corners are passed through BacktrackMouse, and the results are used as
            // drawing coordinates for the visible area. Because y is flipped, topLeft has the
            // larger y.
            PointF topLeft = BacktrackMouse(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            PointF bottomRight = BacktrackMouse(new MouseEventArgs(MouseButtons.None, 0, panelDraw.Right,
                panelDraw.Bottom, 0));
            // The area is widened by 10 units on each side. The top gets y + 10 and the bottom
            // gets y - 10 because of the flip.
            topLeft = PointF.Subtract(topLeft, new SizeF(10, -10));
            bottomRight = PointF.Add(bottomRight, new SizeF(10, -10));
            // Example: topLeft.X -10, bottomRight.X 510 and gridSize 50 give (int)10.4 + 1 = 11
            // vertical lines.
            int countX = (int)((bottomRight.X - topLeft.X) / gridSize) + 1;
            int countY = (int)((topLeft.Y - bottomRight.Y) / gridSize) + 1;

            Pen p = new Pen(Color.Gainsboro);
            for (int i = 0; i < countX; i++)
            {
                // Lines start at topLeft.X rounded to a multiple of gridSize. Math.Round rounds
                // halves to even by default. With the example above, -10/50 rounds to 0, so lines
                // fall at 0, 50, ... up to 500.
                float pos = (float)(Math.Round(topLeft.X / gridSize) * gridSize + (i * gridSize));
                // Lines left of x = 0 are skipped, and the vertical lines stop at y = 0, so the
                // grid covers only the non-negative quadrant.
                if(pos >= 0)
                {
                    g.DrawLine(p, pos, topLeft.Y, pos, Math.Max(0, bottomRight.Y));
                }
            }

            for (int i = 0; i < countY; i++)
            {
                // Horizontal lines run downward from the top row, so each step subtracts gridSize.
                // Rows below y = 0 are skipped.
                float pos = (float)(Math.Round(topLeft.Y / gridSize) * gridSize- (i * gridSize));
                if(pos >= 0)
                {
                    g.DrawLine(p, Math.Max(0, topLeft.X), pos, bottomRight.X, pos);
                }
            }

            // The pen is created for each call and released here, since the grid is drawn on every
            // paint with the grid toggle down.
            p.Dispose();
        }

        /// <summary>
        /// draws points, that represent the start and end of a wall object
        /// </summary>
        /// <param name="g">Graphics object for this paint operation</param>
        private void DrawWallMovePoints(Graphics g)
        {
            // Markers are shown only in mark mode, on the walls tab, with exactly one selected
            // row. The code then reads SelectedWallIds[0], so that list must hold the index of a
            // wall on the current floor.
            if (mouseMarkActivator.Down
                && (tabFloor.SelectedTabPage.Text == "Wandscheiben")
                && (wallTree.Selection.Count == 1))
            {
                float h = 4; //halber durchmesser der zu zeichnenden Punkte
                float x1 = (float)building.floors[curFloor].walls[SelectedWallIds[0]].X1;
                float y1 = (float)building.floors[curFloor].walls[SelectedWallIds[0]].Y1;
                float x2 = (float)building.floors[curFloor].walls[SelectedWallIds[0]].X2;
                float y2 = (float)building.floors[curFloor].walls[SelectedWallIds[0]].Y2;
                //draw 1st mark
                GraphicsState state1 = g.Save();
                // g.Transform here is the unscaled panel matrix the paint method restored. The
                // scale is prepended before the translate, so the marker's centre lands on the
                // wall end.
                Matrix matrix1 = g.Transform.Clone();
                matrix1.Scale(zoom * 0.5f, zoom * 0.5f);
                matrix1.Translate(x1, y1);
                // The rectangle's half size h is also scaled, so at zoom 4 the 8 unit square is 16
                // pixels wide.
                g.Transform = matrix1;
                Pen redPen = new Pen(System.Drawing.Color.Red);
                // The default pen width of 1 is doubled to 2. The same pen is reused for the
                // second mark and disposed once after it.
                redPen.Width *= 2;
                g.DrawRectangle(redPen, -h, -h, 2 * h, 2 * h);
                // Restoring returns g to the unscaled panel matrix, so the second mark is built
                // from the same base and not on top of the first translation.
                g.Restore(state1);
                //draw 2nd mark
                state1 = g.Save();
                matrix1 = g.Transform.Clone();
                matrix1.Scale(zoom * 0.5f, zoom * 0.5f);
                matrix1.Translate(x2, y2);
                g.Transform = matrix1;
                g.DrawRectangle(redPen, -h, -h, 2 * h, 2 * h);
                g.Restore(state1);
                redPen.Dispose();
            }
        }

        /// <summary>
        /// draws points, that represent the nodes of a slab object
        /// </summary>
        /// <param name="g">Graphics object for this paint operation</param>
        private void DrawPolygonPoints(Graphics g)
        {
            if (mouseMarkActivator.Down && (tabFloor.SelectedTabPage.Text == "Decke") && (SelectedPolygon != null))
            {
                float h = 4; //halber Durchmesser der zu zeichnenden Punkte
                foreach (PointF p in SelectedPolygon)
                {
                    GraphicsState state = g.Save();
                    Matrix matrix = g.Transform.Clone();
                    matrix.Scale(zoom * 0.5f, zoom * 0.5f);
                    matrix.Translate(p.X, p.Y);
                    // Scaling back by the inverse after the translate keeps the vertex marker 8
                    // pixels wide at any zoom, while its position still follows the zoom.
                    matrix.Scale(1 / (zoom * 0.5f), 1 / (zoom * 0.5f));
                    g.Transform = matrix;
                    // The point that equals SelectedPoint is filled and the others are outlined.
                    // The comparison is exact float equality on X and Y.
                    if (SelectedPoint == p)
                    {
                        SolidBrush brush = new SolidBrush(Color.Red);
                        g.FillRectangle(brush, -h, -h, 2 * h, 2 * h);
                        brush.Dispose();
                    }
                    else
                    {
                        Pen pen = new Pen(Color.Red);
                        pen.Width *= 2;
                        g.DrawRectangle(pen, -h, -h, 2 * h, 2 * h);
                        pen.Dispose();
                    }
                    g.Restore(state);
                }
            }
        }

        /// <summary>
        /// main drawing function
        /// </summary>
        /// <param name="sender">Standard sender object</param>
        /// <param name="e">Standard Eventargs</param>
        private void panelDraw_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //normal zoom
            Graphics g = e.Graphics;
            try
            {
                // With no floors nothing is drawn, not even the grid or the label.
                if (building.floors.Count != 0)
                {
                    double x = building.floors[curFloor].maxX;
                    double y = building.floors[curFloor].maxY;
                    // The scroll area grows with the scaled floor extents. Example: maxX 1000,
                    // zoom 2 and paintOffset.X 0 give a minimum width of 1000 + 35 = 1035.
                    this.panelDraw.AutoScrollMinSize = new Size(
                        (int)(x * (this.zoom) * 0.5 + 35 + this.paintOffset.X),
                        (int)(y * (this.zoom) * 0.5 + 45 + this.paintOffset.Y));
                    // Above this bound on either scaled extent, no transform is built and only the
                    // text message further down is drawn.
                    if (1073741951 >= x * (this.zoom) * 0.5 && 1073741951 >= y * (this.zoom) * 0.5)
                    {
                        // The unscaled panel matrix is saved in state1 before scaling, so the
                        // later Restore returns to pixel-sized drawing for axes and markers.
                        Matrix matrix = this.givePanelDrawMatrix(false);
                        g.Transform = matrix;
                        GraphicsState state1 = g.Save();
                        matrix.Scale(this.zoom * 0.5f, this.zoom * 0.5f);
                        g.Transform = matrix;
                        if (mouseGridActivator.Down)
                        {
                            drawGrid(g);
                        }

                        // Floor drawing, the grid and the in-progress previews all use building
                        // units under the scaled transform.
                        Basics.drawFloor(g, options.wallColors, building, SelectedWallIds, SelectedSupportIds, curFloor);

                        // Floor curFloor - 1 is drawn for the floor-below option only when each
                        // floor has its own plan and a lower floor exists.
                        if (!singleFloorPlanCheck.Checked && curFloor > 0 && mouseBarCheckItemShowFloorUnder.Checked)
                        {
                            Basics.drawFloor(g, options.wallColors, building, curFloor - 1, true);
                        }

                        // The wall being added is previewed as a line from its first point to the
                        // latest cursor position, both in building units.
                        if (this.tabFloor.SelectedTabPage.Text == "Wandscheiben" && this.addingWall)
                        {
                            Pen p = new Pen(Color.Black);
                            g.DrawLine(p, point1, lastPointCm);
                            p.Dispose();
                        }
                        else if (this.tabFloor.SelectedTabPage.Text == "Decke" && this.SelectedPolygon != null
                                 && this.SelectedPolygon.Count >= 1 && building.floors[curFloor].slab.IsBraced
                                 && mouseDrawActivator.Down)
                        {
                            // The slab preview draws a solid line from the selected vertex to the
                            // cursor and a dashed line on to the next vertex. The modulo wraps at
                            // the end. Example: with Count 4 and SelectedPointId 3, the next
                            // vertex is 0.
                            int pos1 = this.SelectedPointId;
                            int pos2 = (this.SelectedPointId + 1) % this.SelectedPolygon.Count;
                            Pen p = new Pen(Color.Black);
                            g.DrawLine(p, this.SelectedPolygon[pos1], lastPointCm);
                            p.DashPattern = new float[] { 2, 10 };
                            g.DrawLine(p, lastPointCm, this.SelectedPolygon[pos2]);
                            p.Dispose();
                        }

                        // The building origin axes are drawn under the unscaled matrix, so their
                        // size does not change with zoom.
                        g.Restore(state1);
                        Basics.drawCoords(g);
                        state1 = g.Save();
                        // A second axes set is placed at the active tab's reference point. The
                        // scale, then the translate, then the inverse scale put it at the zoomed
                        // position while keeping its drawn size fixed. The extra 0.75 makes it
                        // three quarters of the main axes.
                        matrix = g.Transform.Clone();
                        matrix.Scale(this.zoom * 0.5f, this.zoom * 0.5f);
                        bool relCoordsActive = false;

                        // Only these three tab captions have a reference point. On other tabs the
                        // matrix gets no translate and relCoordsActive stays false, so no second
                        // axes are drawn.
                        switch (this.tabFloor.SelectedTabPage.Text)
                        {
                            case "Wandscheiben":
                                // Convert.ToSingle turns a null EditValue into 0. A value that
                                // cannot be parsed throws, and the catch below then ends the paint
                                // at this point.
                                matrix.Translate(
                                    Convert.ToSingle(this.refPointWallsX.EditValue),
                                    Convert.ToSingle(this.refPointWallsY.EditValue));
                                if (relCoordsWalls.Down)
                                {
                                    relCoordsActive = true;
                                }
                                break;
                            case "Stützen":
                                matrix.Translate(
                                    Convert.ToSingle(this.refPointSupportX.EditValue), 
                                    Convert.ToSingle(this.refPointSupportY.EditValue));
                                if(relCoordsSupport.Down)
                                {
                                    relCoordsActive = true;
                                }
                                break;
                            case "Decke":
                                matrix.Translate(
                                    Convert.ToSingle(this.refPointSlabX.EditValue), 
                                    Convert.ToSingle(this.refPointSlabY.EditValue));
                                if (this.relCoordsSlab.Down)
                                {
                                    relCoordsActive = true;
                                }
                                break;
                        }

                        matrix.Scale(1 / (this.zoom * 0.5f), 1 / (this.zoom * 0.5f));
                        matrix.Scale(0.75f, 0.75f);
                        if (relCoordsActive)
                        {
                            g.Transform = matrix;
                            Basics.drawCoords(g);
                        }

                        // Restoring gives the handle methods the unscaled panel matrix they
                        // expect, since they add the zoom scale themselves.
                        g.Restore(state1);
                        DrawWallMovePoints(g);
                        DrawPolygonPoints(g);
                        // From here on everything is in raw panel pixels with the identity matrix.
                        // This is why later building coordinates go through CoordsToPanelF.
                        g.Transform = new Matrix();
                        if (!singleFloorPlanCheck.Checked)
                        {
                            Font font = new Font("Arial", 18);
                            SolidBrush b = new SolidBrush(Color.FromArgb(50, Color.Black));
                            // curFloor is 0-based, so the label shows floor 0 as "Stockwerk 1".
                            // The brush alpha of 50 keeps the label faint.
                            string test = string.Format("Stockwerk {0}", curFloor + 1);
                            g.DrawString(test, font, b, 10, 10);
                            b.Dispose();
                            font.Dispose();
                        }

                        // The selection rectangle's corners are stored in panel pixels. The
                        // left/top corner and a positive size are worked out per axis because the
                        // drag can go in any direction.
                        if (this.drawSelectRectangle)
                        {
                            Pen p = new Pen(Color.Black);
                            p.DashStyle = DashStyle.DashDotDot;

                            // x2 and y2 hold the width and height, not a second corner. Example:
                            // start (100, 80) and end (40, 120) give x1 40, width 60, y1 80 and
                            // height 40.
                            float x1 = 0;
                            float y1 = 0;
                            float x2 = 0;
                            float y2 = 0;

                            if (this.selRectStartPoint.X < this.selRectEndPoint.X)
                            {
                                x1 = selRectStartPoint.X;
                                x2 = selRectEndPoint.X - selRectStartPoint.X;
                            }
                            else
                            {
                                x1 = selRectEndPoint.X;
                                x2 = selRectStartPoint.X - selRectEndPoint.X;
                            }
                            if (this.selRectStartPoint.Y < selRectEndPoint.Y)
                            {
                                y1 = selRectStartPoint.Y;
                                y2 = selRectEndPoint.Y - selRectStartPoint.Y;
                            }
                            else
                            {
                                y1 = selRectEndPoint.Y;
                                y2 = selRectStartPoint.Y - selRectEndPoint.Y;
                            }

                            g.DrawRectangle(p, x1, y1, x2, y2);

                            p.Dispose();
                        }

                        // The wall tab shows a single line for the dragged point. The slab tab
                        // shows the two edges to the moved vertex's neighbours.
                        if (this.drawPointMoveLine)
                        {
                            Pen p = new Pen(Color.Black);
                            p.DashStyle = DashStyle.DashDotDot;

                            if (tabFloor.SelectedTabPage.Text == "Wandscheiben")
                            {
                                g.DrawLine(p, selRectStartPoint, selRectEndPoint);
                            }
                            else if (tabFloor.SelectedTabPage.Text == "Decke")
                            {
                                if (SelectedPolygon != null)
                                {
                                    // Adding Count before subtracting keeps the index
                                    // non-negative, since the C# remainder of a negative number is
                                    // negative. Example: with Count 5 and polyMovePointIndex 0,
                                    // the neighbours are 4 and 1.
                                    int pos1 = (SelectedPolygon.Count + polyMovePointIndex - 1) % SelectedPolygon.Count;
                                    int pos2 = (polyMovePointIndex + 1) % SelectedPolygon.Count;

                                    // Slab vertices are in building units and are converted to
                                    // panel pixels to match selRectEndPoint under the identity
                                    // transform.
                                    g.DrawLine(p, CoordsToPanelF(SelectedPolygon[pos1]), selRectEndPoint);
                                    g.DrawLine(p, selRectEndPoint, CoordsToPanelF(SelectedPolygon[pos2]));
                                }
                            }
                            

                            p.Dispose();
                        }

                        if (this.drawBuildingMove)
                        {
                            //Geschoss Nullpunkt wird verschoben
                            PointF oldCo = this.BacktrackMouse(selRectStartPoint);
                            PointF newCo = this.BacktrackMouse(selRectEndPoint);
                            if (mouseGridActivator.Down)
                            {
                                oldCo = SnapCoordsToGrid(oldCo);
                                newCo = SnapCoordsToGrid(newCo);
                            }

                            // The difference is added in building units and each point is
                            // converted back to pixels, so the preview follows the zoom and
                            // scroll.
                            float dx = newCo.X - oldCo.X;
                            float dy = newCo.Y - oldCo.Y;

                            for (int i = 0; i < building.floors[curFloor].walls.Count; i++)
                            {
                                PointF wallStart = new PointF(
                                    (float)building.floors[curFloor].walls[i].X1,
                                    (float)building.floors[curFloor].walls[i].Y1);
                                PointF wallEnd = new PointF(
                                    (float)building.floors[curFloor].walls[i].X2,
                                    (float)building.floors[curFloor].walls[i].Y2);

                                wallStart.X += dx;
                                wallStart.Y += dy;
                                wallEnd.X += dx;
                                wallEnd.Y += dy;

                                wallStart = CoordsToPanelF(wallStart);
                                wallEnd = CoordsToPanelF(wallEnd);

                                Pen p = new Pen(Color.Black);
                                p.DashStyle = DashStyle.DashDotDot;
                                g.DrawLine(p, wallStart, wallEnd);
                                p.Dispose();
                            }

                            for (int i = 0; i < building.floors[curFloor].supports.Count; i++)
                            {
                                PointF sup = new PointF(
                                    (float)building.floors[curFloor].supports[i].X,
                                    (float)building.floors[curFloor].supports[i].Y);

                                sup.X += dx;
                                sup.Y += dy;

                                sup = CoordsToPanelF(sup);
                                Pen p = new Pen(Color.Black);
                                p.DashStyle = DashStyle.DashDotDot;
                                // Supports are previewed as 8 by 8 pixel squares centred on their
                                // shifted position, at a fixed size at any zoom.
                                g.DrawRectangle(p, sup.X - 4f, sup.Y - 4f, 8f, 8f);
                                p.Dispose();
                            }
                        }


                        // This works like the floor move above but shifts only the selected walls
                        // or supports of the active tab. The indices must be valid for the current
                        // floor. The slab tab has no preview in this block.
                        if (this.drawSelectionMove)
                        {
                            PointF oldCo = this.BacktrackMouse(selRectStartPoint);
                            PointF newCo = this.BacktrackMouse(selRectEndPoint);
                            if (mouseGridActivator.Down)
                            {
                                oldCo = SnapCoordsToGrid(oldCo);
                                newCo = SnapCoordsToGrid(newCo);
                            }

                            float dx = newCo.X - oldCo.X;
                            float dy = newCo.Y - oldCo.Y;

                            if (this.tabFloor.SelectedTabPage.Text == "Wandscheiben")
                            {
                                foreach (int i in this.SelectedWallIds)
                                {
                                    PointF wallStart = new PointF(
                                        (float)building.floors[curFloor].walls[i].X1,
                                        (float)building.floors[curFloor].walls[i].Y1);
                                    PointF wallEnd = new PointF(
                                        (float)building.floors[curFloor].walls[i].X2,
                                        (float)building.floors[curFloor].walls[i].Y2);

                                    wallStart.X += dx;
                                    wallStart.Y += dy;
                                    wallEnd.X += dx;
                                    wallEnd.Y += dy;

                                    wallStart = this.CoordsToPanelF(wallStart);
                                    wallEnd = this.CoordsToPanelF(wallEnd);

                                    Pen p = new Pen(Color.Black);
                                    p.DashStyle = DashStyle.DashDotDot;
                                    g.DrawLine(p, wallStart, wallEnd);
                                    p.Dispose();
                                }
                            }
                            else if (this.tabFloor.SelectedTabPage.Text == "Stützen")
                            {
                                foreach (int i in this.SelectedSupportIds)
                                {
                                    PointF sup = new PointF(
                                        (float)building.floors[curFloor].supports[i].X,
                                        (float)building.floors[curFloor].supports[i].Y);

                                    sup.X += dx;
                                    sup.Y += dy;

                                    sup = this.CoordsToPanelF(sup);
                                    Pen p = new Pen(Color.Black);
                                    p.DashStyle = DashStyle.DashDotDot;
                                    g.DrawRectangle(p, sup.X - 4f, sup.Y - 4f, 8f, 8f);
                                    p.Dispose();
                                }
                            }
                        }
                    }
                    else
                    {
                        // This message stands in for the whole drawing when the size check above
                        // fails.
                        Font font = new Font("Times New Roman", 18);
                        g.DrawString("Werte zu groß!", font, Brushes.Black, new PointF(10, 10));
                        font.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// redraws the drawing panel when a reference point changes
        /// </summary>
        /// <param name="sender">standard sender object</param>
        /// <param name="e">standard event object</param>
        private void refPointChanged(object sender, EventArgs e)
        {
            // Repainting lets the relative axes follow the new reference point.
            this.panelDraw.Invalidate();
        }

        /// <summary>
        /// Microsoft standard
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The coordinate windows are owned by the main form and go with it (Mono does not close
            // owned forms with their owner).
            if (disposing && (this.wallDlg != null))
            {
                // supDlg is disposed under the same null check as wallDlg, so the two dialogs are
                // expected to be created together.
                this.wallDlg.Dispose();
                this.supDlg.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
