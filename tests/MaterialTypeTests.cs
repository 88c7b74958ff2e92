using Xunit;
using Brick = ZALRINIX.Masonry_Definitions.BuildingBrickType;
using Mortar = ZALRINIX.Masonry_Definitions.MortarGroup;

namespace ZALRINIX.Tests
{
    // The DIN 1053-100 editor as the user works it: picking brick, stone strength and mortar.
    class Din1053Editor : MaterialDIN1053_100_EditControl
    {
        public Din1053Editor(MaterialDIN1053_100 type) : base(type, null) { }
        public void Pick(Brick brick, string stoneStrength, Mortar mortar)
        {
            comboBoxBrick.SelectedItem = brick;
            comboBoxStoneStrength.SelectedItem = stoneStrength;
            comboBoxMortar.SelectedItem = mortar;
        }
    }

    // One test per material family through its own class and editor (the values are set where
    // the program sets them); the XML round trip of all types is in MaterialTests.
    public class MaterialTypeTests
    {
        static double Value(Material m, string property) { return (double)m[property]; }

        // DIN 1053-100: fk (SFK 12, MG IIa) = 5.0 N/mm², E = 1100 * fk for bricks, fvk0 halved
        // without mortared butt joints, fx2 (SFK 12) = 0.2; a type selected again keeps them.
        [Fact]
        public void Din1053TypeTakesTheTableValuesOfItsStoneStrengthAndMortar()
        {
            MaterialDIN1053_100 type = new MaterialDIN1053_100(1, "HLz 12");
            Din1053Editor editor = new Din1053Editor(type);
            editor.Pick(Brick.Mauerziegel, "12", Mortar.IIa);

            Assert.Equal(5.0, Value(type, "Druckfestigkeit"));
            Assert.Equal(5500.0, Value(type, "Elastizitätsmodul"));
            Assert.Equal(0.09, Value(type, "Abgem. Haftscherfestigkeit"));
            Assert.Equal(0.2, Value(type, "Zugf. p. z. Lagerfuge"));
            Assert.Equal(0.1, Value(type, "Querkontraktionszahl"));

            editor.CurType = new MaterialDIN1053_100(2, "leer");
            editor.CurType = type;
            Assert.Equal(0.1, Value(type, "Querkontraktionszahl"));
            Assert.Equal(6e-6, Value(type, "Temperaturausdehnungskoeff."));
            Assert.Equal(5.0, Value(type, "Druckfestigkeit"));

            // The table holds no value for SFK 2 with MG IIa.
            editor.Pick(Brick.Mauerziegel, "2", Mortar.IIa);
            Assert.True(double.IsNaN(Value(type, "Druckfestigkeit")));
        }

        // Zulassungen\Planziegel\Produkte.xml: Z-17.1-9002 with LM 21 and SFK 12.
        [Fact]
        public void LicencedProductTakesItsValuesFromTheApproval()
        {
            MaterialLicencedMasonry type = new MaterialLicencedMasonry(1, "Planziegel", "Planziegel", "Z-17.1-9002", 12, Mortar.LM_21, false, false);
            new MaterialLicencedMasonry_EditControl(type, null);

            Assert.Equal(2.6, Value(type, "Druckfestigkeit"));
            Assert.Equal(2600.0, Value(type, "Elastizitätsmodul"));
            Assert.Equal(0.18, Value(type, "Abgem. Haftscherfestigkeit"));
            Assert.Equal(0.2, Value(type, "Zugf. p. z. Lagerfuge"));
            Assert.Equal(0.3, Value(type, "Steinzugfestigkeit"), 10);
            Assert.Equal(new[] { "Planziegel" }, LicencedMasonry_Data.GetLicenceGroupNames());
        }

        // files\material.xml: the name the reports and the evidence use comes from the row of the
        // material's id; an id the data base lacks falls back to the generic name.
        [Fact]
        public void DataBaseMasonryReadsItsRowById()
        {
            Assert.Equal("Hochlochziegel HLz 12 / NM IIa", new MaterialCSM_SE(1, "a", 240, 2, 6, 12).InternalMaterialName);
            Assert.Equal("benutzerdefiniert", new MaterialCSM_SE(2, "b").InternalMaterialName);
            Assert.Equal("beliebig", new MaterialCSM_SE(3, "c", 240, 99, -1, 12).InternalMaterialName);
        }
    }
}
