/*
 * A modal dialog for picking a value from a list of named norm values or typing it into a spin
 * editor. Choosing a list line copies that line's value into the editor, and Value reads or sets
 * the editor's content, so the result is whatever the editor shows when the dialog closes.
 */
namespace ZALRINIX
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Takes a value from a table of the norm (a line of the list) or as typed in; the live load
    /// and combination coefficient dialogs of the computational DIN 4149 norms.
    /// </summary>
    public class CategoryValueDialog : DoubleInputForm
    {
        /// <summary>
        /// Matched to the list lines by index, so the selected line's index picks its value here.
        /// </summary>
        private double[] values;
        private ListBoxControl categories;
        private SpinEdit valueEdit;
        private LabelControl valueLabel;
        private SimpleButton ok;
        private SimpleButton cancel;

        public CategoryValueDialog(string title, string[] names, double[] values, double current)
        {
            InitializeComponent();
            this.Text = title;
            this.values = values;
            // Both arrays are read with the same index up to names.Length, so values needs at
            // least as many entries as names; names "A" and "B" with values 1.5 and 2 give lines
            // "A: 1.50" and "B: 2.00".
            for (int i = 0; i < names.Length; i++)
            {
                categories.Items.Add(string.Format("{0}: {1:f2}", names[i], values[i]));
            }
            valueEdit.EditValue = current;
        }

        public override double Value
        {
            get { return Convert.ToDouble(valueEdit.EditValue); }
            set { valueEdit.EditValue = value; }
        }

        private void categories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no line is selected, and this check keeps that -1 from
            // being used as an index into values.
            if (categories.SelectedIndex >= 0)
            {
                valueEdit.EditValue = values[categories.SelectedIndex];
            }
        }

        private void InitializeComponent()
        {
            this.categories = new ListBoxControl();
            this.valueEdit = new SpinEdit();
            this.valueLabel = new LabelControl();
            this.ok = new SimpleButton();
            this.cancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).BeginInit();
            this.SuspendLayout();
            this.categories.Location = new Point(12, 12);
            this.categories.Name = "categories";
            this.categories.Size = new Size(460, 220);
            this.categories.TabIndex = 0;
            this.categories.SelectedIndexChanged += new EventHandler(this.categories_SelectedIndexChanged);
            this.valueLabel.Location = new Point(12, 247);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Text = "Wert:";
            this.valueEdit.Location = new Point(60, 244);
            this.valueEdit.Name = "valueEdit";
            this.valueEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.valueEdit.Properties.Increment = 0.1m;
            this.valueEdit.Properties.DisplayFormat.FormatString = "f2";
            this.valueEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valueEdit.Properties.EditFormat.FormatString = "f2";
            this.valueEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valueEdit.Size = new Size(90, 20);
            this.valueEdit.TabIndex = 1;
            this.ok.DialogResult = DialogResult.OK;
            this.ok.Location = new Point(316, 242);
            this.ok.Name = "ok";
            this.ok.Size = new Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "OK";
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Location = new Point(397, 242);
            this.cancel.Name = "cancel";
            this.cancel.Size = new Size(75, 23);
            this.cancel.TabIndex = 3;
            this.cancel.Text = "Abbrechen";
            this.AcceptButton = this.ok;
            this.CancelButton = this.cancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 277);
            this.Controls.Add(this.categories);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.valueEdit);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategoryValueDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
