/*
 * Edits three shared calculation settings in a Norm's Globals: a whole-number element size in
 * centimetres and two flags. Each control's change handler writes into Globals at once, so the
 * dialog works on live values. The Norm constructor keeps a copy of the starting values. ok_Click
 * saves Globals and sets OK, and OnFormClosed writes the copy back when the dialog ends with any
 * other result.
 */
namespace ZALRINIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public class NormGlobalsDlg : XtraForm
    {
        private Container components = null;
        private Norm _norm;
        private bool _origCalcLoadAreas;
        private int _origElemSize;
        private bool _origWriteMquick;
        protected CheckEdit checkCalcLoadAreas;
        protected CheckEdit checkWriteMquick;
        protected SimpleButton cancel;
        protected SimpleButton infoButtonElSize;
        protected LabelControl labelControl1;
        protected LabelControl labelControl2;
        protected SimpleButton ok;
        protected SpinEdit spinElementSize;

        public NormGlobalsDlg()
        {
            this.InitializeComponent();
        }

        public NormGlobalsDlg(Norm norm)
        {
            this.InitializeComponent();
            // Must be assigned before the controls are set below, because their change handlers
            // are already wired and write straight into _norm.Globals.
            this._norm = norm;
            // These copies are what OnFormClosed writes back if the dialog is not confirmed.
            this._origCalcLoadAreas = this._norm.Globals.CalcLoadAreas;
            this._origElemSize = this._norm.Globals.ElemSize;
            this._origWriteMquick = this._norm.Globals.WriteMquick;
            this.checkCalcLoadAreas.Checked = this._norm.Globals.CalcLoadAreas;
            // ElemSize goes in as an int and comes back through Value as a decimal, so 5
            // round-trips to (int)5m = 5 in the handler.
            this.spinElementSize.EditValue = this._norm.Globals.ElemSize;
            this.checkWriteMquick.Checked = this._norm.Globals.WriteMquick;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The Cancel button, the Escape key through CancelButton and the window's close box
            // all end here with a non-OK result. Only ok_Click sets OK, and it saves first.
            if (this.DialogResult != DialogResult.OK)
            {
                this._norm.Globals.CalcLoadAreas = this._origCalcLoadAreas;
                this._norm.Globals.ElemSize = this._origElemSize;
                this._norm.Globals.WriteMquick = this._origWriteMquick;
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Changes go into the shared Globals at once; closing without OK restores the earlier
        /// values. The checkbox is hidden but still kept in sync.
        /// </summary>
        private void checkCalcLoadAreas_CheckedChanged(object sender, EventArgs e)
        {
            this._norm.Globals.CalcLoadAreas = this.checkCalcLoadAreas.Checked;
        }

        private void checkWriteMquick_CheckedChanged(object sender, EventArgs e)
        {
            this._norm.Globals.WriteMquick = this.checkWriteMquick.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing here assigns components, so this branch is skipped while it stays null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void infoButtonElSize_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("Die Elementgröße zur Ermittlung der Wandauflasten steuert die Genauigkeit der Lastermittlung.\n" +
                "Je kleiner der Wert gewählt wird, desto genauer ist die Berechnung.\n\n" +
                "Die empfohlene Elementgröße liegt zwischen 3 und 10 cm.\n\n" +
                "Die daraus resultierenden Lasteinzugsflächen können graphisch vor der Ergebnisausgabe kontrolliert werden.",
                "Elementgröße zur Berechnung der Wandauflasten",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The ok button has no DialogResult of its own, so OK comes only from ok_Click;
        /// AcceptButton sends Enter there too. Each int[4] builds a decimal from its low word with
        /// scale 0, so {500,0,0,0} gives 500.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancel = new SimpleButton();
            this.ok = new SimpleButton();
            this.checkCalcLoadAreas = new CheckEdit();
            this.spinElementSize = new SpinEdit();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.checkWriteMquick = new CheckEdit();
            this.infoButtonElSize = new SimpleButton();
            ((ISupportInitialize) this.checkCalcLoadAreas.Properties).BeginInit();
            ((ISupportInitialize) this.spinElementSize.Properties).BeginInit();
            ((ISupportInitialize) this.checkWriteMquick.Properties).BeginInit();
            base.SuspendLayout();
            this.cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Location = new Point(0x11a, 0x4e);
            this.cancel.Name = "cancel";
            this.cancel.Size = new Size(0x4b, 0x17);
            this.cancel.TabIndex = 4;
            this.cancel.Text = "Abbrechen";
            this.ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ok.Location = new Point(90, 0x4e);
            this.ok.Name = "ok";
            this.ok.Size = new Size(0x4b, 0x17);
            this.ok.TabIndex = 3;
            this.ok.Text = "OK";
            this.ok.Click += new EventHandler(this.ok_Click);
            this.checkCalcLoadAreas.Location = new Point(12, 0x26);
            this.checkCalcLoadAreas.Name = "checkCalcLoadAreas";
            this.checkCalcLoadAreas.Properties.Caption = "Ausgabe der Lasteinzugsflächen";
            this.checkCalcLoadAreas.Size = new Size(0xca, 20);
            this.checkCalcLoadAreas.TabIndex = 5;
            this.checkCalcLoadAreas.Visible = false;
            this.checkCalcLoadAreas.CheckedChanged += new EventHandler(this.checkCalcLoadAreas_CheckedChanged);
            int[] bits = new int[4];
            bits[0] = 1;
            this.spinElementSize.EditValue = new decimal(bits);
            this.spinElementSize.Location = new Point(0x107, 12);
            this.spinElementSize.Name = "spinElementSize";
            this.spinElementSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spinElementSize.Properties.IsFloatValue = false;
            this.spinElementSize.Properties.Mask.EditMask = "N00";
            bits = new int[4];
            bits[0] = 500;
            this.spinElementSize.Properties.MaxValue = new decimal(bits);
            bits = new int[4];
            bits[0] = 1;
            this.spinElementSize.Properties.MinValue = new decimal(bits);
            this.spinElementSize.Size = new Size(0x3e, 20);
            this.spinElementSize.TabIndex = 6;
            this.spinElementSize.EditValueChanged += new EventHandler(this.spinElementSize_EditValueChanged);
            this.labelControl1.Location = new Point(14, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0xf3, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Elementgröße zur Berechnung der Wandauflasten:";
            this.labelControl2.Location = new Point(0x14b, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(13, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "cm";
            this.checkWriteMquick.Location = new Point(220, 0x27);
            this.checkWriteMquick.Name = "checkWriteMquick";
            this.checkWriteMquick.Properties.Caption = "Datenexport für MQuick";
            this.checkWriteMquick.Size = new Size(0xd6, 20);
            this.checkWriteMquick.TabIndex = 9;
            this.checkWriteMquick.Visible = false;
            this.checkWriteMquick.CheckedChanged += new EventHandler(this.checkWriteMquick_CheckedChanged);
            this.infoButtonElSize.Cursor = Cursors.Help;
            this.infoButtonElSize.Image = ZALRINIX.Properties.Resources.information_icon_stuart_klein;
            this.infoButtonElSize.ImageLocation = ImageLocation.MiddleCenter;
            this.infoButtonElSize.Location = new Point(0x15e, 12);
            this.infoButtonElSize.Name = "infoButtonElSize";
            this.infoButtonElSize.Size = new Size(0x17, 0x15);
            this.infoButtonElSize.TabIndex = 11;
            this.infoButtonElSize.Click += new EventHandler(this.infoButtonElSize_Click);
            base.AcceptButton = this.ok;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cancel;
            base.ClientSize = new Size(0x1be, 0x71);
            base.Controls.Add(this.infoButtonElSize);
            base.Controls.Add(this.checkWriteMquick);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.spinElementSize);
            base.Controls.Add(this.checkCalcLoadAreas);
            base.Controls.Add(this.cancel);
            base.Controls.Add(this.ok);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NormGlobalsDlg";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Einstellungen für Nachweis";
            ((ISupportInitialize) this.checkCalcLoadAreas.Properties).EndInit();
            ((ISupportInitialize) this.spinElementSize.Properties).EndInit();
            ((ISupportInitialize) this.checkWriteMquick.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Saves the Globals already updated by the change handlers, then closes the dialog with
        /// OK. Cancel never reaches this save.
        /// </summary>
        protected void ok_Click(object sender, EventArgs e)
        {
            // Saving comes before DialogResult because setting it closes the modal form, and
            // OnFormClosed then reads it.
            this._norm.saveGlobalSettings(typeof(Norm.NormGlobals));
            base.DialogResult = DialogResult.OK;
        }

        private void spinElementSize_EditValueChanged(object sender, EventArgs e)
        {
            // The spin editor only accepts whole numbers from 1 to 500 cm, so the cast drops no
            // fraction.
            this._norm.Globals.ElemSize = (int) this.spinElementSize.Value;
        }
    }
}
