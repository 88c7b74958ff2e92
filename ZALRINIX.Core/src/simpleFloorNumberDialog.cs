/*
 * Small dialog asking for a floor count (a whole number from 1 to 8 in the spin editor) and
 * whether all floors share one plan. OK and Cancel close it through their DialogResult, and Cancel
 * skips validation. The caller reads the answers through NumberOfFloors and SingleFloorPlan.
 * Turning on the shared-plan box first asks for confirmation and turns it back off if the user
 * does not agree.
 */
namespace ZALRINIX
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.Data.Filtering;
	using System.Data.SqlClient;


	public class simpleFloorNumberDialog : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.SimpleButton cancel;
        protected DevExpress.XtraEditors.SimpleButton ok;
        protected System.Windows.Forms.Label label6;
        protected DevExpress.XtraEditors.SpinEdit numberOfFloors;
        protected DevExpress.XtraEditors.CheckEdit floorsIdentical;

        public simpleFloorNumberDialog()
        {
            InitializeComponent();
        }

        public int NumberOfFloors
        {
            get
            {
                // EditValue holds a decimal; Convert.ToInt32 returns 0 for null.
                return Convert.ToInt32(numberOfFloors.EditValue);
            }
            set
            {
                numberOfFloors.EditValue = value;
            }
        }
        
        public bool SingleFloorPlan
        {
            get
            {
                // Starts checked, because the designer sets EditValue to true.
                return floorsIdentical.Checked;
            }
            set
            {
                floorsIdentical.Checked = value;
            }
        }

        /// <summary>
        /// The handler is attached after the designer's initial true value, so opening the dialog
        /// raises no prompt; a later change to checked, including through the SingleFloorPlan
        /// setter, does.
        /// </summary>
        private void floorsIdentical_CheckedChanged(object sender, EventArgs e)
        {
            if (floorsIdentical.Checked && DialogResult.Yes != XtraMessageBox.Show("Wenn Sie \"Alle Stockwerke gleich\" aktivieren, gehen alle vom ersten Stockwerk abweichenden Geometrieinformationen außer dem Deckentyp für das oberste Stockwerk unwiederbringlich verloren!\n\nSind Sie sicher, dass \"Alle Stockwerke gleich\" ausgewählt werden soll?", "Sind Sie sicher?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Unchecking re-enters this handler, but Checked is then false, so the prompt is
                // not shown again.
                floorsIdentical.Checked = false;
            }
        }

        #region Vom Designer generierter Code
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.label6 = new System.Windows.Forms.Label();
            this.numberOfFloors = new DevExpress.XtraEditors.SpinEdit();
            this.floorsIdentical = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfFloors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorsIdentical.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            this.cancel.CausesValidation = false;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(239, 74);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 3;
            this.cancel.Text = "Abbrechen";
            // 
            // ok
            // 
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(82, 74);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "OK";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(12, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Stockwerkanzahl:";
            // 
            // numberOfFloors
            // 
            this.numberOfFloors.EditValue = new decimal(new int[] {
                                                                           1,
                                                                           0,
                                                                           0,
                                                                           0});
            this.numberOfFloors.Location = new System.Drawing.Point(110, 24);
            this.numberOfFloors.Name = "numberOfFloors";
            this.numberOfFloors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                 new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numberOfFloors.Properties.IsFloatValue = false;
            this.numberOfFloors.Properties.Mask.EditMask = "N00";
            this.numberOfFloors.Properties.MaxValue = new decimal(new int[] {
                                                                                8,
                                                                                0,
                                                                                0,
                                                                                0});
            this.numberOfFloors.Properties.MinValue = new decimal(new int[] {
                                                                                1,
                                                                                0,
                                                                                0,
                                                                                0});
            this.numberOfFloors.Size = new System.Drawing.Size(46, 22);
            this.numberOfFloors.TabIndex = 0;
            // 
            // floorsIdentical
            // 
            this.floorsIdentical.EditValue = true;
            this.floorsIdentical.Location = new System.Drawing.Point(218, 26);
            this.floorsIdentical.Name = "floorsIdentical";
            this.floorsIdentical.Properties.Caption = "Alle Stockwerke gleich";
            this.floorsIdentical.Size = new System.Drawing.Size(140, 18);
            this.floorsIdentical.TabIndex = 6;
            this.floorsIdentical.CheckedChanged += new System.EventHandler(this.floorsIdentical_CheckedChanged);
            // 
            // simpleFloorNumberDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 113);
            this.Controls.Add(this.floorsIdentical);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numberOfFloors);
            this.Name = "simpleFloorNumberDialog";
            this.Text = "Stockwerke";
            ((System.ComponentModel.ISupportInitialize)(this.numberOfFloors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorsIdentical.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
