/*
 * Describes a general masonry material by adapting the inherited property list and by defining its
 * own six-column report. Every constructor sets the same pattern name, and only the five-argument
 * one also sets brick type, mortar and butt-joint flag. InitProperties first lets the base build
 * the list, then hides, renames or unlocks matching entries and afterwards appends three new
 * zero-valued entries. GetReportValues looks values up by property name, and two of those names
 * exist only because of the renames in InitProperties, so names, columns and values must be
 * changed together.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;

namespace ZALRINIX
{
    /// <summary>
    /// Material Objekt Klasse Mauerwerk
    /// </summary>
    public class MaterialCommonMasonryEC6 : MaterialCommonMasonry
    {
        public MaterialCommonMasonryEC6()
        {
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialCommonMasonryEC6(int id)
            : base(id)
        {
            _matPatternName = "Mauerwerk beliebig";
        }
        
        public MaterialCommonMasonryEC6(int id, string name)
            : base(id, name)
        {
            _matPatternName = "Mauerwerk beliebig";
        }
      
        /// <summary>
        /// BrickType and Mortar are set through their properties, so any override of those setters
        /// applies. The stone strength is fixed at 0 rather than taken from an argument.
        /// </summary>
        public MaterialCommonMasonryEC6(int id, string name, string brickType, string mortar, bool buttJointMortared)
            : base(id, name)
        {
            BrickType = brickType;
            _stonestrength = 0;
            Mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialCommonMasonryEC6(MaterialWall orig)
            : base(orig)
        {
            _matPatternName = "Mauerwerk beliebig";
        }


        public MaterialCommonMasonryEC6(MaterialCommonMasonryEC6 orig)
            : base(orig)
        {
            _matPatternName = "Mauerwerk beliebig";
        }
      

        protected override void InitProperties()
        {
            base.InitProperties();

            // Only the existing entries are changed in place; the new entries are appended after
            // the loop, so the switch never sees them.
            foreach (MTypeProperty property in _properties)
            {
                switch (property.Name)
                {
                    // The switch compares exact, case-sensitive names; an entry with any other
                    // name is left as the base created it.
                    case "Zugf. p. z. Lagerfuge":
                        property.Visible = false;
                        break;
                    case "Abgem. Haftscherfestigkeit":
                        // The report reads this value back under the new name, not under "Abgem.
                        // Haftscherfestigkeit".
                        property.Name = "Charakt. Schubfestigkeit";
                        break;
                    case "Sicherheitsbeiwert":
                        property.ReadOnly = false;
                        break;
                    case "Steinzugfestigkeit" :
                        // The same entry is reused with a new name and short name "fb", and it
                        // fills the "f{_b_}" report column.
                        property.Name = "Norm. Steindruckfestigkeit";
                        property.ShortName = "fb";
                        break;
                }
            }

            //Neue Eigenschaften anlegen
            _properties.Add(new MTypeProperty("Grenzwert für fvk:", 0.0, "N/mm²", "fvlt", "double", HorzAlignment.Far, false));
            // The two bending strengths start at 0.0 and, unlike the limit value added just
            // before, are not part of the report values.
            _properties.Add(new MTypeProperty("Biegef. par. z. d. Lagerf.", 0.0, "N/mm²", "fxk1", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Biegef. senkr. z. d. Lagerf.", 0.0, "N/mm²", "fxk2", "double", HorzAlignment.Far, false));
            
        }

        #region BaseClass Method Implementation

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialCommonMasonryEC6_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialCommonMasonryEC6(id, name);
        }

        public override string InternalMaterialName
        {
            // Brick type and mortar are joined by one space, e.g. "A" and "B" give "A B"; if both
            // are empty the result is a single space.
            get { return String.Format("{0} {1}", BrickType, Mortar); }
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Column i describes element i of the array built in GetReportValues, so order and
            // count (six) must match there.
            List<ReportColumnParams> reportColumns = new List<ReportColumnParams>(6);

            ReportColumnParams column = new ReportColumnParams("Stoßfugen vermörtelt", string.Empty, "c", string.Empty, 408);
            reportColumns.Add(column);

            column = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", string.Empty, 200);
            reportColumns.Add(column);

            column = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", string.Empty, 200);
            reportColumns.Add(column);

            column = new ReportColumnParams("f{_b_}", "[N/mm²]", "r", string.Empty, 200);
            reportColumns.Add(column);

            column = new ReportColumnParams("γ{_M_}", "[-]", "r", string.Empty, 200);
            reportColumns.Add(column);

            column = new ReportColumnParams("f{_vlt_}", "[N/mm²]", "r", string.Empty, 211);
            reportColumns.Add(column);



            return reportColumns;
        }

        public override List<object> GetReportValues()
        {
            object[] arr = new object[6];

            // Flag text for the first column: true gives "Ja", false gives "Nein".
            arr[0] = (ButtJointMortared == true) ? "Ja" : "Nein";
            // "Druckfestigkeit" is not renamed in InitProperties, so it is looked up under its
            // inherited name.
            arr[1] = this["Druckfestigkeit"];
            arr[2] = this["Charakt. Schubfestigkeit"];
            arr[3] = this["Norm. Steindruckfestigkeit"];
            arr[4] = this["Sicherheitsbeiwert"];
            // The key includes the trailing colon, exactly as the entry is named in
            // InitProperties.
            arr[5] = this["Grenzwert für fvk:"];
            

            return new List<object>(arr);
        }

        #endregion BaseClass Method Implementation

    }
}
