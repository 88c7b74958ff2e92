/*
 * Modal dialog that collects mesh-generation settings: two fixed drop-down lists of centimetre
 * values and a checkbox, all public so the caller can read them after the dialog closes. The OK
 * and Cancel handlers only set DialogResult, which tells the caller which button ended the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
  public partial class MeshFE_options : XtraForm
  {
    #region required
    public MeshFE_options()
    {
      this.InitializeComponent();
      // Must run after InitializeComponent, which fills the lists. Index 1 preselects "50" here
      // and "15" in the wall-length list.
      this.comboBoxNetwidth.SelectedIndex = 1;
      this.comboBoxWalllength.SelectedIndex = 1;
    }//MeshFE_options()
    public MeshFE_options(string caption)
    {
      this.InitializeComponent();
      // Replaces the default title set by InitializeComponent.
      this.Text = caption;
      this.comboBoxNetwidth.SelectedIndex = 1;
      this.comboBoxWalllength.SelectedIndex = 1;
    }//MeshFE_options()
    #endregion required


    #region protected
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }//dispose(boolean)
    #endregion protected

    #region private
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonCancel;
    /// <summary>
    /// DropDownList style limits the selection to the listed strings, so the caller gets one of
    /// those values.
    /// </summary>
    public System.Windows.Forms.ComboBox comboBoxNetwidth;
    public System.Windows.Forms.ComboBox comboBoxWalllength;
    public System.Windows.Forms.CheckBox checkBoxmovePoints;
    #endregion private

    #region Windows-Designerabhängiger Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonOk = new System.Windows.Forms.Button();
      this.comboBoxNetwidth = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.comboBoxWalllength = new System.Windows.Forms.ComboBox();
      this.checkBoxmovePoints = new System.Windows.Forms.CheckBox();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(12, 138);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 0;
      this.buttonOk.Text = "ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // comboBoxNetwidth
      // 
      this.comboBoxNetwidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxNetwidth.FormattingEnabled = true;
      this.comboBoxNetwidth.Items.AddRange(new object[] {
            "20",
            "50",
            "70",
            "100",
            "150"});
      this.comboBoxNetwidth.Location = new System.Drawing.Point(12, 88);
      this.comboBoxNetwidth.Name = "comboBoxNetwidth";
      this.comboBoxNetwidth.Size = new System.Drawing.Size(175, 21);
      this.comboBoxNetwidth.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 72);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(110, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Punktziehraster [cm]:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 9);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(161, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Maximale Wandstücklänge [cm]:";
      // 
      // comboBoxWalllength
      // 
      this.comboBoxWalllength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxWalllength.FormattingEnabled = true;
      this.comboBoxWalllength.Items.AddRange(new object[] {
            "10",
            "15",
            "25",
            "30",
            "40",
            "50",
            "75",
            "100",
            "125",
            "150"});
      this.comboBoxWalllength.Location = new System.Drawing.Point(12, 25);
      this.comboBoxWalllength.Name = "comboBoxWalllength";
      this.comboBoxWalllength.Size = new System.Drawing.Size(175, 21);
      this.comboBoxWalllength.TabIndex = 3;
      // 
      // checkBoxmovePoints
      // 
      this.checkBoxmovePoints.AutoSize = true;
      this.checkBoxmovePoints.Location = new System.Drawing.Point(12, 52);
      this.checkBoxmovePoints.Name = "checkBoxmovePoints";
      this.checkBoxmovePoints.Size = new System.Drawing.Size(121, 17);
      this.checkBoxmovePoints.TabIndex = 5;
      this.checkBoxmovePoints.Text = "Wandpunkte ziehen";
      this.checkBoxmovePoints.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(93, 138);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 6;
      this.buttonCancel.Text = "Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // MeshFE_options
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(219, 173);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.checkBoxmovePoints);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.comboBoxWalllength);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.comboBoxNetwidth);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MeshFE_options";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Parameter für Netzgenerierung";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private void buttonOk_Click(object sender, EventArgs e)
    {
      // On a dialog shown with ShowDialog, setting DialogResult also closes it.
      this.DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }
  }//MeshFE_options
}//namespace
