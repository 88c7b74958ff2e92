/*
 * Holds plain data objects for settings: four material lists stamped with a version number,
 * company details and page numbering for printed reports, and general options that bundle a
 * ReportOptions with wall colors, a background color and a skin name. Every constructor fills all
 * fields with defaults, so no list, array or string here starts out null. The values taken from
 * Basics are read once, when an instance is built, and are not refreshed afterwards.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// The four lists are public fields, each created empty and separate; nothing here stops one
    /// material from appearing in more than one of them.
    /// </summary>
    public class MaterialCollections
    {
        public List<Material> materials;
        public List<Material> materialsSupport;
        public List<Material> materialsSlab;
        public List<Material> materialsRoof;

        private int _version;
        public MaterialCollections()
        {
            materials = new List<Material>();
            materialsSupport = new List<Material>();
            materialsSlab = new List<Material>();
            materialsRoof = new List<Material>();

            // Stamps a new collection with the version constant current at construction; the
            // public setter can replace it later, so an instance may carry a different number.
            _version = Basics.MaterialCollectionVersion;
        }

        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }
    }

    public class ReportOptions
    {
        private string _companyName;
        private string _companyStreet;
        private string _companyPLZ;
        private string _companyCity;
        private string _companyPhone;
        private string _companyFax;
        private string _companyInfoPicture;
        private string _pageNumberFormat;
        private int _firstPageNumber;

        public ReportOptions()
        {
            //  Firma
            this._companyName = string.Empty;
            this._companyStreet = string.Empty;
            this._companyPLZ = string.Empty; ;
            this._companyCity = string.Empty;
            this._companyPhone = string.Empty;
            this._companyFax = string.Empty;

            // Branchenlogos/Firmenlogos
            this._companyInfoPicture = string.Empty;

            // Seitenzahlformat beim Ausdruck
            this._pageNumberFormat = "Seite {0}";
            // Page numbering starts at 1 by default, and the format's {0} placeholder follows
            // string.Format composite style, so formatting 1 with it would give "Seite 1".
            this._firstPageNumber = 1;
        }

        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        public string CompanyStreet
        {
            get { return _companyStreet; }
            set { _companyStreet = value; }
        }

        public string CompanyPLZ
        {
            get { return _companyPLZ; }
            set { _companyPLZ = value; }
        }

        public string CompanyCity
        {
            get { return _companyCity; }
            set { _companyCity = value; }
        }

        public string CompanyPhone
        {
            get { return _companyPhone; }
            set { _companyPhone = value; }
        }

        public string CompanyFax
        {
            get { return _companyFax; }
            set { _companyFax = value; }
        }

        public string CompanyInfoPicture
        {
            get { return _companyInfoPicture; }
            set { _companyInfoPicture = value; }
        }

        public string PageNumberFormat
        {
            get { return _pageNumberFormat; }
            set { _pageNumberFormat = value; }
        }

        public int FirstPageNumber
        {
            get { return _firstPageNumber; }
            set { _firstPageNumber = value; }
        }
    }

    public class Options
    {
        public ReportOptions reportOptions;
        public int[] wallColors;
        public int[] standardWallColors;
        public int wallBackground;
        public string skinName;

        public Options()
        {
            reportOptions = new ReportOptions();

            wallColors = new int[10];
            standardWallColors = new int[10];
            // Both arrays get the same ARGB integers but are two distinct arrays, so changing
            // wallColors leaves the standard set intact; Basics.StandardWallColors needs at least
            // ten entries or indexing throws.
            for (int i = 0; i < 10; i++)
            {
                wallColors[i] = Basics.StandardWallColors[i].ToArgb();
                standardWallColors[i] = Basics.StandardWallColors[i].ToArgb();
            }
            // Colors are kept as ARGB integers, and the background defaults to the system control
            // color read at construction time.
            wallBackground = System.Drawing.SystemColors.Control.ToArgb();
            skinName = "Money Twins";
        }
    }
}
