/*
 * Extends the slab type editor with roof inputs: a roof self-weight field and a second live-load
 * group of load, combination coefficient and psi0 editors, switched on and off by a checkbox.
 * Values flow both ways. The constructor and the CurType setter copy the current type's values
 * into the editors, and each EditValueChanged handler converts its editor's value and writes the
 * number back into curType. The button handlers open a dialog obtained from norm and put its
 * result into the editor, so the write to curType goes through that editor's change handler. Cast
 * and conversion errors inside the handlers are caught and shown in an error message box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for MaterialRoof_EditControl.
    /// </summary>
    public partial class MaterialRoof_EditControl : ZALRINIX.MaterialSlab_EditControl
    {
        #region Constructor / Dispose
        /// <summary>
        /// Designer path: this constructor wires none of the changing, parsing or key handlers and
        /// loads no roof values, so the roof editors keep their designer defaults.
        /// </summary>
        public MaterialRoof_EditControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls, attaches base-class handlers to the four roof-only editors, then
        /// fills them from curType as left by the base constructor. The handlers can only be
        /// attached after InitializeComponent, because the editors do not exist before it.
        /// </summary>
        public MaterialRoof_EditControl(MaterialSlab_roof selectedType, Norm usedNorm)
            : base(selectedType, usedNorm, false)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // changing events
            selfWeightRoof.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(
                immediateEditors_EditValueChanging);
            // Each of the four roof editors gets the same three base-class handlers (changing,
            // parsing, key filtering); an editor added to this group needs all three to behave
            // like its siblings.
            liveLoad2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(
                immediateEditors_EditValueChanging);
            slabWeightCoefficient2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(
                immediateEditors_EditValueChanging);
            buttonEdit_psi0_2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(
                immediateEditors_EditValueChanging);

            selfWeightRoof.ParseEditValue +=
                new ConvertEditValueEventHandler(textEdit_ParseEditValue);
            liveLoad2.ParseEditValue +=
                new ConvertEditValueEventHandler(textEdit_ParseEditValue);
            slabWeightCoefficient2.ParseEditValue +=
                new ConvertEditValueEventHandler(textEdit_ParseEditValue);
            buttonEdit_psi0_2.ParseEditValue +=
                new ConvertEditValueEventHandler(textEdit_ParseEditValue);

            // Buchstaben abfangen
            selfWeightRoof.KeyPress += new KeyPressEventHandler(textEdit_KeyPress);
            liveLoad2.KeyPress += new KeyPressEventHandler(textEdit_KeyPress);
            slabWeightCoefficient2.KeyPress += new KeyPressEventHandler(textEdit_KeyPress);
            buttonEdit_psi0_2.KeyPress += new KeyPressEventHandler(textEdit_KeyPress);

            // With a null curType, nothing is loaded and the editors keep their designer state.
            if (curType != null)
            {
                selfWeightRoof.EditValue = ((MaterialSlab_roof)curType).RoofSelfWeight;
                // Assigning Checked raises useSecondLLCheck_CheckedChanged only when the value
                // really changes, for example from the default false to true. The explicit branch
                // below therefore still covers the case where the value stays the same and no
                // event runs.
                useSecondLLCheck.Checked = ((MaterialSlab)curType).UseSecondLiveLoad;
                if (useSecondLLCheck.Checked)
                {
                    liveLoad2.Enabled = true;
                    slabWeightCoefficient2.Enabled = true;
                    buttonEdit_psi0_2.Enabled = true;
                    liveLoad2.EditValue = ((MaterialSlab)curType).LiveLoad2;
                    slabWeightCoefficient2.EditValue = ((MaterialSlab)curType).CombinationCoefficient2;
                    buttonEdit_psi0_2.EditValue = ((MaterialSlab)curType).psi_0_2;
                }
                else
                {
                    // Setting null raises each editor's EditValueChanged handler with a null
                    // value, which stores 0.0 into LiveLoad2, CombinationCoefficient2 and psi_0_2
                    // of curType whenever the editor previously held a value.
                    liveLoad2.EditValue = null;
                    slabWeightCoefficient2.EditValue = null;
                    buttonEdit_psi0_2.EditValue = null;
                    liveLoad2.Enabled = false;
                    slabWeightCoefficient2.Enabled = false;
                    buttonEdit_psi0_2.Enabled = false;
                }
            }
        }

        #endregion Constructor / Dispose

        #region Properties
        /// <summary>
        /// After the base setter has run, refreshes the roof editors from the new curType in the
        /// same way as the constructor. A non-null value must be a MaterialSlab_roof, otherwise the
        /// cast throws out of the setter, since nothing here catches it.
        /// </summary>
        public override MType CurType
        {
            get { return base.CurType; }
            set
            {
                base.CurType = value;
                if (curType != null)
                {
                    selfWeightRoof.EditValue = ((MaterialSlab_roof)curType).RoofSelfWeight;
                    useSecondLLCheck.Checked = ((MaterialSlab)curType).UseSecondLiveLoad;
                    if (useSecondLLCheck.Checked)
                    {
                        liveLoad2.Enabled = true;
                        slabWeightCoefficient2.Enabled = true;
                        buttonEdit_psi0_2.Enabled = true;
                        liveLoad2.EditValue = ((MaterialSlab)curType).LiveLoad2;
                        slabWeightCoefficient2.EditValue = ((MaterialSlab)curType).CombinationCoefficient2;
                        buttonEdit_psi0_2.EditValue = ((MaterialSlab)curType).psi_0_2;
                    }
                    else
                    {
                        // As in the constructor, clearing to null runs the change handlers against
                        // the newly set curType, so a type with UseSecondLiveLoad false gets 0.0
                        // written into its second live-load values.
                        liveLoad2.EditValue = null;
                        slabWeightCoefficient2.EditValue = null;
                        buttonEdit_psi0_2.EditValue = null;
                        liveLoad2.Enabled = false;
                        slabWeightCoefficient2.Enabled = false;
                        buttonEdit_psi0_2.Enabled = false;
                    }
                }
            }
        }
        #endregion Properties

        #region Edit-Control Events
        private void selfWeightRoof_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double val = 0.0;
                if (string.Empty != selfWeightRoof.EditValue.ToString())
                {
                    val = Convert.ToDouble(selfWeightRoof.EditValue);
                }
                else
                {
                    val = 0.0;
                }
                ((MaterialSlab_roof)curType).RoofSelfWeight = val;
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the flag first, then either enables the three second-load editors and reloads
        /// them from curType, or clears and disables them. In the clearing case the null
        /// assignments zero the stored values through the change handlers before the editors are
        /// disabled.
        /// </summary>
        private void useSecondLLCheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ((MaterialSlab)curType).UseSecondLiveLoad = useSecondLLCheck.Checked;
                if (useSecondLLCheck.Checked)
                {
                    liveLoad2.Enabled = true;
                    slabWeightCoefficient2.Enabled = true;
                    buttonEdit_psi0_2.Enabled = true;
                    liveLoad2.EditValue = ((MaterialSlab)curType).LiveLoad2;
                    slabWeightCoefficient2.EditValue = ((MaterialSlab)curType).CombinationCoefficient2;
                    buttonEdit_psi0_2.EditValue = ((MaterialSlab)curType).psi_0_2;
                }
                else
                {
                    liveLoad2.EditValue = null;
                    slabWeightCoefficient2.EditValue = null;
                    buttonEdit_psi0_2.EditValue = null;
                    liveLoad2.Enabled = false;
                    slabWeightCoefficient2.Enabled = false;
                    buttonEdit_psi0_2.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the roof self-weight handler, this one accepts a null EditValue and stores 0.0;
        /// that is the path taken when the checkbox clears the editor.
        /// </summary>
        private void liveLoad2_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double val = 0.0;
                if ((liveLoad2.EditValue != null) &&
                    (string.Empty != liveLoad2.EditValue.ToString()))
                {
                    val = Convert.ToDouble(liveLoad2.EditValue);
                }
                else
                {
                    val = 0.0;
                }
                ((MaterialSlab)curType).LiveLoad2 = val;
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the norm's live-load dialog seeded with the stored LiveLoad2. On OK the result
        /// goes into liveLoad2.EditValue, which raises liveLoad2_EditValueChanged and stores it. A
        /// null form means no dialog and no change, and the form is disposed on both the normal and
        /// the exception path.
        /// </summary>
        private void liveLoad2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoubleInputForm form = null;
            try
            {
                form = norm.GiveLiveLoadDlg(((MaterialSlab)curType).LiveLoad2);
                if (form != null)
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        liveLoad2.EditValue = form.Value;
                    }
                    form.Dispose();
                }
            }
            catch (Exception exp)
            {
                if (form != null)
                {
                    form.Dispose();
                }
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts the same way as liveLoad2: null or empty gives 0.0, and a value of 0.7 is
        /// stored as 0.7 in CombinationCoefficient2.
        /// </summary>
        private void slabWeightCoefficient2_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double val = 0.0;
                if ((slabWeightCoefficient2.EditValue != null) &&
                    (string.Empty != slabWeightCoefficient2.EditValue.ToString()))
                {
                    val = Convert.ToDouble(slabWeightCoefficient2.EditValue);
                }
                else
                {
                    val = 0.0;
                }
                ((MaterialSlab)curType).CombinationCoefficient2 = val;
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same dialog pattern as the live-load button, using the norm's combination-coefficient
        /// dialog seeded with CombinationCoefficient2; the chosen value reaches curType through
        /// slabWeightCoefficient2_EditValueChanged.
        /// </summary>
        private void slabWeightCoefficient2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoubleInputForm form = null;
            try
            {
                form = norm.GiveCombCoeffDlg(((MaterialSlab)curType).CombinationCoefficient2);
                if (form != null)
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        slabWeightCoefficient2.EditValue = form.Value;
                    }
                    form.Dispose();
                }
            }
            catch (Exception exp)
            {
                if (form != null)
                {
                    form.Dispose();
                }
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts like the other second-load handlers and writes psi_0_2; a null value, as set
        /// when the checkbox is cleared, stores 0.0.
        /// </summary>
        private void buttonEdit_psi0_2_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double val = 0.0;
                if ((buttonEdit_psi0_2.EditValue != null) &&
                    (string.Empty != buttonEdit_psi0_2.EditValue.ToString()))
                {
                    val = Convert.ToDouble(buttonEdit_psi0_2.EditValue);
                }
                else
                {
                    val = 0.0;
                }
                ((MaterialSlab)curType).psi_0_2 = val;
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same dialog pattern, using the norm's psi0 dialog seeded with psi_0_2; the result
        /// reaches curType through buttonEdit_psi0_2_EditValueChanged.
        /// </summary>
        private void buttonEdit_psi0_2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoubleInputForm form = null;
            try
            {
                form = norm.Give_psi0Dlg(((MaterialSlab)curType).psi_0_2);
                if (form != null)
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        buttonEdit_psi0_2.EditValue = form.Value;
                    }
                    form.Dispose();
                }
            }
            catch (Exception exp)
            {
                if (form != null)
                {
                    form.Dispose();
                }
                XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Edit-Control Events

        /// <summary>
        /// Shows a fixed German help text explaining that roof self-weight and roof live load are
        /// entered per floor-plan area; it reads and changes no state.
        /// </summary>
        private void floorInfo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Die Definition des Dachtyps umfasst wie bei der Eingabe der Deckentypen die\r\nEingabe des Eigengewichts und der Verkehrslasten für die oberste Decke.\r\nZusätzlich ist das Eigengewicht des Daches in dem Eingabefeld Eigengewicht Dach\r\nals auf die Deckengrundrissfläche bezogene verteilte Belastung einzugeben.\r\nWeiterhin kann in den zu Verkehrslast(en) -> 2(Dach) gehörigen Eingabefeldern\r\ndie Verkehrslast des Daches mit dem zugehörigen Kombinationsbeiwert eingeben\r\nwerden. \r\nAuch die Verkehrslast ist auf die Deckengrundrissfläche bezogen.\r\n\r\nDie eingegebenen Lasten für die Lasten aus Eigengewicht und Verkehr des Daches\r\nwerden gemäß den Angaben in der Registerkarte Wandscheiben auf die einzelnen\r\nSchubwände verteilt.", 
                "Information zur Dachtypen-Eingabe", MessageBoxButtons.OK);
        }
    }
}
