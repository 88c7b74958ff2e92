/*
 * Edits the masonry width of a wall material type. The shared curType field, set through the
 * constructor or the CurType setter, fills the width combo, and each edit in the combo writes the
 * value back to that type's Width as an integer.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	public partial class MaterialWall_EditControl : Material_EditControl
	{
        public MaterialWall_EditControl() : base()
        {
            InitializeComponent();
        }

        public MaterialWall_EditControl(MaterialWall selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();

            // The base constructor sets curType; when it is null, the combo keeps its empty
            // default.
            if (curType != null)
            {
                this.masonryWidth.EditValue = ((MaterialWall)curType).Width;
            }           
        }

        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The base setter runs first so that curType holds the new type before its width
                // is read.
                base.CurType = value; 

                if (curType != null)
                {
                    this.masonryWidth.EditValue = ((MaterialWall)curType).Width;
                }                    
            }
        }

        private void masonryWidth_EditValueChanged(object sender, EventArgs e)
        {
            // If the conversion or the assignment fails, the exception message is shown in an
            // error box instead of being thrown.
            try
            {
                if (curType != null)
                {
                    ((MaterialWall)curType).Width = Convert.ToInt32(this.masonryWidth.EditValue);
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
	}
}
