using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static ZALRINIX.Tests.App;

namespace ZALRINIX.Tests
{
    // The main window (006) as Program.Main starts it with the demo key; its jobs are reached
    // through its own (private) handlers.
    public class MainFormTests
    {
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
            Assert.Equal(norms.EditValue, Get<Norm>(f, "norm").Description);
            Assert.Single(Get<Building>(f, "building").floors);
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
            Basics.matLists.materials.Add(Masonry());
            b.floors[0].walls.Add(new Wall(0, 0, 600, 0, 240, 1, 0, 1));
            b.floors.Add(new Floor(b.floors[0]));
            string file = Path.GetTempFileName();
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                b.Save(fs);
                Call(f, "WriteBuildingMatLists", fs);
            }

            Call(f, "menuDateiItemNew_ItemClick", null, null);
            Assert.Empty(Basics.matLists.materials);
            Call(f, "loadBuilding", file);

            Building back = Get<Building>(f, "building");
            Assert.NotSame(b, back);
            Assert.Equal(2, back.floors.Count);
            Assert.Equal(600, back.floors[1].walls[0].X2);
            Assert.Equal("MW 24", Assert.Single(Basics.matLists.materials).Name);
            Assert.Same(Basics.matLists.materials[0], back.floors[0].walls[0].Material);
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
            types.Refresh();
            types.SelectedIndex = 0;
            Get<TextEdit>(f, "newWallX1").EditValue = 0.0;
            Get<TextEdit>(f, "newWallY1").EditValue = 0.0;
            Get<TextEdit>(f, "newWallX2").EditValue = 500.0;
            Get<TextEdit>(f, "newWallY2").EditValue = 0.0;
            Call(f, "newWall_Click", null, EventArgs.Empty);
            Assert.Single(Get<Building>(f, "building").floors[0].walls);
            BarButtonItem undo = Get<BarButtonItem>(f, "barButtonItemUndo");
            Assert.True(undo.Enabled);

            Call(f, "barButtonItemUndo_ItemClick", null, null);
            Assert.Empty(Get<Building>(f, "building").floors[0].walls);
            Assert.Single(Basics.matLists.materials);
            Assert.False(undo.Enabled);
            f.Close();
        }

        [Fact]
        public void SettingsFallBackToTheDefaultsWithoutAReadableIniFile()
        {
            MainForm f = Started();
            string file = Path.GetTempFileName();
            typeof(MainForm).GetField("IniFile", Any).SetValue(f, file);

            File.WriteAllText(file, "<Options><skinName>Stardust</skinName></Options>");
            Call(f, "ReadIniFile");
            Assert.Equal("Stardust", f.options.skinName);

            File.WriteAllText(file, "kein XML");
            Call(f, "ReadIniFile");
            Assert.Equal("Money Twins", f.options.skinName);
            File.Delete(file);
            f.Close();
        }
    }
}
