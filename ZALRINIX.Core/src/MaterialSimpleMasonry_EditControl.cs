/*
 * Edits a MaterialSimpleMasonry with the shared masonry editor, hiding its mortar, brick-type and
 * joint fields.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class MaterialSimpleMasonry_EditControl : MaterialCommonMasonry_EditControl
    {
        public MaterialSimpleMasonry_EditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base is set up with the type and norm before this layout is applied.
        /// </summary>
        public MaterialSimpleMasonry_EditControl(MaterialSimpleMasonry selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
        }
    } 
}
