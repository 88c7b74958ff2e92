using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace ZALRINIX {
    partial class PointDistanceDialog : XtraForm {
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl floorPlan;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl stiffnessMidpointX;
        private DevExpress.XtraEditors.LabelControl stiffnessMidpointY;
        private DevExpress.XtraEditors.LabelControl massPointX;
        private DevExpress.XtraEditors.LabelControl massPointY;
        private DevExpress.XtraEditors.LabelControl deltaX;
        private DevExpress.XtraEditors.LabelControl deltaY;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl calcIndicator;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        #region Überladungen
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Code, der vom Windows Form-Designer generiert wird
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointDistanceDialog));
            this.floorPlan = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.stiffnessMidpointX = new DevExpress.XtraEditors.LabelControl();
            this.stiffnessMidpointY = new DevExpress.XtraEditors.LabelControl();
            this.massPointX = new DevExpress.XtraEditors.LabelControl();
            this.massPointY = new DevExpress.XtraEditors.LabelControl();
            this.deltaX = new DevExpress.XtraEditors.LabelControl();
            this.deltaY = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.yes = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.no = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.calcIndicator = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.floorPlan)).BeginInit();
            this.SuspendLayout();
            //
            // floorPlan
            //
            this.floorPlan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.floorPlan.Location = new System.Drawing.Point(0, 55);
            this.floorPlan.Name = "floorPlan";
            this.floorPlan.Size = new System.Drawing.Size(859, 556);
            this.floorPlan.TabIndex = 0;
            this.floorPlan.Paint += new System.Windows.Forms.PaintEventHandler(this.floorPlan_Paint);
            //
            // labelControl1
            //
            this.labelControl1.Location = new System.Drawing.Point(12, 639);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(109, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Steifigkeitsmittelpunkt:";
            //
            // labelControl2
            //
            this.labelControl2.Location = new System.Drawing.Point(12, 658);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(101, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Massenschwerpunkt:";
            //
            // labelControl3
            //
            this.labelControl3.Location = new System.Drawing.Point(12, 677);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Abstand:";
            //
            // stiffnessMidpointX
            //
            this.stiffnessMidpointX.Appearance.Options.UseTextOptions = true;
            this.stiffnessMidpointX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stiffnessMidpointX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.stiffnessMidpointX.Location = new System.Drawing.Point(127, 639);
            this.stiffnessMidpointX.Name = "stiffnessMidpointX";
            this.stiffnessMidpointX.Size = new System.Drawing.Size(69, 13);
            this.stiffnessMidpointX.TabIndex = 4;
            this.stiffnessMidpointX.Text = "0";
            //
            // stiffnessMidpointY
            //
            this.stiffnessMidpointY.Appearance.Options.UseTextOptions = true;
            this.stiffnessMidpointY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stiffnessMidpointY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.stiffnessMidpointY.Location = new System.Drawing.Point(216, 639);
            this.stiffnessMidpointY.Name = "stiffnessMidpointY";
            this.stiffnessMidpointY.Size = new System.Drawing.Size(69, 13);
            this.stiffnessMidpointY.TabIndex = 5;
            this.stiffnessMidpointY.Text = "0";
            //
            // massPointX
            //
            this.massPointX.Appearance.Options.UseTextOptions = true;
            this.massPointX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.massPointX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.massPointX.Location = new System.Drawing.Point(127, 658);
            this.massPointX.Name = "massPointX";
            this.massPointX.Size = new System.Drawing.Size(69, 13);
            this.massPointX.TabIndex = 6;
            this.massPointX.Text = "0";
            //
            // massPointY
            //
            this.massPointY.Appearance.Options.UseTextOptions = true;
            this.massPointY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.massPointY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.massPointY.Location = new System.Drawing.Point(216, 658);
            this.massPointY.Name = "massPointY";
            this.massPointY.Size = new System.Drawing.Size(69, 13);
            this.massPointY.TabIndex = 7;
            this.massPointY.Text = "0";
            //
            // deltaX
            //
            this.deltaX.Appearance.Options.UseTextOptions = true;
            this.deltaX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deltaX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deltaX.Location = new System.Drawing.Point(127, 677);
            this.deltaX.Name = "deltaX";
            this.deltaX.Size = new System.Drawing.Size(69, 13);
            this.deltaX.TabIndex = 8;
            this.deltaX.Text = "0";
            //
            // deltaY
            //
            this.deltaY.Appearance.Options.UseTextOptions = true;
            this.deltaY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deltaY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deltaY.Location = new System.Drawing.Point(216, 677);
            this.deltaY.Name = "deltaY";
            this.deltaY.Size = new System.Drawing.Size(69, 13);
            this.deltaY.TabIndex = 9;
            this.deltaY.Text = "0";
            //
            // labelControl4
            //
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(127, 620);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(69, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "X [cm]";
            //
            // labelControl5
            //
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(216, 620);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(69, 13);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Y [cm]";
            //
            // yes
            //
            this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yes.Location = new System.Drawing.Point(463, 662);
            this.yes.Name = "yes";
            this.yes.Size = new System.Drawing.Size(75, 23);
            this.yes.TabIndex = 12;
            this.yes.Text = "Ja";
            //
            // labelControl6
            //
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(352, 620);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(483, 36);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "Sind die aussteifenden Wände so angeordnet, dass Steifigkeitsmittelpunkt und Massenschwerpunkt nahe beieinander liegen?";
            //
            // no
            //
            this.no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.no.Location = new System.Drawing.Point(649, 662);
            this.no.Name = "no";
            this.no.Size = new System.Drawing.Size(75, 23);
            this.no.TabIndex = 14;
            this.no.Text = "Nein";
            //
            // labelControl7
            //
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Location = new System.Drawing.Point(0, 612);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(859, 1);
            this.labelControl7.TabIndex = 15;
            //
            // calcIndicator
            //
            this.calcIndicator.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calcIndicator.Appearance.Options.UseFont = true;
            this.calcIndicator.Location = new System.Drawing.Point(12, 12);
            this.calcIndicator.Name = "calcIndicator";
            this.calcIndicator.Size = new System.Drawing.Size(197, 25);
            this.calcIndicator.TabIndex = 16;
            this.calcIndicator.Text = "Berechne Punkte...";
            this.calcIndicator.Visible = false;
            //
            // labelControl8
            //
            this.labelControl8.Location = new System.Drawing.Point(226, 11);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(633, 26);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = resources.GetString("labelControl8.Text");
            this.labelControl8.Visible = false;
            //
            // PointDistanceDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 705);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.calcIndicator);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.no);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.yes);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.deltaY);
            this.Controls.Add(this.deltaX);
            this.Controls.Add(this.massPointY);
            this.Controls.Add(this.massPointX);
            this.Controls.Add(this.stiffnessMidpointY);
            this.Controls.Add(this.stiffnessMidpointX);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.floorPlan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointDistanceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Abstand von Steifigkeitsmittelpunkt und Massenschwerpunkt";
            this.Shown += new System.EventHandler(this.PointDistanceDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.floorPlan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
