using System;
using DevExpress.Utils;

namespace ZALRINIX
{
    /// <summary>
    /// Class representing details of one entry in the model setup treelist.
    /// </summary>
    public class TreeListEntry
    {
        /// <summary>
        /// Type of the entry determines the location where it will be represented.
        /// </summary>
        public enum entryType { building, earthquake, wind, gridParams }

        #region Properties

        private string _description;
        /// <summary>
        /// Entry's description shown in the first column.
        /// </summary>
        public string Description { get { return _description; } set { _description = value; } }

        private HorzAlignment _hAlign2ndCol;
        /// <summary>
        /// Horizontal alignment used to represent the entry's value.
        /// </summary>
        public HorzAlignment HAlign2ndCol { get { return _hAlign2ndCol; } set { _hAlign2ndCol = value; } }
        /// <summary>
        /// Set from the constructor's showedit argument and true by default, so an entry built
        /// without arguments is editable.
        /// </summary>
        private bool _showEditor;

        public bool ShowEditor
        {
            get { return _showEditor; }
            set { _showEditor = value; }
        }

        /// <summary>
        /// The default is building, so an entry made with the parameterless constructor belongs to
        /// the building section unless Type is set afterwards.
        /// </summary>
        private entryType _type;
        /// <summary>
        /// Entry type.
        /// </summary>
        public entryType Type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned and readers must handle a
        /// null value.
        /// </summary>
        private object _initialValue;
        /// <summary>
        /// Entry's value.
        /// </summary>
        public object InitialValue { get { return _initialValue; } set { _initialValue = value; } }
        
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with default values.
        /// </summary>
        public TreeListEntry()
        {
            _description = string.Empty;
            // Default leaves the value's placement to the treelist's own alignment rather than
            // forcing left, center or right.
            _hAlign2ndCol = HorzAlignment.Default;
            _showEditor = true;
            _type = entryType.building;
            _initialValue = null;
        }

        /// <summary>
        /// Constructor with settable values.
        /// </summary>
        public TreeListEntry(string descr, HorzAlignment a, bool showedit, entryType t)
        {
            _description = descr;
            _hAlign2ndCol = a;
            _showEditor = showedit;
            _type = t;
            _initialValue = null;
        }

        #endregion
    }
}
