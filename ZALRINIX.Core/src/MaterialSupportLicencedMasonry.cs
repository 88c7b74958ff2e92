/*
 * Specialises the masonry support material for products defined by an approval: the brick type
 * becomes the licence name, the mortar becomes a MortarGroup enum value, and two further fields
 * hold an offset-reduction flag and a licence group. Each constructor runs the base constructor
 * first and then sets these fields and the pattern name; the copy constructor copies them from the
 * source or falls back to defaults. InitProperties calls the base version and then marks the
 * material and strength entries read-only. Report columns and values come unchanged from the base
 * class, while the overridden BrickType and Mortar change what InternalMaterialName returns.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;

namespace ZALRINIX
{
    /// <summary>
    /// Material Objekt Klasse für Auflagerflächen nach Zulassungsbestimmungen
    /// </summary>
    public class MaterialSupportLicencedMasonry : MaterialSupportCommonMasonry
    {
        /// <summary>
        /// This class has no licence number index, unlike the wall variant.
        /// </summary>
        protected string _licenseName;
        /// <summary>
        /// This enum field is separate from the base class's private string _mortar; the overridden
        /// Mortar property reads and writes this one.
        /// </summary>
        protected Masonry_Definitions.MortarGroup _mortar;
        protected bool _amountOfOffsetReduced;
        protected string _licenceGroup;

        /// <summary>
        /// The base constructor sets its own fields first, and these assignments then replace its
        /// pattern name with Zulassungsprodukt.
        /// </summary>
        public MaterialSupportLicencedMasonry()
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = "Zulassungsprodukt";
        }

        public MaterialSupportLicencedMasonry(int id)
            : base(id)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = "Zulassungsprodukt";
        }

        public MaterialSupportLicencedMasonry(int id, string name)
            : base(id, name)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = "Zulassungsprodukt";
        }

        /// <summary>
        /// The stone strength is written straight into the protected base field.
        /// </summary>
        public MaterialSupportLicencedMasonry(int id, string name, string licenceGroup, string licenseName, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool amountOfOffsetReduced, bool buttJointMortared)
            : base(id, name)
        {
           // licenceGroup comes first in the parameter list but is stored last; the mortar arrives
           // as an enum value, so no string parsing takes place here.
           _licenseName = licenseName;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _amountOfOffsetReduced = amountOfOffsetReduced;
            _buttJointMortared = buttJointMortared;
            _licenceGroup = licenceGroup;
            _matPatternName = "Zulassungsprodukt";
        }

        /// <summary>
        /// Only the base constructor reads orig here; the licence fields start at their defaults.
        /// </summary>
        public MaterialSupportLicencedMasonry(MaterialSupport orig)
            : base(orig)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = "Zulassungsprodukt";
        }

        /// <summary>
        /// When orig is null, every field falls back to its empty or default value.
        /// </summary>
        public MaterialSupportLicencedMasonry(MaterialSupportLicencedMasonry orig)
            : base(orig)
        {
            if (orig != null)
            {
                // The call to base(orig) resolves to the MaterialSupportCommonMasonry copy
                // constructor, which has already copied the stone strength and butt-joint flag, so
                // only this class's own fields are copied here.
                _licenseName = orig._licenseName;
                _mortar = orig._mortar;
                _amountOfOffsetReduced = orig._amountOfOffsetReduced;
                _licenceGroup = orig._licenceGroup;
            }
            else
            {
                _licenseName = String.Empty;
                _mortar = Masonry_Definitions.MortarGroup.none;
                _amountOfOffsetReduced = false;
                _licenceGroup = string.Empty;
            }
            _matPatternName = "Zulassungsprodukt";
        }

        /// <summary>
        /// Locks the same set of properties as the DIN support class.
        /// </summary>
        protected override void InitProperties()
        {
            // The base list, including its added strength entries, must exist before the loop so
            // these names can be found; Sicherheitsbeiwert is not among the cases and keeps
            // whatever read-only setting the base gave it.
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
                        // The stacked case labels share this one assignment, so each listed
                        // property ends up read-only.
                        property.ReadOnly = true;
                        break;
                }
            }
        }

        #region BaseClass Method Implementation

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportLicencedMasonry_EditControl(this, usedNorm);
        }



        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportLicencedMasonry(id, name);
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // The base list is returned unchanged, so its six columns stay aligned with the six
            // values from the base GetReportValues.
            List<ReportColumnParams> reportColumns = base.GetReportColumnParams();
            return reportColumns;
        }

        public override List<object> GetReportValues()
        {
            List<object> reportValues = base.GetReportValues();
            return reportValues;
        }

        #endregion BaseClass Method Implementation


        /// <summary>
        /// The brick type delegates to LicenseName, so setting either one changes both.
        /// </summary>
        public override string BrickType
        {
            get { return LicenseName; }
            set { LicenseName = value; }
        }


        public string LicenseName
        {
            get { return _licenseName; }
            set { _licenseName = value; }
        }

        public override string Mortar
        {
            get
            {
                // none maps to an empty string rather than to its enum name, so with licence name
                // X and no mortar, InternalMaterialName returns "X " with a trailing space.
                if (_mortar != Masonry_Definitions.MortarGroup.none)
                {
                    // ToString gives the enum member name, the same text Enum.Parse accepts in the
                    // setter, so a value read here can be written back unchanged.
                    return _mortar.ToString();
                }
                return String.Empty;
            }

            set
            {
                if (value != String.Empty)
                {
                    // An unknown mortar name or a null value throws; an empty string resets the
                    // selection to none.
                    _mortar = (Masonry_Definitions.MortarGroup) Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
                }
                else
                {
                    _mortar = Masonry_Definitions.MortarGroup.none;
                }
            }
        }

        /// <summary>
        /// This gives typed access to the same field as Mortar, without the string conversion and
        /// parsing.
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

        public string LicenceGroup
        {
            get { return _licenceGroup; }
            set { _licenceGroup = value; }
        }

    }
}
