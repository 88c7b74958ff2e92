/*
 * Drives the main window through its own private handlers, reached by reflection through App's Get
 * and Call, to check editing. At and Drag turn plan coordinates into mouse events with MainForm's
 * CoordsToPanelF, so every click, drag and wheel step goes the same way as a real one in the
 * chosen mouse mode. After each action the tests compare the building's walls, supports, slab
 * points and floors with what the trees, undo list and dialogs show. Answering runs an action and
 * passes every dialog it opens to a callback, which answers it; the returned list holds the
 * messages shown. Every test starts its own window and closes it at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Xunit;
using static ZALRINIX.Tests.App;

namespace ZALRINIX.Tests
{
    // Editing a building in the main window (started as MainFormTests does): the drawing panel in
    // its three mouse modes, the zoom, the trees of the floors, walls, supports and slab, and the
    // building tree with the norm's dialogs; all through MainForm's own handlers.
    public class MainFormEditTests
    {
        static MainForm Started()
        {
            MainForm f = App.Started();
            // With the grid button down, points snap to the grid; the coordinates expected in the
            // drawing tests rely on it.
            Get<BarButtonItem>(f, "mouseGridActivator").Down = true;
            return f;
        }

        static Building Building(MainForm f) { return Get<Building>(f, "building"); }

        /// <summary>The walls on the first floor, shown as after opening a file.</summary>
        static MainForm WithWalls(params Wall[] walls)
        {
            MainForm f = Started();
            Building(f).floors[0].walls.AddRange(walls);
            // findMaxValues is called after the walls are added and before Update_data fills the
            // trees from the building.
            Building(f).floors[0].findMaxValues();
            Call(f, "Update_data");
            return f;
        }

        /// <summary>
        /// A wall with its own width of 240 mm and type -1, as given.
        /// </summary>
        static Wall Wall(double x1, double y1, double x2, double y2, int name) { return new Wall(x1, y1, x2, y2, 240, -1, 0, name); }

        static void Mode(MainForm f, string activator) { Get<BarButtonItem>(f, activator).Down = true; }

        static void Tab(MainForm f, string page) { Get<XtraTabControl>(f, "tabFloor").SelectedTabPage = Get<XtraTabPage>(f, page); }

        /// <summary>The mouse at a point of the drawing.</summary>
        static MouseEventArgs At(MainForm f, double x, double y)
        {
            // The plan point is turned into panel pixels by the form's own conversion and rounded,
            // so a test point may land up to half a pixel off; grid snapping takes that up.
            PointF p = (PointF)Call(f, "CoordsToPanelF", new PointF((float)x, (float)y));
            return new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0);
        }

        /// <summary>
        /// The handler is called directly with a null sender, as with a real left click.
        /// </summary>
        static void Click(MainForm f, double x, double y) { Call(f, "panelDraw_MouseClick", null, At(f, x, y)); }

        static void Drag(MainForm f, double x1, double y1, double x2, double y2)
        {
            // A drag is one press, one move and one release at the target; the move and release
            // use the same point.
            Call(f, "panelDraw_MouseDown", null, At(f, x1, y1));
            Call(f, "panelDraw_MouseMove", null, At(f, x2, y2));
            Call(f, "panelDraw_MouseUp", null, At(f, x2, y2));
        }


        [Fact]
        public void DrawingAWallTakesTwoClicksOnTheGridAndCtrlSnapsItsAngle()
        {
            MainForm f = Started();
            Basics.matLists.materials.Add(MainFormTests.Masonry());
            Get<ListBoxControl>(f, "listBoxMaterial").Refresh();
            Get<ListBoxControl>(f, "listBoxMaterial").SelectedIndex = 0;
            Mode(f, "mouseDrawActivator");

            // The first click only fixes the start point, so no wall exists yet.
            Click(f, 101, 52);
            Assert.Empty(Building(f).floors[0].walls);
            // The points snap to the grid: 101 → 100, 52 → 50, 598 → 600 and 47 → 50.
            Click(f, 598, 47);
            Wall w = Assert.Single(Building(f).floors[0].walls);
            Assert.Equal(new[] { 100.0, 50.0, 600.0, 50.0 }, new[] { w.X1, w.Y1, w.X2, w.Y2 });
            // The new wall takes the type selected in listBoxMaterial.
            Assert.Equal(1, w.MaterialType);
            // The second child of a wall's node holds its end point, column 1 its x.
            Assert.Equal(600.0, Get<TreeList>(f, "wallTree").Nodes[0].Nodes[1].GetValue(1));
            Assert.Single(Get<WallDialog>(f, "wallDlg").wallList.Nodes);
            // Drawing the wall leaves exactly one undo entry.
            Assert.Single(Get<IList>(f, "undo_list"));

            // 87.5 on the grid, then on the 30° snap angle from the start: horizontal
            Call(f, "MainForm_KeyDown", null, new KeyEventArgs(Keys.ControlKey | Keys.Control));
            Click(f, 101, 52);
            // With Ctrl held, 90 first snaps to 87.5; the line from (100, 50) then has an angle of
            // about 7°, the nearest 30° step is 0°, so the end lands at y = 50.
            Click(f, 400, 90);
            Call(f, "MainForm_KeyUp", null, new KeyEventArgs(Keys.ControlKey));
            w = Building(f).floors[0].walls[1];
            Assert.Equal(new[] { 100.0, 50.0, 400.0, 50.0 }, new[] { w.X1, w.Y1, w.X2, w.Y2 });
            f.Close();
        }

        [Fact]
        public void DrawModeAddsASupportAtTheClickedPointInRelativeCoordinates()
        {
            MainForm f = Started();
            Tab(f, "tabPageSupports");
            Mode(f, "mouseDrawActivator");
            // With relative coordinates, the support's shown position is measured from the
            // reference point (50, 25).
            Get<ToggleButton>(f, "relCoordsSupport").Down = true;
            Get<TextEdit>(f, "refPointSupportX").EditValue = 50.0;
            Get<TextEdit>(f, "refPointSupportY").EditValue = 25.0;

            // Placing the support shows one message asking for its properties; Closing dismisses
            // it.
            List<string> shown = Answering(Closing, () => Click(f, 203, 98));
            Assert.EndsWith(": Bitte definieren Sie die Eigenschaften für die Stütze!", Assert.Single(shown));
            Support s = Assert.Single(Building(f).floors[0].supports);
            // The support is stored at the absolute snapped point (200, 100), while the field
            // shows x relative to the reference: 200 − 50 = 150.
            Assert.Equal(new[] { 200.0, 100.0 }, new[] { s.X, s.Y });
            Assert.Equal(150.0, Get<TextEdit>(f, "newSupportX").EditValue);
            Assert.Single(Get<TreeList>(f, "supportData").Nodes);
            f.Close();
        }

        [Fact]
        public void MarkModeSelectsWithARectangleMovesOnTheGridAndDeletes()
        {
            MainForm f = WithWalls(Wall(0, 0, 500, 0, 1), Wall(0, 300, 500, 300, 2));
            TreeList tree = Get<TreeList>(f, "wallTree");

            // The rectangle spans y from -20 to 100, so it covers only the first wall; the one at
            // y = 300 stays unselected.
            Drag(f, -20, -20, 520, 100);
            Assert.Equal(new List<int> { 0 }, f.SelectedWallIds);

            // Dragging the selected wall by (12, 51) snaps the shift to (12.5, 50); the tree
            // follows and the selection stays.
            Drag(f, 250, 0, 262, 51);
            Wall a = Building(f).floors[0].walls[0];
            Assert.Equal(new[] { 12.5, 50.0, 512.5, 50.0 }, new[] { a.X1, a.Y1, a.X2, a.Y2 });
            Assert.Equal(12.5, tree.Nodes[0].Nodes[0].GetValue(1));
            Assert.Equal(new List<int> { 0 }, f.SelectedWallIds);

            Call(f, "toolStripMenuItemDel_Click", null, EventArgs.Empty);
            // After the delete the remaining wall, named 2 before, carries the name 1.
            Wall b = Assert.Single(Building(f).floors[0].walls);
            Assert.Equal(300.0, b.Y1);
            Assert.Equal(1, b.Name);
            Assert.Single(tree.Nodes);
            f.Close();
        }

        [Fact]
        public void DraggingAnEndOfTheMarkedWallMovesItButNotOntoItsOtherEnd()
        {
            MainForm f = WithWalls(Wall(0, 0, 500, 0, 1));
            // A drag without movement on the wall marks it.
            Drag(f, 250, 0, 250, 0);
            Assert.Equal(new List<int> { 0 }, f.SelectedWallIds);

            // Dragging the end point moves only that end; y = 4 snaps back to 0.
            Drag(f, 500, 0, 400, 4);
            Wall w = Building(f).floors[0].walls[0];
            Assert.Equal(new[] { 0.0, 0.0, 400.0, 0.0 }, new[] { w.X1, w.Y1, w.X2, w.Y2 });

            // Pulling the end onto the start would give a wall of zero length, so a message is
            // shown and the wall keeps its end at 400.
            List<string> shown = Answering(Closing, () => Drag(f, 400, 0, 0, 0));
            Assert.Contains("Die Länge von Wandscheiben darf nicht 0 sein.", Assert.Single(shown));
            Assert.Equal(400.0, w.X2);
            // The refused move adds no undo entry; the one entry is the earlier end move.
            Assert.Single(Get<IList>(f, "undo_list"));
            f.Close();
        }

        [Fact]
        public void MoveModeShiftsTheViewOrTheFloorPlanButNotBelowZero()
        {
            MainForm f = WithWalls(Wall(100, 100, 500, 100, 1));
            Mode(f, "mouseMoveActivator");

            MouseEventArgs from = At(f, 300, 400);
            Call(f, "panelDraw_MouseDown", null, from);
            Call(f, "panelDraw_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, from.X + 40, from.Y + 10, 0));
            Call(f, "panelDraw_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 0, from.X + 40, from.Y + 10, 0));
            // Panel y grows downward, plan y upward, so a mouse move of (+40, +10) pixels gives
            // the view offset (40, -10); the walls stay put.
            Assert.Equal(new PointF(40, -10), Get<PointF>(f, "paintOffset"));
            Assert.Equal(100.0, Building(f).floors[0].walls[0].X1);

            // Dragging the wall by (-200, -150) would put it at (-100, -50); the shift is limited
            // to (-100, -100), so the plan's lowest point lands on zero.
            Drag(f, 300, 100, 100, -50);
            Wall w = Building(f).floors[0].walls[0];
            Assert.Equal(new[] { 0.0, 0.0, 400.0, 0.0 }, new[] { w.X1, w.Y1, w.X2, w.Y2 });
            f.Close();
        }

        [Fact]
        public void ZoomStepsStayWithinTheLimitsAndResetReturnsToTheStart()
        {
            MainForm f = Started();
            // One wheel notch of 120 zooms in from 1 to 1.5.
            Call(f, "panelDraw_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(1.5f, Get<float>(f, "zoom"));
            for (int i = 0; i < 30; i++) Get<BarButtonItem>(f, "menuZoomItemZoomIn").PerformClick();
            // Repeated zoom-in steps stop at 2000, and many steps out stop at 0.02.
            Assert.Equal(2000f, Get<float>(f, "zoom"));
            for (int i = 0; i < 40; i++) Call(f, "panelDraw_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Equal(0.02f, Get<float>(f, "zoom"));

            Get<BarButtonItem>(f, "menuZoomItemReset").PerformClick();
            Assert.Equal(1f, Get<float>(f, "zoom"));
            Assert.Equal(PointF.Empty, Get<PointF>(f, "paintOffset"));
            f.Close();
        }

        [Fact]
        public void BestFitShowsTheWholeFloorFillingThePanel()
        {
            // The plan spans 1000 to 9000 in x and 2000 to 6000 in y, far from the origin.
            MainForm f = WithWalls(Wall(1000, 2000, 9000, 2000, 1), Wall(1000, 2000, 1000, 6000, 2));
            Get<BarButtonItem>(f, "menuZoomItemBestFit").PerformClick();

            Rectangle panel = Get<PanelControl>(f, "panelDraw").ClientRectangle;
            PointF low = (PointF)Call(f, "CoordsToPanelF", new PointF(1000, 2000));
            PointF high = (PointF)Call(f, "CoordsToPanelF", new PointF(9000, 6000));
            Assert.True(panel.Contains(Point.Round(low)) && panel.Contains(Point.Round(high)), low + " " + high);
            // Both corners lie inside the panel, and the plan fills more than 80 % of its width or
            // height.
            Assert.True(Math.Max((high.X - low.X) / panel.Width, (low.Y - high.Y) / panel.Height) > 0.8);
            f.Close();
        }

        [Fact]
        public void EditingAPointInTheWallTreeMovesTheWallAndAZeroLengthIsRefused()
        {
            MainForm f = WithWalls(Wall(0, 0, 500, 0, 1), Wall(0, 300, 500, 300, 2));
            TreeList tree = Get<TreeList>(f, "wallTree");
            tree.FocusedNode = tree.Nodes[0].Nodes[0];
            // Column 1 of a wall's first child is its start x, so the edit moves the wall's start
            // to 150.
            tree.Nodes[0].Nodes[0].SetValue(1, 150.0);
            Assert.Equal(150.0, Building(f).floors[0].walls[0].X1);

            // Start x = 500 equals the end point, a wall of zero length; it is refused when focus
            // leaves the node, and focus stays on it.
            tree.Nodes[0].Nodes[0].SetValue(1, 500.0);
            List<string> shown = Answering(Closing, () => tree.FocusedNode = tree.Nodes[1]);
            Assert.Contains("Die Länge von Wandscheiben darf nicht 0 sein.", Assert.Single(shown));
            Assert.Same(tree.Nodes[0].Nodes[0], tree.FocusedNode);
            // The start is set back to a valid value before the window is closed.
            tree.Nodes[0].Nodes[0].SetValue(1, 150.0);
            f.Close();
        }

        [Fact]
        public void SlabOutlineAndOpeningAreDrawnPointByPointAndAPointIsDragged()
        {
            MainForm f = Started();
            TreeList slabData = Get<TreeList>(f, "slabData");
            Tab(f, "tabPageSlabs");
            Mode(f, "mouseDrawActivator");
            // With the outline node focused, each click in draw mode adds a point to the outline;
            // after addHole the clicks go into a new opening.
            slabData.FocusedNode = slabData.Nodes[0];
            Click(f, 0, 0);
            Click(f, 600, 0);
            Click(f, 600, 400);
            Call(f, "addHole_Click", null, EventArgs.Empty);
            Click(f, 100, 100);
            Click(f, 200, 100);
            Click(f, 200, 200);

            Mode(f, "mouseMarkActivator");
            slabData.FocusedNode = slabData.Nodes[0].Nodes[2];
            // The third outline point is selected in the tree, then dragged from (600, 400) to
            // (500, 402); 402 snaps back to 400.
            Drag(f, 600, 400, 500, 402);

            Slab slab = Building(f).floors[0].slab;
            Assert.Equal(new[] { new PointF(0, 0), new PointF(600, 0), new PointF(500, 400) }, slab.edgePolygon);
            Assert.Equal(new[] { new PointF(100, 100), new PointF(200, 100), new PointF(200, 200) }, Assert.Single(slab.openings));
            // Nodes[1] is the opening, with one node for each of its three points.
            Assert.Equal(3, slabData.Nodes[1].Nodes.Count);
            Assert.Equal(500f, slabData.Nodes[0].Nodes[2].GetValue(1));
            f.Close();
        }

        [Fact]
        public void ANegativeSlabCoordinateShiftsThePlanWithItsTreesAndUndoTakesTheShiftBack()
        {
            MainForm f = WithWalls(Wall(0, 0, 500, 0, 1));
            Building(f).floors[0].slab.edgePolygon.AddRange(Rect(0, 0, 500, 300));
            Call(f, "Update_data");
            TreeList slabData = Get<TreeList>(f, "slabData"), wallTree = Get<TreeList>(f, "wallTree");
            Tab(f, "tabPageSlabs");
            // Nodes[3] is the outline point (0, 300); setting its x to -100 is answered Yes, which
            // shifts the plan.
            slabData.FocusedNode = slabData.Nodes[0].Nodes[3];
            List<string> shown = Answering(dlg => { dlg.DialogResult = DialogResult.Yes; return true; }, () => slabData.Nodes[0].Nodes[3].SetValue(1, -100.0));
            Assert.StartsWith("Negative Deckenkoordinaten nicht zulässig!", Assert.Single(shown));

            // Everything moves by +100 in x: the edited point ends at -100 + 100 = 0, the others
            // and the wall move with it.
            Assert.Equal(new[] { new PointF(100, 0), new PointF(600, 0), new PointF(600, 300), new PointF(0, 300) }, Building(f).floors[0].slab.edgePolygon);
            Assert.Equal(100.0, Building(f).floors[0].walls[0].X1);
            Assert.Equal(100.0, wallTree.Nodes[0].Nodes[0].GetValue(1));
            // One undo takes back the whole shift, outline and walls together.
            Call(f, "barButtonItemUndo_ItemClick", null, null);
            Assert.Equal(Rect(0, 0, 500, 300), Building(f).floors[0].slab.edgePolygon);
            Assert.Equal(0.0, Building(f).floors[0].walls[0].X1);
            f.Close();
        }

        [Fact]
        public void TheNumberOfFloorsKeepsThePlanAndTheRoofOnTheTopFloor()
        {
            MainForm f = WithWalls(Wall(0, 0, 500, 0, 1));
            MaterialSlab roof = new MaterialSlab_roof(1, "Dach");
            Basics.matLists.materialsRoof.Add(roof);
            Get<ListBoxControl>(f, "listBoxRoofMaterial").SelectedIndex = 0;
            // With a single floor the chosen roof type goes onto that floor's slab.
            Assert.Same(roof, Building(f).floors[0].slab.Material);

            // Builds a callback that sets the number in the floor-count dialog and confirms with
            // OK.
            Func<int, Func<Form, bool>> floors = n => dlg =>
            {
                ((simpleFloorNumberDialog)dlg).NumberOfFloors = n;
                dlg.DialogResult = DialogResult.OK;
                return true;
            };
            Answering(floors(3), () => Call(f, "reposNrOfFloors_ButtonPressed", null, null));
            List<Floor> all = Building(f).floors;
            Assert.Equal(3, all.Count);
            // New floors get copies of the walls; only the top floor keeps the roof, the lower
            // ones have slab type -1.
            Assert.Equal(new[] { 1, 1, 1 }, all.Select(x => x.walls.Count));
            Assert.Equal(new[] { -1, -1, 1 }, all.Select(x => x.slab.MaterialType));
            Assert.Same(roof, all[2].slab.Material);
            Assert.Equal(3, Get<TreeList>(f, "floorTree").Nodes.Count);
            Assert.Equal(3, Get<TreeList>(f, "buildingTree").Nodes[0].Nodes[1].GetValue(2));

            Answering(floors(1), () => Call(f, "reposNrOfFloors_ButtonPressed", null, null));
            // Going back to one floor keeps the roof on the remaining floor.
            Assert.Same(roof, Assert.Single(Building(f).floors).slab.Material);
            f.Close();
        }

        [Fact]
        public void FloorHeightsAndTheChosenFloorFollowTheFloorPlanMode()
        {
            MainForm f = WithWalls(Wall(0, 0, 500, 0, 1));
            List<Floor> floors = Building(f).floors;
            floors.Add(new Floor(floors[0]));
            floors.Add(new Floor(floors[0]));
            floors[2].walls.Add(Wall(0, 100, 300, 100, 2));
            Call(f, "Update_data");
            TreeList tree = Get<TreeList>(f, "floorTree");
            TreeListColumn height = Get<TreeListColumn>(f, "floorHeight");

            // In single-floor-plan mode a height set on one floor goes to every floor and into
            // every row of the tree.
            tree.Nodes[0].SetValue(height, 300.0);
            Assert.Equal(new[] { 300.0, 300.0, 300.0 }, floors.Select(x => x.Height));
            Assert.Equal(300.0, tree.Nodes[2].GetValue(height));
            // A value that is not a number is refused with a message, and height and tree keep the
            // old value.
            List<string> shown = Answering(Closing, () => tree.Nodes[0].SetValue(height, "drei"));
            Assert.Contains(": Die Stockwerkshöhe muss eine Zahl sein.", Assert.Single(shown));
            Assert.Equal(300.0, tree.Nodes[0].GetValue(height));
            Assert.Equal(300.0, floors[0].Height);

            // one plan for all floors: only the first floor is chosen
            tree.FocusedNode = tree.Nodes[2];
            Assert.Equal(0, Get<int>(f, "curFloor"));

            // Turning off the common plan shows allFloorsWallCheck and lets each floor be chosen
            // and given its own height; floor 2 shows its two walls.
            Get<BarCheckItem>(f, "singleFloorPlanCheck").Checked = false;
            Assert.False(Building(f).SingleFloorPlan);
            Assert.True(Get<CheckEdit>(f, "allFloorsWallCheck").Visible);
            tree.FocusedNode = tree.Nodes[2];
            Assert.Equal(2, Get<int>(f, "curFloor"));
            Assert.Equal(2, Get<TreeList>(f, "wallTree").Nodes.Count);
            tree.Nodes[2].SetValue(height, 250.0);
            Assert.Equal(new[] { 300.0, 300.0, 250.0 }, floors.Select(x => x.Height));
            f.Close();
        }

        [Fact]
        public void SlabAndRoofTypesGoToTheirFloorsAndADeletedTypeIsTakenBack()
        {
            MainForm f = Started();
            // the standard types (written on OK) go to a file of the test's own
            string std = Path.Combine(Path.GetTempPath(), "{0}_stdMats.xml");
            typeof(MainForm).GetField("MaterialCollectionPerNorm", Any).SetValue(f, std);
            List<Floor> floors = Building(f).floors;
            floors.Add(new Floor(floors[0]));
            floors.Add(new Floor(floors[0]));
            Call(f, "Update_data");
            MaterialSlab slab = new MaterialSlab_intermediate(1, "Decke"), roof = new MaterialSlab_roof(1, "Dach");
            Basics.matLists.materialsSlab.Add(slab);
            Basics.matLists.materialsRoof.Add(roof);
            Get<ListBoxControl>(f, "listBoxSlabMaterial").SelectedIndex = 0;
            Get<ListBoxControl>(f, "listBoxRoofMaterial").SelectedIndex = 0;
            Get<CheckEdit>(f, "bracedSlab").Checked = true;
            // Intermediate slab types go to the lower floors and roof types to the top one;
            // bracedSlab sets the flag on every floor.
            Assert.Equal(new[] { slab, slab, roof }, floors.Select(x => x.slab.Material));
            Assert.All(floors, x => Assert.True(x.slab.IsBraced));

            // the type deleted, then the dialog closed by its title bar (no OK) or with OK
            Func<bool, Func<Form, bool>> deleting = ok => dlg =>
            {
                if (!(dlg is SimpleMaterialsDialog)) return false;
                Get<ListBoxControl>(dlg, "materialList").SelectedIndex = 0;
                Call(dlg, "delMaterial_Click", null, EventArgs.Empty);
                if (ok) dlg.DialogResult = DialogResult.OK;
                return ok;
            };
            // Without OK the deletion is dropped: no message, and the floors keep their types.
            Assert.Empty(Answering(deleting(false), () => Call(f, "editMaterialsSlab_Click", null, EventArgs.Empty)));
            Assert.Equal(new[] { "Decke", "Decke", "Dach" }, floors.Select(x => x.slab.Material.Name));
            List<string> shown = Answering(deleting(true), () => Call(f, "editMaterialsSlab_Click", null, EventArgs.Empty));
            // With OK one message lists the floors that used the deleted type; they fall back to
            // type -1, while the roof stays.
            Assert.Contains("Stockwerk 1\nStockwerk 2", Assert.Single(shown));
            Assert.Equal(new[] { -1, -1, 1 }, floors.Select(x => x.slab.MaterialType));
            Assert.Same(roof, floors[2].slab.Material);
            f.Close();
            // Removes the file of standard types the OK path wrote.
            File.Delete(string.Format(std, Get<Norm>(f, "norm").NormClassName));
        }

        [Fact]
        public void BuildingTreeRowsGetTheButtonsOfTheirDialogs()
        {
            MainForm f = Started();
            TreeList tree = Get<TreeList>(f, "buildingTree");
            TreeListColumn values = Get<TreeListColumn>(f, "buildingValues");
            // Calls the form's CustomNodeCellEdit handler for a node of the values column and
            // returns the editor it chose, or null.
            Func<DevExpress.XtraTreeList.Nodes.TreeListNode, object> editor = node =>
            {
                GetCustomNodeCellEditEventArgs e = new GetCustomNodeCellEditEventArgs(values, node, null);
                Call(f, "buildingTree_CustomNodeCellEdit", null, e);
                return e.RepositoryItem;
            };
            // Rows that open a dialog get the matching button editor; the child row of the
            // earthquake data and the group row get none.
            Assert.Same(Get<object>(f, "reposBuilding"), editor(tree.Nodes[0].Nodes[0]));
            Assert.Same(Get<object>(f, "reposNrOfFloors"), editor(tree.Nodes[0].Nodes[1]));
            Assert.Same(Get<object>(f, "reposEQZone"), editor(tree.Nodes[1]));
            Assert.Null(editor(tree.Nodes[1].Nodes[0]));
            Assert.Null(editor(tree.Nodes[0]));
            f.Close();
        }

        [Fact]
        public void ProjectDataAreTheBuildingsCustomer()
        {
            MainForm f = Started();
            Answering(dlg =>
            {
                // The project dialog's boxes are taken in their order in the layout panel: 0 the
                // name, 3 the job number and 4 the notes.
                TextBox[] boxes = dlg.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "Familie Muster";
                boxes[3].Text = "2024-17";
                boxes[4].Text = "Altbau" + Environment.NewLine + "Keller";
                dlg.DialogResult = DialogResult.OK;
                return true;
            }, () => Call(f, "reposBuilding_ButtonPressed", null, null));
            Customer c = Building(f).customer;
            Assert.Equal("Familie Muster", c.name);
            Assert.Equal(string.Empty, c.street);
            Assert.Equal("2024-17", c.jobnr);
            // The notes are split at line breaks, and the street box left empty comes back as an
            // empty string.
            Assert.Equal(new[] { "Altbau", "Keller" }, c.notes);
            f.Close();
        }

        [Fact]
        public void EarthquakeValuesComeFromTheNormsDialogIntoTheTree()
        {
            MainForm f = Started();
            Answering(dlg =>
            {
                // Only the earthquake dialog is answered; ok_Click applies its values as the OK
                // button would.
                if (!(dlg is EQZoneDialog)) return false;
                Get<LookUpEdit>(dlg, "eqZone").EditValue = 2;
                Get<ComboBoxEdit>(dlg, "subSoil").EditValue = 'C';
                Get<LookUpEdit>(dlg, "bedrock").EditValue = "S";
                Call(dlg, "ok_Click", null, EventArgs.Empty);
                return true;
            }, () => Call(f, "reposEQZone_ButtonPressed", null, null));
            BuildingDIN_base b = (BuildingDIN_base)Building(f);
            Assert.Equal(2, b.EQZone);
            // Underground is made from the chosen soil and bedrock classes.
            Assert.Equal("C-S", b.Underground);
            Assert.Equal(2, Get<TreeList>(f, "buildingTree").Nodes[1].Nodes[0].GetValue(2));
            f.Close();
        }

        [Fact]
        public void CoordinateWindowsFollowTheViewMenu()
        {
            MainForm f = Started();
            // The wall coordinates window is visible from the start.
            Assert.True(Get<WallDialog>(f, "wallDlg").Visible);
            Get<BarCheckItem>(f, "menuViewItemSupportListVisible").PerformClick();
            SupportDialog supports = Get<SupportDialog>(f, "supDlg");
            Assert.True(supports.Visible);
            // Closing the support window also clears the form's SupportListVisible.
            supports.Close();
            Assert.False(supports.Visible);
            Assert.False(f.SupportListVisible);
            f.Close();
        }
    }
}
