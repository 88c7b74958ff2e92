/*
 * Holds a masonry material for approved products, adding a licence name, licence number index,
 * mortar group, reduced-offset flag and licence group to MaterialCommonMasonry. Each constructor
 * sets these fields from defaults, arguments or a copy, and then sets the pattern name
 * "Zulassungsprodukt". InitProperties locks the derived strength and physical values.
 * GetEditControl hands this object to MaterialLicencedMasonry_EditControl, and CreateNewInstance
 * builds a blank material from an id and name. The mortar group is kept as an enum and is exposed
 * both as text through Mortar and as the raw value through MortarVal.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;

namespace ZALRINIX
{
    /// <summary>
    /// Material Objekt Klasse für Mauerwerk nach Zulassungsbestimmungen
    /// </summary>
    public class MaterialLicencedMasonry : MaterialCommonMasonry
    {
        /// <summary>
        /// Also backs BrickType, so a brick type written there ends up here.
        /// </summary>
        protected string _licenseName;
        protected int _licenseNumberIndex;
        /// <summary>
        /// The value none means no mortar is selected, and Mortar then reads as an empty string.
        /// </summary>
        protected Masonry_Definitions.MortarGroup _mortar;
        protected bool _amountOfOffsetReduced;
        protected string _licenceGroup;

        public MaterialLicencedMasonry()
        {
            _licenseName = String.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            // The default constructors differ only in which base constructor runs; the licence
            // fields start out the same in each.
            _matPatternName = "Zulassungsprodukt";
        }

        public MaterialLicencedMasonry(int id)
            : base(id)
        {
            _licenseName = String.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = "Zulassungsprodukt";
        }

        public MaterialLicencedMasonry(int id, string name)
            : base(id, name)
        {
            _licenseName = String.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = "Zulassungsprodukt";
        }

        /// <summary>
        /// The licence number index always starts at 0, because this constructor has no parameter
        /// for it.
        /// </summary>
        public MaterialLicencedMasonry(int id, string name, string licenceGroup, string licenseName, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool amountOfOffsetReduced, bool buttJointMortared)
            : base(id, name)
        {
            // Stone strength and butt-joint mortaring are base fields. They are written here
            // directly after base(id, name) has run.
            _licenseName = licenseName;
            _licenseNumberIndex = 0;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _amountOfOffsetReduced = amountOfOffsetReduced;
            _buttJointMortared = buttJointMortared;
            _licenceGroup = licenceGroup;
            _matPatternName = "Zulassungsprodukt";
        }

        /// <summary>
        /// Copying from a plain MaterialWall keeps only what the base copy takes. The licence data
        /// starts at its defaults.
        /// </summary>
        public MaterialLicencedMasonry(MaterialWall orig) : base(orig)
        {
            _licenseName = String.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = "Zulassungsprodukt";
        }

        public MaterialLicencedMasonry(MaterialLicencedMasonry orig)
            : base(orig)
        {
            // A null source falls back to the defaults here, while base(orig) is still called with
            // null.
            if ( orig != null )
            {
                _licenseName = orig._licenseName;
                _licenseNumberIndex = orig._licenseNumberIndex;
                _mortar = orig._mortar;
                _amountOfOffsetReduced = orig._amountOfOffsetReduced;
                _licenceGroup = orig._licenceGroup;
            }
            else
            {
                _licenseName = String.Empty;
                _licenseNumberIndex = 0;
                _mortar = Masonry_Definitions.MortarGroup.none;
                _amountOfOffsetReduced = false;
                _licenceGroup = string.Empty;
            }
            _matPatternName = "Zulassungsprodukt";
        }

        /// <summary>
        /// As with the DIN material, the strength and physical values are set read-only.
        /// </summary>
        protected override void InitProperties()
        {
            // The base call comes first, so the properties it sets up are already in _properties
            // when the loop marks them.
            base.InitProperties();

            foreach (MTypeProperty property in _properties)
            {
                // Names are matched as exact strings, so a property whose name differs in any
                // character stays editable.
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
            return new MaterialLicencedMasonry_EditControl(this, usedNorm);
        }



        /// <summary>
        /// Returns a fresh material with default licence data, not a copy of this one.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialLicencedMasonry(id, name);
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // The base columns are passed on unchanged, so the report shows no separate licence
            // columns.
            List<ReportColumnParams> reportColumns = base.GetReportColumnParams();
            return reportColumns;
        }

        public override List<object> GetReportValues()
        {
            // Returns the base values as they are, matching the unchanged column list above.
            List<object> reportValues = base.GetReportValues();
            return reportValues;
        }

        #endregion BaseClass Method Implementation


        /// <summary>
        /// For approved products the brick type is the approval name, so both properties share one
        /// field.
        /// </summary>
        public override string BrickType
        {
            // Reading or writing BrickType goes through LicenseName to _licenseName.
            get { return LicenseName; }
            set { LicenseName = value; }
        }


        public string LicenseName
        {
            get { return _licenseName; }
            set { _licenseName = value; }
        }

        public int LicenseNumberIndex
        {
            get { return _licenseNumberIndex; }
            set { _licenseNumberIndex = value; }
        }

        public override string Mortar
        {
            get
            {
                // The enum name becomes the text. For none, an empty string is returned, which the
                // setter turns back into none, so the value round-trips.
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
                    // An unknown mortar name or a null value throws; an empty string clears the
                    // selection to none.
                    _mortar = (Masonry_Definitions.MortarGroup) Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
                }
                else
                {
                    // Resets the selection so the getter returns an empty string again.
                    _mortar = Masonry_Definitions.MortarGroup.none;
                }
            }
        }

        /// <summary>
        /// Sets the enum directly without parsing, so any MortarGroup value, none included, is
        /// accepted.
        /// </summary>
        public Masonry_Definitions.MortarGroup MortarVal
        {
            get { return _mortar; }
            set { _mortar = value; }
        }

        public bool AmountOfOffsetReduced
        {
            get { return _amountOfOffsetReduced; }
            set { _amountOfOffsetReduced = value; }
        }

        /// <summary>
        /// Set only by the full constructor and copies, otherwise empty; nothing in this class
        /// reads it.
        /// </summary>
        public string LicenceGroup
        {
            get { return _licenceGroup; }
            set { _licenceGroup = value; }
        }

    }
}
