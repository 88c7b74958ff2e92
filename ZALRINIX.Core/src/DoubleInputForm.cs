using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Input form with a functionality used by user entry validation.
    /// </summary>
    public class DoubleInputForm : XtraForm
    {
        /// <summary>
        /// Form's value. Invalid value returns double.NaN.
        /// </summary>
        public virtual double Value { get { return double.NaN; } set { ; } }
    }
}
