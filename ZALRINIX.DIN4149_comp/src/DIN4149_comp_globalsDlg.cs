/*
 * Edits two DIN 4149 global settings, the alpha_s choice and the 1.25 torsion factor, alongside
 * the settings inherited from NormGlobalsDlg. Each control change writes straight into the norm's
 * Globals, so the new values take effect while the dialog is still open. The constructor first
 * records both original values. OK persists the settings, and any other way of closing puts the
 * recorded values back.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class DIN4149_comp_globalsDlg : NormGlobalsDlg
    {
        /// <summary>
        /// The same norm object is passed to the base dialog; its Globals object is what the change
        /// handlers modify.
        /// </summary>
        private DIN4149_comp_base _norm;
        /// <summary>
        /// These hold the values from when the dialog opened, and OnFormClosed restores them when
        /// the result is not OK.
        /// </summary>
        private bool _origAlphaS;
        private bool _origUseTorsionFactor;
        public DIN4149_comp_globalsDlg(DIN4149_comp_base norm)
            : base(norm)
        {
            InitializeComponent();
            _norm = norm;
            // The snapshots are taken before the controls are set, because setting a control can
            // fire its change handler, which writes to Globals.
            _origAlphaS = _norm.Globals.alpha_S_attenuated;
            _origUseTorsionFactor = _norm.Globals.UseTorsionFactor;
            // The radio items carry the values true and false, so the bool is assigned directly
            // here and cast back in the handler.
            radioGroupAlphaS.EditValue = _norm.Globals.alpha_S_attenuated;
            checkEditUseTorsionFactor.Checked = _norm.Globals.UseTorsionFactor;
            // This swaps the base OK handler for this class's own, so a click runs only the save
            // below rather than both handlers.
            this.ok.Click -= new EventHandler(base.ok_Click);
            this.ok.Click += new EventHandler(this.ok_Click);
        }

        protected void ok_Click(object sender, EventArgs e)
        {
            // Edits already written to Globals by the change handlers are restored on close unless
            // OK was chosen; only persisting happens here.
            _norm.saveGlobalSettings(typeof(DIN4149_comp_base.DIN4149_comp_globals));
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// This runs on every close path, so Cancel, the window's close box and an unset result all
        /// count as not OK and undo the live edits.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                _norm.Globals.alpha_S_attenuated = _origAlphaS;
                _norm.Globals.UseTorsionFactor = _origUseTorsionFactor;
            }
            base.OnFormClosed(e);
        }

        private void radioGroupAlphaS_EditValueChanged(object sender, EventArgs e)
        {
            // The cast holds only while every radio item's value is a bool.
            _norm.Globals.alpha_S_attenuated = (bool)radioGroupAlphaS.EditValue;
        }

        private void infoButton_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("Die sich aus der konsequenten Umsetzung des Sicherheitskonzeptes\nergeben" +
                                    "den rechnerischen Unterschiede hinsichtlich der\nSchubtragfähigkeit werden mit" +
                                    " Hilfe des Schubtragfähigkeitsbeiwertes\ndeutlich verringert. Dieser neue Beiwert" +
                                    " berücksichtigt pauschal\ndie ingenieurmäßigen Vereinfachungen bei der Modell" +
                                    "bildung und den\nDefekt in der Lastkombinatorik unter Schub bzw. Querkraftbean" +
                                    "spruchung. [1]\n\n\n[1] Kranzler T., Schöps, P.: Nachweis der Schubtragfähigkeit mit dem\n  angepaßten Nachwe" +
                                    "isformat nach DIN 1053-100, Mauerwerk 11, Heft 1, 2007", "Schubtragfähigkeitsbeiwert alpha_s", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void checkEditUseTorsionFactor_CheckedChanged(object sender, EventArgs e)
        {
            // Like the radio handler, this writes live, and the change is kept only if the dialog
            // closes with OK.
            _norm.Globals.UseTorsionFactor = checkEditUseTorsionFactor.Checked;
        }
    }
}
