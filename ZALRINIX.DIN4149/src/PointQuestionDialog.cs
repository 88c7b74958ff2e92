/*
 * Shows a borderless strip of three buttons, kept out of the taskbar, whose DialogResult values
 * Yes, No and OK close a modal ShowDialog and give the caller the answer.
 */
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Asks whether stiffness centre and centre of mass lie close together: Ja (Yes), Nein (No) or
    /// Ermitteln (OK, opens the PointDistanceDialog). It is a borderless strip that the simple
    /// evidence places over the current cell of its list.
    /// </summary>
    public class PointQuestionDialog : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.SimpleButton calc;

        public PointQuestionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// calc is added first so it fills the space left after the docked buttons, and yes, added
        /// last, docks leftmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.yes = new DevExpress.XtraEditors.SimpleButton();
            this.no = new DevExpress.XtraEditors.SimpleButton();
            this.calc = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // yes
            // 
            this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yes.Dock = System.Windows.Forms.DockStyle.Left;
            this.yes.Name = "yes";
            this.yes.Size = new System.Drawing.Size(60, 20);
            this.yes.TabIndex = 0;
            this.yes.Text = "Ja";
            // 
            // no
            // 
            this.no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.no.Dock = System.Windows.Forms.DockStyle.Left;
            this.no.Name = "no";
            this.no.Size = new System.Drawing.Size(60, 20);
            this.no.TabIndex = 1;
            this.no.Text = "Nein";
            // 
            // calc
            // 
            this.calc.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.calc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calc.Name = "calc";
            this.calc.TabIndex = 2;
            this.calc.Text = "Ermitteln...";
            // 
            // PointQuestionDialog
            // 
            this.ClientSize = new System.Drawing.Size(220, 20);
            this.Controls.Add(this.calc);
            this.Controls.Add(this.no);
            this.Controls.Add(this.yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PointQuestionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Abstand von Steifigkeitsmittelpunkt und Massenschwerpunkt";
            this.ResumeLayout(false);
        }
    }
}
