/*
 * Declares brick-type and mortar-group enums and a DIN 1053-100 masonry material that stores its
 * brick type and mortar as those enums plus a free-text bulk density class. Each enum uses none =
 * 0 as the unset value, which is also what a field of that type holds before assignment. The
 * string properties BrickType and Mortar convert between enum and name, turning none into the
 * empty string and back, while BrickTypeVal and MortarVal read and write the enums directly.
 * InitProperties makes eight inherited entries read-only, and the report methods return the base
 * class's columns and values.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using ZALRINIX;

namespace ZALRINIX
{
    /// <summary>
    /// Only a container for the two enums, which the wall and support materials both use.
    /// </summary>
    public class Masonry_Definitions
    {
        public enum BuildingBrickType
        {
            /// <summary>
            /// none is returned by the string properties as an empty string and is what an empty
            /// string parses to.
            /// </summary>
            none = 0,
            Mauerziegel = 1,
            Kalksandsteine = 2,
            Leichtbetonsteine = 3,
            Betonsteine = 4,
            Porenbetonsteine = 5,
        }

        public enum MortarGroup
        {
            none = 0, 
            I = 1,
            II = 2,
            IIa = 3,
            III = 4,
            IIIa = 5,
            /// <summary>
            /// ToString yields the identifier text itself, so the Mortar string is "Dünnbettmörtel"
            /// with its umlauts.
            /// </summary>
            Dünnbettmörtel = 6,
            /// <summary>
            /// The string form keeps the underscore, e.g. "LM_21", and the Mortar setter expects
            /// that exact spelling.
            /// </summary>
            LM_21 = 7,
            LM_36 = 8
        }

    }

    /// <summary>
    /// Material Objekt Klasse 
    /// Mauerwerk nach DIN 1053-100, Teil 1
    /// </summary>
    public class MaterialDIN1053_100 : MaterialCommonMasonry
    {
        /// <summary>
        /// Enum fields behind the overridden string properties; they start at none unless a
        /// constructor sets them.
        /// </summary>
        protected Masonry_Definitions.BuildingBrickType _brickType;
        protected Masonry_Definitions.MortarGroup _mortar;
        /// <summary>
        /// Free text passed through BulkDensityClass without any checks.
        /// </summary>
        protected string _bulkDensityClass;


        public MaterialDIN1053_100()
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        public MaterialDIN1053_100(int id)
            : base(id)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        public MaterialDIN1053_100(int id, string name)
            : base(id, name)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        /// <summary>
        /// Values are stored directly into the fields, with no check that brick type, mortar and
        /// stone strength fit together.
        /// </summary>
        public MaterialDIN1053_100(int id, string name, Masonry_Definitions.BuildingBrickType brickType, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool buttJointMortared, string bulkDensityClass)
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
        /// Only the base state is copied from the wall material; brick type, mortar and bulk
        /// density class start out unset.
        /// </summary>
        public MaterialDIN1053_100(MaterialWall orig)
            : base(orig)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = "Mauerwerk DIN 1053-100";
        }

        /// <summary>
        /// The base constructor receives the argument before the null check here, so a null
        /// argument reaches it unchanged.
        /// </summary>
        public MaterialDIN1053_100(MaterialDIN1053_100 orig): base(orig)
        {
            // With a null source the three fields fall back to the same unset values the other
            // constructors use.
            if ( orig != null )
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
        /// The case labels fall through, so every one of the eight names gets ReadOnly = true; all
        /// other entries keep the base setting.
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
            return new MaterialDIN1053_100_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialDIN1053_100(id, name);
        }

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
                // Unset maps to the empty string instead of the text "none".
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
                    // Enum.Parse is case-sensitive and throws ArgumentException for an unknown
                    // name, e.g. "kalksandsteine"; "Kalksandsteine" gives value 2. A null value
                    // passes the empty-string test and makes Enum.Parse throw
                    // ArgumentNullException.
                    _brickType = (Masonry_Definitions.BuildingBrickType)Enum.Parse(typeof(Masonry_Definitions.BuildingBrickType), value);
                }
                else
                {
                    _brickType = Masonry_Definitions.BuildingBrickType.none;
                }
            }
        }

        /// <summary>
        /// Sets the enum without going through parsing.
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
                if ( value != String.Empty )
                {
                    // As with BrickType, the name must match exactly, e.g. "IIa" gives value 3;
                    // any other text throws, and an empty string resets to none.
                    _mortar = (Masonry_Definitions.MortarGroup) Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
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


        public string BulkDensityClass
        {
            get { return _bulkDensityClass; }
            set { _bulkDensityClass = value; }
        }


    }
}
