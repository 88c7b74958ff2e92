/*
 * Defines the DIN 1053-100 material for bearing surfaces, derived from
 * MaterialSupportCommonMasonry. It reuses the Masonry_Definitions enums and follows the same
 * pattern as MaterialDIN1053_100. Brick type and mortar are stored as enums and exposed both as
 * strings and as raw values, with none standing for the empty string. Constructors set or reset
 * these fields and always set the same pattern name. InitProperties makes the same eight inherited
 * entries read-only, while the edit control and factory return the support-specific types.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using ZALRINIX;

namespace ZALRINIX
{
    /// <summary>
    /// Material Objekt Klasse für Auflagerflächen nach DIN 1053-100
    /// </summary>
    public class MaterialSupportDIN1053_100 : MaterialSupportCommonMasonry
    {
        /// <summary>
        /// Enum fields behind the string properties BrickType and Mortar; none means not set.
        /// </summary>
        protected Masonry_Definitions.BuildingBrickType _brickType;
        protected Masonry_Definitions.MortarGroup _mortar;
        /// <summary>
        /// Free text exposed through BulkDensityClass with no validation; null can be stored.
        /// </summary>
        protected string _bulkDensityClass;


        public MaterialSupportDIN1053_100()
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        public MaterialSupportDIN1053_100(int id)
            : base(id)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        public MaterialSupportDIN1053_100(int id, string name)
            : base(id, name)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        /// <summary>
        /// The arguments are stored directly; stone strength and butt-joint flag go into inherited
        /// fields.
        /// </summary>
        public MaterialSupportDIN1053_100(int id, string name, Masonry_Definitions.BuildingBrickType brickType, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool buttJointMortared, string bulkDensityClass)
            : base(id, name)
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _bulkDensityClass = bulkDensityClass;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        /// <summary>
        /// Copies only the base part of a general support material and leaves the DIN-specific
        /// fields unset.
        /// </summary>
        public MaterialSupportDIN1053_100(MaterialSupport orig)
            : base(orig)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        /// <summary>
        /// Copies the enum fields and the density class from another instance of this class, or
        /// resets them when the argument is null.
        /// </summary>
        public MaterialSupportDIN1053_100(MaterialSupportDIN1053_100 orig)
            : base(orig)
        {
            // The base constructor has already received the same, possibly null, reference.
            if (orig != null)
            {
                _brickType = orig._brickType;
                _mortar = orig._mortar;
                _bulkDensityClass = orig._bulkDensityClass;
            }
            else
            {
                _brickType = Masonry_Definitions.BuildingBrickType.none;
                _mortar = Masonry_Definitions.MortarGroup.none;
                _bulkDensityClass = string.Empty;
            }
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        /// <summary>
        /// After the base builds the list, the eight entries matched by the fall-through cases
        /// become read-only; any name not listed keeps its base setting.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();

            foreach (MTypeProperty property in _properties)
            {
                switch (property.Name)
                {
                    case "Elastizitätsmodul":
                    case "Querkontraktionszahl":
                    case "Rohdichte":
                    case "Temperaturausdehnungskoeff.":
                    case "Druckfestigkeit":
                    case "Abgem. Haftscherfestigkeit":
                    case "Zugf. p. z. Lagerfuge":
                    case "Steinzugfestigkeit":
                        property.ReadOnly = true;
                        break;
                }
            }

        }

        #region BaseClass Method Implementation

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportDIN1053_100_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Creates an instance with only id and name; brick type, mortar and density class start as
        /// unset.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportDIN1053_100(id, name);
        }

        /// <summary>
        /// The report layout is exactly the base class's, with no DIN-specific columns added.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            List<ReportColumnParams> reportColumns = base.GetReportColumnParams();
            return reportColumns;
        }

        public override List<object> GetReportValues()
        {
            List<object> reportValues = base.GetReportValues();
            return reportValues;
        }

        #endregion BaseClass Method Implementation


        public override string BrickType
        {
            get
            {
                // none returns the empty string, which the setter turns back into none.
                if (_brickType != Masonry_Definitions.BuildingBrickType.none)
                {
                    return _brickType.ToString();
                }
                return String.Empty;
            }

            set
            {
                if (value != String.Empty)
                {
                    // An exact, case-sensitive name is required, e.g. "Porenbetonsteine" gives 5;
                    // unknown text throws ArgumentException and null throws ArgumentNullException.
                    _brickType = (Masonry_Definitions.BuildingBrickType)Enum.Parse(typeof(Masonry_Definitions.BuildingBrickType), value);
                }
                else
                {
                    _brickType = Masonry_Definitions.BuildingBrickType.none;
                }
            }
        }

        /// <summary>
        /// Writes the enum directly without parsing.
        /// </summary>
        public Masonry_Definitions.BuildingBrickType BrickTypeVal
        {
            get { return _brickType; }
            set { _brickType = value; }
        }

        public override string Mortar
        {
            get
            {
                if (_mortar != Masonry_Definitions.MortarGroup.none)
                {
                    return _mortar.ToString();
                }
                return String.Empty;
            }

            set
            {
                if (value != String.Empty)
                {
                    // Parses the group name exactly, e.g. "LM_36" gives 8; an empty string is
                    // handled separately and resets to none.
                    _mortar = (Masonry_Definitions.MortarGroup)Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
                }
                else
                {
                    _mortar = Masonry_Definitions.MortarGroup.none;
                }
            }
        }

        public Masonry_Definitions.MortarGroup MortarVal
        {
            get { return _mortar; }
            set { _mortar = value; }
        }


        /// <summary>
        /// The value is stored and returned as given, with no parsing or checks.
        /// </summary>
        public string BulkDensityClass
        {
            get { return _bulkDensityClass; }
            set { _bulkDensityClass = value; }
        }


    }
}
