/*
 * Models a masonry support material that adds a brick type, a stone strength class, a mortar and a
 * butt-joint flag to the properties inherited from MaterialSupport. Every constructor sets these
 * four fields and the pattern name after the base constructor has run, and the copy constructor
 * takes them from the source or falls back to defaults when it is null. InitProperties appends
 * five strength and safety entries to the inherited property list, and GetReportValues later reads
 * them back by name through the indexer. GetReportColumnParams and GetReportValues produce six
 * matching cells, and InternalMaterialName joins the virtual BrickType and Mortar so that
 * subclasses can change what appears there.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for MaterialSupportCommonMasonry.
    /// </summary>
    public class MaterialSupportCommonMasonry : MaterialSupport
    {
        /// <summary>
        /// _brickType and _mortar are private, so subclasses reach them only through the virtual
        /// BrickType and Mortar properties, while _stonestrength and _buttJointMortared are
        /// protected and are written directly by subclass constructors.
        /// </summary>
        private string _brickType;
        protected int _stonestrength;
        private string _mortar;
        protected bool _buttJointMortared;

        /// <summary>
        /// The strings start empty rather than null, so for a new instance of this class
        /// InternalMaterialName formats to a single space.
        /// </summary>
        public MaterialSupportCommonMasonry()
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }


        public MaterialSupportCommonMasonry(int id)
            : base(id)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty; ;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialSupportCommonMasonry(int id, string name)
            : base(id, name)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }

        /// <summary>
        /// Arguments are stored as given; a null brickType or mortar stays null, and String.Format
        /// then renders it as empty text in InternalMaterialName.
        /// </summary>
        public MaterialSupportCommonMasonry(int id, string name, string brickType, int stonestrength, string mortar, bool buttJointMortared)
            : base(id, name)
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _matPatternName = "Mauerwerk beliebig";
        }

        /// <summary>
        /// Only the base constructor reads orig here; the masonry fields are reset to their
        /// defaults rather than taken from the source.
        /// </summary>
        public MaterialSupportCommonMasonry(MaterialSupport orig)
            : base(orig)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }

        /// <summary>
        /// With a null orig the base constructor receives null as well, and the masonry fields fall
        /// back to the same defaults as the parameterless constructor.
        /// </summary>
        public MaterialSupportCommonMasonry(MaterialSupportCommonMasonry orig)
            : base(orig)
        {
            if (orig != null)
            {
                _brickType = orig._brickType;
                _stonestrength = orig._stonestrength;
                _mortar = orig._mortar;
                _buttJointMortared = orig._buttJointMortared;
            }
            else
            {
                _brickType = string.Empty;
                _stonestrength = 0;
                _mortar = string.Empty;
                _buttJointMortared = false;
            }
            // This runs after the base call in every constructor, so instances of this class
            // report this pattern name whatever the base assigned.
            _matPatternName = "Mauerwerk beliebig";
        }

        protected override void InitProperties()
        {
            // The base entries, such as Elastizitätsmodul, must already be in the list before the
            // loop searches it by name.
            base.InitProperties();

            foreach (MTypeProperty property in _properties)
            {
                switch (property.Name)
                {
                    // Only the short name changes here, so lookups by the display name
                    // Elastizitätsmodul keep working.
                    case "Elastizitätsmodul":
                        property.ShortName = "EM";
                        break;
                }
            }

            // These names are the keys used by the indexer in GetReportValues and by the switch
            // statements in the subclasses; renaming one silently breaks those lookups.
            _properties.Add(new MTypeProperty("Druckfestigkeit", 0.0, "N/mm²", "fk", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Abgem. Haftscherfestigkeit", 0.0, "N/mm²", "fvk0", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Zugf. p. z. Lagerfuge", 0.0, "N/mm²", "max fx2", "double", HorzAlignment.Far, false));
            // The safety factor defaults to 1.2 and is the only property added with the last flag
            // set to true.
            _properties.Add(new MTypeProperty("Sicherheitsbeiwert", 1.2, "-", "γM", "double", HorzAlignment.Far, true));
            _properties.Add(new MTypeProperty("Steinzugfestigkeit", 0.0, "N/mm²", "fbz", "double", HorzAlignment.Far, false));
        }

        #region Abstract Method Implementation

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportCommonMasonry_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportCommonMasonry(id, name);
        }

        /// <summary>
        /// For the subclasses, this string combines their overridden BrickType and Mortar, for
        /// example the approval name followed by the mortar group.
        /// </summary>
        public override string InternalMaterialName
        {
            get { return String.Format("{0} {1}", BrickType, Mortar); }
        }

        /// <summary>
        /// The column order must match the array in GetReportValues: SFK, joint flag, fk, fvk0,
        /// fbz, γM.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // The capacity of six matches the six columns added below.
            List<ReportColumnParams> reportColumns = new List<ReportColumnParams>(6);

            // The SFK column is filled by the integer Stonestrength at index 0 of GetReportValues.
            ReportColumnParams column = new ReportColumnParams("SFK", string.Empty, "r", string.Empty, 170);
            reportColumns.Add(column);

            column = new ReportColumnParams("Stoßfugen vermörtelt", string.Empty, "c", string.Empty, 408);
            reportColumns.Add(column);

            column = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", string.Empty, 220);
            reportColumns.Add(column);

            column = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", string.Empty, 200);
            reportColumns.Add(column);

            column = new ReportColumnParams("f{_bz_}", "[N/mm²]", "r", string.Empty, 210);
            reportColumns.Add(column);

            column = new ReportColumnParams("γ{_M_}", "[-]", "r", string.Empty, 211);
            reportColumns.Add(column);



            return reportColumns;
        }

        public override List<object> GetReportValues()
        {
            // A fixed-size array keeps each value at the index of its column, and the List
            // constructor copies the six references into the list handed to the caller.
            object[] arr = new object[6];

            // The stone strength class is boxed as an int, while the other numeric cells come from
            // the property indexer.
            arr[0] = Stonestrength;
            // The flag is reported as the text Ja or Nein rather than as a bool value.
            arr[1] = (ButtJointMortared == true) ? "Ja" : "Nein";
            arr[2] = this["Druckfestigkeit"];
            arr[3] = this["Abgem. Haftscherfestigkeit"];
            // The f{_bz_} column is filled from Steinzugfestigkeit, whose short name fbz matches
            // the column caption.
            arr[4] = this["Steinzugfestigkeit"];
            arr[5] = this["Sicherheitsbeiwert"];

            return new List<object>(arr);
        }



        #endregion Abstract Method Implementation



        /// <summary>
        /// This property is virtual so that subclasses can store the brick type as an enum or as an
        /// approval name.
        /// </summary>
        public virtual string BrickType
        {
            get { return _brickType; }
            set { _brickType = value; }
        }

        /// <summary>
        /// This property is not virtual, so every subclass shares this integer storage; the
        /// licensed subclass fills it through the protected field in its constructor.
        /// </summary>
        public int Stonestrength
        {
            get { return _stonestrength; }
            set { _stonestrength = value; }
        }

        public bool ButtJointMortared
        {
            get { return _buttJointMortared; }
            set { _buttJointMortared = value; }
        }

        /// <summary>
        /// Because this property is virtual, InternalMaterialName sees an override's value; the
        /// licensed subclass keeps its mortar in its own enum field instead of _mortar.
        /// </summary>
        public virtual string Mortar
        {
            get { return _mortar; }
            set { _mortar = value; }
        }

    }
}
