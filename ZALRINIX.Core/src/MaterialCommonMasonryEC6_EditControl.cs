/*
 * Edits a MaterialCommonMasonryEC6 with the shared masonry editor. Its designer layout places the
 * mortar and joint fields and hides the stone-strength box.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace ZALRINIX
{
    public partial class MaterialCommonMasonryEC6_EditControl : MaterialCommonMasonry_EditControl
    {
        public MaterialCommonMasonryEC6_EditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the type and norm first, then InitializeComponent moves and hides the
        /// inherited controls.
        /// </summary>
        public MaterialCommonMasonryEC6_EditControl(MaterialCommonMasonryEC6 selecetedType, Norm usedNorm)
            : base(selecetedType, usedNorm)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only hands the value through to the base property.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                base.CurType = value;
            }
        }
    }
}
