/*
 * Tests drive the started main window as a user would, reading its private fields and invoking its
 * private handlers by name through the helpers imported from App. Each test starts its own window
 * and closes it at the end. The tests share the static material lists in Basics, so a test that
 * adds a type relies on "Neu" or its own checks to see what the window did with them. The covered
 * paths are startup state, saving and reopening a building file, undoing a new wall, keeping
 * unsaved changes when a save fails or is cancelled, and reading the settings file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Xunit;
using static ZALRINIX.Tests.App;

namespace ZALRINIX.Tests
{
    // The main window (ZALRINIX) as Program.Main starts it with the demo key; its jobs are reached
    // through its own (private) handlers.
    public class MainFormTests
    {
        /// <summary>
        /// A simple masonry type with id 1 and name "MW 24", for tests that need one entry in the
        /// wall material list.
        /// </summary>
        internal static Material Masonry()
        {
            return new MaterialSimpleMasonry().CreateNewInstance(1, "MW 24");
        }

        [Fact]
        public void StartsWithTheNormsBesideTheExeAndTheDemoRights()
        {
            MainForm f = Started();
            ComboBoxEdit norms = Get<ComboBoxEdit>(f, "comboBoxNorm");
            Assert.Contains("DIN 4149 - Vereinfachter Nachweis", norms.Properties.Items.Cast<object>());
            // The selector shows the description of the norm the window actually holds.
            Assert.Equal(norms.EditValue, Get<Norm>(f, "norm").Description);
            // A new building starts with exactly one floor.
            Assert.Single(Get<Building>(f, "building").floors);
            // Saving and the settings stay disabled under the demo rights, and the debug menu is
            // hidden.
            Assert.False(Get<BarButtonItem>(f, "menuDateiItemSave").Enabled);
            Assert.False(Get<BarButtonItem>(f, "menuDateiItemSaveAs").Enabled);
            Assert.False(Get<BarButtonItem>(f, "menuDateiItemEinstellungen").Enabled);
            Assert.Equal(BarItemVisibility.Never, Get<BarSubItem>(f, "menuDebug").Visibility);
            f.Close();
        }

        [Fact]
        public void OpensABuildingFileWithItsFloorsWallsAndTypes()
        {
            MainForm f = Started();
            Building b = Get<Building>(f, "building");
            // Basics.matLists is static and shared, so the type written to the file below is the
            // one in this list.
            Basics.matLists.materials.Add(Masonry());
            b.floors[0].walls.Add(new Wall(0, 0, 600, 0, 240, 1, 0, 1));
            // The new floor is built from the first one; the assertion on floors[1] expects it to
            // hold the same wall, with X2 of 600.
            b.floors.Add(new Floor(b.floors[0]));
            string file = Path.GetTempFileName();
            // The building and then the material lists go into one stream in this order, the
            // layout loadBuilding reads back from a single file.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                b.Save(fs);
                Call(f, "WriteBuildingMatLists", fs);
            }

            // "Neu" empties the material list, so the single type found after loading can only
            // have come from the file.
            Call(f, "menuDateiItemNew_ItemClick", null, null);
            Assert.Empty(Basics.matLists.materials);
            Call(f, "loadBuilding", file);

            Building back = Get<Building>(f, "building");
            // Loading replaces the building object instead of filling the old one.
            Assert.NotSame(b, back);
            Assert.Equal(2, back.floors.Count);
            Assert.Equal(600, back.floors[1].walls[0].X2);
            Assert.Equal("MW 24", Assert.Single(Basics.matLists.materials).Name);
            // After loading, the wall points to the very instance in the loaded list, not to a
            // copy.
            Assert.Same(Basics.matLists.materials[0], back.floors[0].walls[0].Material);
            // The loaded path becomes the window's current file, the one a later save writes to.
            Assert.Equal(file, Get<string>(f, "dataFile"));
            f.Close();
            File.Delete(file);
        }

        [Fact]
        public void UndoTakesBackAnAddedWall()
        {
            MainForm f = Started();
            Basics.matLists.materials.Add(Masonry());
            ListBoxControl types = Get<ListBoxControl>(f, "listBoxMaterial");
            // The list box is refreshed so the type added above is there to be selected at index
            // 0.
            types.Refresh();
            types.SelectedIndex = 0;
            Get<TextEdit>(f, "newWallX1").EditValue = 0.0;
            Get<TextEdit>(f, "newWallY1").EditValue = 0.0;
            Get<TextEdit>(f, "newWallX2").EditValue = 500.0;
            Get<TextEdit>(f, "newWallY2").EditValue = 0.0;
            // The new wall takes the coordinates from the four editors and the type selected in
            // the list.
            Call(f, "newWall_Click", null, EventArgs.Empty);
            Assert.Single(Get<Building>(f, "building").floors[0].walls);
            BarButtonItem undo = Get<BarButtonItem>(f, "barButtonItemUndo");
            Assert.True(undo.Enabled);

            Call(f, "barButtonItemUndo_ItemClick", null, null);
            Assert.Empty(Get<Building>(f, "building").floors[0].walls);
            // Undo removes only the wall; the material type stays in the list.
            Assert.Single(Basics.matLists.materials);
            // With the only step undone, nothing is left to undo, so the button is disabled again.
            Assert.False(undo.Enabled);
            f.Close();
        }

        [Fact]
        public void UnsavedChangesStayWhenTheirSaveFailsOrIsCancelled()
        {
            MainForm f = Started();
            typeof(MainForm).GetField("allowSave", Any).SetValue(f, true);   // Save lies behind the demo key
            // the building's file lies in a folder that does not exist, so saving it fails
            typeof(MainForm).GetField("dataFile", Any).SetValue(f, Path.Combine(Path.GetTempPath(), "fehlt", "haus.bd"));
            Building b = Get<Building>(f, "building");
            // Adding the wall directly and setting needSave stands for an unsaved edit, so every
            // action below first asks about saving.
            b.floors[0].walls.Add(new Wall(0, 0, 500, 0, 240, -1, 0, 1));
            FieldInfo needSave = typeof(MainForm).GetField("needSave", Any);
            needSave.SetValue(f, true);

            // "Neu": saving the changes answered "Ja", and the save fails
            List<string> shown = Answering(dlg =>
            {
                bool prompt = Get<string>(dlg, "msgbox_text") == "Änderungen speichern?";
                if (prompt) dlg.DialogResult = DialogResult.Yes;
                return prompt;
            }, () => Call(f, "menuDateiItemNew_ItemClick", null, null));
            // Two messages appear: the save prompt and one more after the failed save; the
            // building stays the same object, so "Neu" kept the changes.
            Assert.Equal(2, shown.Count);
            Assert.Same(b, Get<Building>(f, "building"));

            // another norm, saving the changes answered "Abbrechen": nothing more is asked
            ComboBoxEdit norms = Get<ComboBoxEdit>(f, "comboBoxNorm");
            object norm = norms.EditValue;
            // Cancelling the prompt stops the norm change; only the prompt is shown and the
            // selector returns to the old norm.
            shown = Answering(Closing, () => norms.EditValue = norms.Properties.Items.Cast<object>().First(n => !n.Equals(norm)));
            Assert.EndsWith(": Änderungen speichern?", Assert.Single(shown));
            Assert.Equal(norm, norms.EditValue);

            // a coordinate that is no number, and a wall of no length, left with the mouse outside
            // the window
            f.WindowState = FormWindowState.Normal;
            f.Bounds = new Rectangle(200, 200, 800, 600);
            Cursor.Position = new Point(50, 50);
            TextEdit x = Get<TextEdit>(f, "newPointSlabX");
            x.EditValue = "zehn";
            // A coordinate that is no number must not clear the unsaved state.
            Call(f, "validateEditors_Validating", x, new CancelEventArgs());
            Assert.True((bool)needSave.GetValue(f));
            // Update_data fills the wall tree, so node [0].[0] is the first wall of the first
            // floor.
            Call(f, "Update_data");
            TreeList walls = Get<TreeList>(f, "wallTree");
            walls.FocusedNode = walls.Nodes[0].Nodes[0];
            // With X1 moved to 500 the wall runs from (500, 0) to (500, 0) and has no length.
            b.floors[0].walls[0].X1 = 500;
            Call(f, "wallTree_Validating", walls, new CancelEventArgs());
            Assert.True((bool)needSave.GetValue(f));
            // needSave is cleared so closing the window does not ask about saving.
            needSave.SetValue(f, false);
            f.Close();
        }

        [Fact]
        public void SettingsFallBackToTheDefaultsWithoutAReadableIniFile()
        {
            MainForm f = Started();
            string file = Path.GetTempFileName();
            // The window reads its settings from this temporary file instead of its own.
            typeof(MainForm).GetField("IniFile", Any).SetValue(f, file);

            File.WriteAllText(file, "<Options><skinName>Stardust</skinName></Options>");
            Call(f, "ReadIniFile");
            Assert.Equal("Stardust", f.options.skinName);

            // A file that is not XML yields the default skin, "Money Twins", instead of an error.
            File.WriteAllText(file, "kein XML");
            Call(f, "ReadIniFile");
            Assert.Equal("Money Twins", f.options.skinName);
            File.Delete(file);
            f.Close();
        }
    }
}
