/*
 * Edits a slab material type: it copies the MaterialSlab values held in the inherited curType into
 * DevExpress editors, and each editor's EditValueChanged handler writes the parsed double back
 * into curType. selfWeight1 is derived from the thickness editor and from the "Rohdichte" value in
 * the inherited property tree, and it stays read-only in the UI. Every free-text editor shares
 * three handlers: a key filter, a changing validator and a string-to-double parser. Three button
 * editors open DoubleInputForm dialogs supplied by norm, and an accepted value reaches curType
 * through the editor's own change handler. Editors must exist before values are loaded, because
 * loading raises those handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace ZALRINIX
{
   /// <summary>
   /// Eigenschaften des Deckentyps
   /// </summary>
   public class MaterialSlab_EditControl : Material_EditControl
   {
      #region Felder
      /// <summary>
      /// Komponentensammlung
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// Eingabefeld Deckendicke
      /// </summary>
      protected DevExpress.XtraEditors.SpinEdit thickness;
      /// <summary>
      /// Einheit für Deckendicke
      /// </summary>
      protected DevExpress.XtraEditors.LabelControl labelmm;
      /// <summary>
      /// Überschrift für Deckendicke
      /// </summary>
      protected DevExpress.XtraEditors.LabelControl labelWidth;
      /// <summary>
      /// Überschrift für Eigengewicht
      /// </summary>
      protected DevExpress.XtraEditors.LabelControl labelControl4;
      /// <summary>
      /// Überschrift für Verkehrslast
      /// </summary>
      protected DevExpress.XtraEditors.LabelControl labelControl3;
      /// <summary>
      /// Überschrift für Kombinationsbeiwert ψ_2
      /// </summary>
      protected DevExpress.XtraEditors.LabelControl labelControl1;
      /// <summary>
      /// Eingabefeld Deckeneigengewicht
      /// </summary>
      protected DevExpress.XtraEditors.TextEdit selfWeight1;
      /// <summary>
      /// Zusatztext: kN/m² +
      /// </summary>
      protected System.Windows.Forms.Label label13;
      /// <summary>
      /// Eingabefeld Verkehrslast
      /// </summary>
      protected DevExpress.XtraEditors.ButtonEdit liveLoad1;
      /// <summary>
      /// Eingabefeld Kombinationsbeiwert
      /// </summary>
      protected DevExpress.XtraEditors.ButtonEdit slabWeightCoefficient1;
      /// <summary>
      /// Gruppe Belastungen in GZG
      /// </summary>
      protected DevExpress.XtraEditors.GroupControl loadGroup1;
      /// <summary>
      /// Eingabefeld Eigengewicht
      /// </summary>
      protected DevExpress.XtraEditors.TextEdit selfWeight2;
      /// <summary>
      /// Einheit für Eigengewicht
      /// </summary>
      protected System.Windows.Forms.Label label1;
      /// <summary>
      /// Eingabefeld Psi0 Gewichtungsfaktor zur führenden Einwirkung (LM-1) für Deckenelement in GZT
      /// </summary>
      protected DevExpress.XtraEditors.ButtonEdit buttonEdit_psi0_1;
      /// <summary>
      /// Überschrift Psi0 Gewichtungsfaktor zur führenden Einwirkung (LM-1) für Deckenelement in GZT
      /// </summary>
      protected LabelControl labelControl5;
      #endregion

      #region Konstruktor/Destruktor
      /// <summary>
      /// Konstruktor
      /// </summary>
      public MaterialSlab_EditControl()
      {
         // Parameterless constructor: builds the controls only, loads no type and does not
         // subscribe to the property tree.
         InitializeComponent();
      }

      /// <summary>
      /// selectedType and usedNorm go to the base constructor; limited only locks the thickness
      /// editor, and every other value stays editable.
      /// </summary>
      public MaterialSlab_EditControl(MaterialSlab selectedType, Norm usedNorm,
         bool limited)
         : base(selectedType, usedNorm)
      {
         //
         // Erforderlich für die Unterstützung des Windows Form-Designers
         //
         InitializeComponent();

         // Subscribed after InitializeComponent so that density edits in the inherited property
         // tree recompute selfWeight1 live, as thickness changes do.
         propertyTree.CellValueChanged += new CellValueChangedEventHandler(propertyTree_CellValueChanged);

         if (curType != null)
         {
            // Setting thickness first fires thickness_EditValueChanged, which recomputes
            // selfWeight1 from the density and writes it into curType. The stored SelfWeight1,
            // read before, then overwrites that, so the stored value wins.
            double storedSelfWeight = ((MaterialSlab)curType).SelfWeight1;
            thickness.EditValue = ((MaterialSlab)curType).Thickness;
            selfWeight1.EditValue = storedSelfWeight;
            // Each assignment raises the editor's EditValueChanged handler, which writes the same
            // value back into curType, so loading does not change the stored values.
            selfWeight2.EditValue = ((MaterialSlab)curType).SelfWeight2;
            liveLoad1.EditValue = ((MaterialSlab)curType).LiveLoad1;
            slabWeightCoefficient1.EditValue = ((MaterialSlab)curType).CombinationCoefficient1;
            buttonEdit_psi0_1.EditValue = ((MaterialSlab)curType).psi_0_1;
         }

         // Disabling leaves the loaded thickness value in place, so only manual changes to it are
         // blocked.
         if (limited)
            thickness.Enabled = false;
      }
      #endregion

      #region Properties
      /// <summary>
      /// Aktueller Materialelement-Typ
      /// </summary>
      public override MType CurType
      {
         get
         {
            return base.CurType;
         }
         set
         {
            // The base setter runs first so that curType already points to the new object when the
            // editors below raise their change handlers; otherwise those handlers would write the
            // new values into the previous type.
            base.CurType = value;

            if (curType != null)
            {
               // Same ordering as in the constructor: the stored SelfWeight1 is read before the
               // thickness assignment recomputes and overwrites it.
               double storedSelfWeight = ((MaterialSlab)curType).SelfWeight1;
               thickness.EditValue = ((MaterialSlab)curType).Thickness;
               selfWeight1.EditValue = storedSelfWeight;
               selfWeight2.EditValue = ((MaterialSlab)curType).SelfWeight2;
               liveLoad1.EditValue = ((MaterialSlab)curType).LiveLoad1;
               slabWeightCoefficient1.EditValue = ((MaterialSlab)curType).CombinationCoefficient1;
               buttonEdit_psi0_1.EditValue = ((MaterialSlab)curType).psi_0_1;
            }
         }
      }
      #endregion

      #region Hilfsfunktionen
      /// <summary>
      /// Wenn die Deckendicke geändert wird, wird das Eigengewicht
      /// ermittelt und in der UI angezeigt.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void thickness_EditValueChanged(object sender, System.EventArgs e)
      {
         try
         {
            // Thickness is kept as an int; the SpinEdit uses IsFloatValue false and mask N00, and
            // its MaxValue is int.MaxValue, so the conversion fits.
            if (curType != null)
               ((MaterialSlab)curType).Thickness = Convert.ToInt32(thickness.EditValue);

            if (curType is MaterialSlab)
            {
               // Example: thickness 200 and Rohdichte 2500 give 200 / 1000 * 2500 / 1000 * 10 =
               // 5.0. Assigning selfWeight1 raises selfWeight1_EditValueChanged, which stores the
               // result in SelfWeight1. A non-numeric density throws, and the message box below
               // shows the error.
               if (thickness.EditValue != null)
                  selfWeight1.EditValue = Convert.ToDouble(thickness.EditValue) / 1000
                     * Convert.ToDouble(curType["Rohdichte"])         // g/cm³
                     / 1000 * 10;                                     // Zeug auf kN/m²
               else
                  selfWeight1.EditValue = 0d;
            }
         }
         catch (Exception exc)
         {
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Ereignisbehandlungsroutine für die Änderung eines Eingabewerts
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void immediateEditors_EditValueChanging(object sender, ChangingEventArgs e)
      {
         try
         {
            // Null or empty input is not checked here; the change handlers later store it as 0.
            if (e.NewValue != null && e.NewValue.ToString() != "")
            {
               // Prüfung auf gültige Zahl:
               string aktSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

               // Only cultures with a comma separator are checked; for any other culture this
               // handler lets every value through.
               switch (aktSeparator)
               {
                  case ",":
                  {
                     if (e.NewValue.ToString().Contains("."))
                        e.Cancel = true;                            // Fehler = fehlendes Komma
                     else
                        Convert.ToDouble(e.NewValue.ToString());    // Fehler = keine Zahl
                     break;
                  }
               }
            }
         }
         catch (System.Exception)
         {
            e.Cancel = true;                                        // Fehler = keine Zahl
         }
      }
      /// <summary>
      /// Zeichenfilter für die Eingabe von Kommazahlen.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void textEdit_KeyPress(object sender, KeyPressEventArgs e)
      {
         // In a comma culture both '.' and ',' become ',', so a typed point already arrives as a
         // comma before EditValueChanging checks the text. Other cultures leave the key as typed.
         if ('.' == e.KeyChar || ',' == e.KeyChar)
         {
            string aktSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            switch (aktSeparator)
            {
               case ",":
               {
                  e.KeyChar = ',';
                  // Punkt wird automatisch zu einem Komma gewandelt, also kein ERROR-Zweig
                  break;
               }
            }
         }
      }
      /// <summary>
      /// Eingabevalidierung.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void textEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
      {
         // A non-empty string is converted with the current culture and marked handled. If
         // conversion fails, Value stays a string and Handled stays false. An empty string is kept
         // as "" and marked handled; the change handlers then map it to 0.
         if (e.Value is string)
         {
            if (!e.Value.ToString().Equals(""))
            {
               try
               {
                  e.Value = Convert.ToDouble(e.Value);
                  e.Handled = true;
               }
               catch { }
            }
            else
               e.Handled = true;
         }
      }
      /// <summary>
      /// Die Deckeneigengewichte aktualisieren.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void selfWeight1_EditValueChanged(object sender, System.EventArgs e)
      {
         try
         {
            double selfW = 0;

            // Empty text is stored as 0 rather than rejected, so clearing the field resets
            // SelfWeight1.
            if (string.Empty != selfWeight1.EditValue.ToString())
               selfW = Convert.ToDouble(selfWeight1.EditValue);
            else
               selfW = 0;

            ((MaterialSlab)curType).SelfWeight1 = selfW;
         }
         catch (System.Exception exc)
         {
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Aktivierung des Textfelds selfWeight1 für die Eingabe verhindern
      /// (es wird nur als grauer Kasten dargestellt).
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void selfWeight1_EnabledChanged(object sender, System.EventArgs e)
      {
         // Forces the editor back to disabled whenever anything enables it, for example a parent
         // toggling Enabled. Setting false while already false raises no further EnabledChanged,
         // so this does not recurse.
         selfWeight1.Enabled = false;
      }
      /// <summary>
      /// Die Deckeneigengewichte aktualisieren.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void selfWeight2_EditValueChanged(object sender, System.EventArgs e)
      {
         try
         {
            double selfW = 0;

            // As for selfWeight1: empty text stores 0 in SelfWeight2, and a conversion error only
            // shows a message box.
            if (string.Empty != selfWeight2.EditValue.ToString())
               selfW = Convert.ToDouble(selfWeight2.EditValue);
            else
               selfW = 0;

            ((MaterialSlab)curType).SelfWeight2 = selfW;
         }
         catch (System.Exception exc)
         {
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// LiveLoad für die Deckenart aktualisieren
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void liveLoad1_EditValueChanged(object sender, System.EventArgs e)
      {
         try
         {
            double liveLoad = 0;

            // Empty text stores 0 in LiveLoad1; values from the dialog arrive here too, because
            // the dialog sets EditValue.
            if (string.Empty != liveLoad1.EditValue.ToString())
               liveLoad = Convert.ToDouble(liveLoad1.EditValue);
            else
               liveLoad = 0;

            ((MaterialSlab)curType).LiveLoad1 = liveLoad;
         }
         catch (System.Exception exc)
         {
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Slab_Weight_Coefficient für die Deckenart aktualisieren
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void slabWeightCoefficient1_EditValueChanged(object sender, System.EventArgs e)
      {
         try
         {
            double cC = 0;

            // Empty text stores 0 in CombinationCoefficient1; the editor displays the value with
            // one decimal (f1).
            if (string.Empty != slabWeightCoefficient1.EditValue.ToString())
               cC = Convert.ToDouble(slabWeightCoefficient1.EditValue);
            else
               cC = 0;

            ((MaterialSlab)curType).CombinationCoefficient1 = cC;
         }
         catch (System.Exception exc)
         {
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Kombinationsbeiwert Psi_0 für die Deckenart aktualisieren
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonEdit_psi0_1_EditValueChanged(object sender, EventArgs e)
      {
         try
         {
            double cC = 0;

            // Unlike the other handlers, this one also treats a null EditValue as 0. The editor
            // and its label are created hidden.
            if (buttonEdit_psi0_1.EditValue != null && string.Empty != buttonEdit_psi0_1.EditValue.ToString())
               cC = Convert.ToDouble(buttonEdit_psi0_1.EditValue);
            else
               cC = 0;

            ((MaterialSlab)curType).psi_0_1 = cC;
         }
         catch (System.Exception exc)
         {
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Eingabemaske für das Aufsatteln der Verkehrslasten aufrufen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void liveLoad1_ButtonPressed(object sender, ButtonPressedEventArgs e)
      {
         // Declared outside the try so the catch can dispose a dialog that threw during
         // ShowDialog.
         DoubleInputForm dlg = null;

         try
         {
            // norm builds the dialog from the current LiveLoad1 value; a null result means no
            // dialog is shown and nothing changes.
            dlg = norm.GiveLiveLoadDlg(((MaterialSlab)curType).LiveLoad1);
            if (dlg != null)
            {
               if (dlg.ShowDialog() == DialogResult.OK)
               {
                  // Setting EditValue raises liveLoad1_EditValueChanged, which stores the accepted
                  // value in curType; Cancel leaves both unchanged.
                  liveLoad1.EditValue = dlg.Value;
               }
               dlg.Dispose();
            }
         }
         catch (Exception exc)
         {
            // Disposes the dialog on the error path as well, since the Dispose in the try was
            // skipped.
            if (dlg != null) dlg.Dispose();
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Eingabemaske für Kombinationsbeiwert aufrufen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void slabWeightCoefficient1_ButtonPressed(object sender, ButtonPressedEventArgs e)
      {
         DoubleInputForm dlg = null;

         try
         {
            // Same flow as the live-load button: norm supplies the dialog for
            // CombinationCoefficient1, and the editor's change handler stores an accepted value.
            dlg = norm.GiveCombCoeffDlg(((MaterialSlab)curType).CombinationCoefficient1);
            if (dlg != null)
            {
               if (dlg.ShowDialog() == DialogResult.OK)
               {
                  slabWeightCoefficient1.EditValue = dlg.Value;
               }
               dlg.Dispose();
            }
         }
         catch (Exception exc)
         {
            if (dlg != null) dlg.Dispose();
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Eingabemaske für Psi0-Wert aufrufen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonEdit_psi0_1_ButtonPressed(object sender, ButtonPressedEventArgs e)
      {
         DoubleInputForm dlg = null;

         try
         {
            // Same flow for psi_0_1 using norm.Give_psi0Dlg; this button sits on an editor that is
            // created hidden.
            dlg = norm.Give_psi0Dlg(((MaterialSlab)curType).psi_0_1);
            if (dlg != null)
            {
               if (dlg.ShowDialog() == DialogResult.OK)
               {
                  buttonEdit_psi0_1.EditValue = dlg.Value;
               }
               dlg.Dispose();
            }
         }
         catch (Exception exc)
         {
            if (dlg != null) dlg.Dispose();
            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      /// <summary>
      /// Nach Änderung der Rohdichte das Eigengewicht neu ermitteln (Änderungen wirken sofort)
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
      {
         // The row is found by the display text of column 0, matched by its "Rohdichte" prefix,
         // which is the same key the curType indexer is read with. Edits to other rows do nothing
         // here.
         if (e.Node.GetDisplayText(0).StartsWith("Rohdichte"))
         {
            if (curType is MaterialSlab)
            {
               // Recomputes only selfWeight1 from the unchanged thickness, with the same formula
               // as thickness_EditValueChanged. This overwrites any SelfWeight1 value that was
               // loaded from storage.
               if (thickness.EditValue != null)
                  selfWeight1.EditValue = Convert.ToDouble(thickness.EditValue) / 1000
                     * Convert.ToDouble(curType["Rohdichte"])         // g/cm³
                     / 1000 * 10;                                     // Zeug auf kN/m²
               else
                  selfWeight1.EditValue = 0d;
            }
            // Reloads the tree so that the edited row and any dependent rows show the current
            // values of curType.
            propertyTree.RefreshDataSource();
         }
      }
      #endregion

      #region Vom Windows-Formular-Designer generierter Code
      /// <summary>
      /// Disposes the designer container when it exists, then lets the base control dispose its own
      /// parts.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// Creates this control's editors and wires their handlers. typeName, labelControl2 and
      /// propertyGroup are inherited and are only resized, positioned or filled here.
      /// BeginInit/SuspendLayout and the matching EndInit/ResumeLayout bracket the setup so the
      /// controls are laid out once at the end.
      /// </summary>
      private void InitializeComponent()
      {
         this.thickness = new DevExpress.XtraEditors.SpinEdit();
         this.labelmm = new DevExpress.XtraEditors.LabelControl();
         this.labelWidth = new DevExpress.XtraEditors.LabelControl();
         this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
         this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
         this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
         this.selfWeight1 = new DevExpress.XtraEditors.TextEdit();
         this.label13 = new System.Windows.Forms.Label();
         this.liveLoad1 = new DevExpress.XtraEditors.ButtonEdit();
         this.slabWeightCoefficient1 = new DevExpress.XtraEditors.ButtonEdit();
         this.loadGroup1 = new DevExpress.XtraEditors.GroupControl();
         this.buttonEdit_psi0_1 = new DevExpress.XtraEditors.ButtonEdit();
         this.selfWeight2 = new DevExpress.XtraEditors.TextEdit();
         this.label1 = new System.Windows.Forms.Label();
         this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
         ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
         this.propertyGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).BeginInit();
         this.loadGroup1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // typeName
         // 
         this.typeName.Location = new System.Drawing.Point(81, 22);
         this.typeName.Size = new System.Drawing.Size(207, 20);
         // 
         // labelControl2
         // 
         this.labelControl2.TabIndex = 6;
         // 
         // propertyGroup
         // 
         this.propertyGroup.Controls.Add(this.labelControl5);
         this.propertyGroup.Controls.Add(this.label1);
         this.propertyGroup.Controls.Add(this.selfWeight2);
         this.propertyGroup.Controls.Add(this.loadGroup1);
         this.propertyGroup.Controls.Add(this.selfWeight1);
         this.propertyGroup.Controls.Add(this.label13);
         this.propertyGroup.Controls.Add(this.labelControl4);
         this.propertyGroup.Controls.Add(this.labelControl3);
         this.propertyGroup.Controls.Add(this.labelControl1);
         this.propertyGroup.Controls.Add(this.thickness);
         this.propertyGroup.Controls.Add(this.labelmm);
         this.propertyGroup.Controls.Add(this.labelWidth);
         this.propertyGroup.Size = new System.Drawing.Size(302, 357);
         this.propertyGroup.Text = "Eigenschaften";
         this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
         this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
         this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
         this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
         this.propertyGroup.Controls.SetChildIndex(this.thickness, 0);
         this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
         this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
         this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
         this.propertyGroup.Controls.SetChildIndex(this.label13, 0);
         this.propertyGroup.Controls.SetChildIndex(this.selfWeight1, 0);
         this.propertyGroup.Controls.SetChildIndex(this.loadGroup1, 0);
         this.propertyGroup.Controls.SetChildIndex(this.selfWeight2, 0);
         this.propertyGroup.Controls.SetChildIndex(this.label1, 0);
         this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
         // 
         // thickness
         // 
         this.thickness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
         this.thickness.Location = new System.Drawing.Point(81, 75);
         this.thickness.Name = "thickness";
         this.thickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.thickness.Properties.IsFloatValue = false;
         this.thickness.Properties.Mask.EditMask = "N00";
         this.thickness.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
         this.thickness.Size = new System.Drawing.Size(73, 20);
         this.thickness.TabIndex = 1;
         this.thickness.EditValueChanged += new System.EventHandler(this.thickness_EditValueChanged);
         // 
         // labelmm
         // 
         this.labelmm.Location = new System.Drawing.Point(160, 79);
         this.labelmm.Name = "labelmm";
         this.labelmm.Size = new System.Drawing.Size(16, 13);
         this.labelmm.TabIndex = 9;
         this.labelmm.Text = "mm";
         // 
         // labelWidth
         // 
         this.labelWidth.Location = new System.Drawing.Point(6, 79);
         this.labelWidth.Name = "labelWidth";
         this.labelWidth.Size = new System.Drawing.Size(69, 13);
         this.labelWidth.TabIndex = 8;
         this.labelWidth.Text = "Deckenstärke:";
         // 
         // labelControl1
         // 
         this.labelControl1.Location = new System.Drawing.Point(6, 196);
         this.labelControl1.Name = "labelControl1";
         this.labelControl1.Size = new System.Drawing.Size(126, 13);
         this.labelControl1.TabIndex = 14;
         this.labelControl1.Text = "Kombinationsbeiwert ψ_2:";
         // 
         // labelControl3
         // 
         this.labelControl3.Location = new System.Drawing.Point(6, 168);
         this.labelControl3.Name = "labelControl3";
         this.labelControl3.Size = new System.Drawing.Size(103, 13);
         this.labelControl3.TabIndex = 13;
         this.labelControl3.Text = "Verkehrslast [kN/m²]:";
         // 
         // labelControl4
         // 
         this.labelControl4.Location = new System.Drawing.Point(6, 118);
         this.labelControl4.Name = "labelControl4";
         this.labelControl4.Size = new System.Drawing.Size(67, 13);
         this.labelControl4.TabIndex = 10;
         this.labelControl4.Text = "Eigengewicht:";
         // 
         // selfWeight1
         // 
         this.selfWeight1.Enabled = false;
         this.selfWeight1.EnterMoveNextControl = true;
         this.selfWeight1.Location = new System.Drawing.Point(81, 114);
         this.selfWeight1.Name = "selfWeight1";
         this.selfWeight1.Properties.Appearance.Options.UseTextOptions = true;
         this.selfWeight1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.selfWeight1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
         this.selfWeight1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.selfWeight1.Properties.AppearanceFocused.Options.UseTextOptions = true;
         this.selfWeight1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.selfWeight1.Properties.DisplayFormat.FormatString = "f1";
         this.selfWeight1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.selfWeight1.Properties.EditFormat.FormatString = "f1";
         this.selfWeight1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.selfWeight1.Size = new System.Drawing.Size(59, 20);
         this.selfWeight1.TabIndex = 3;
         this.selfWeight1.Tag = "2";
         this.selfWeight1.ToolTip = "Deckeneigengewicht + Aufbaulasten";
         this.selfWeight1.EditValueChanged += new System.EventHandler(this.selfWeight1_EditValueChanged);
         this.selfWeight1.EnabledChanged += new System.EventHandler(this.selfWeight1_EnabledChanged);
         this.selfWeight1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
         this.selfWeight1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
         this.selfWeight1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(146, 118);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(46, 13);
         this.label13.TabIndex = 11;
         this.label13.Text = "kN/m² +";
         // 
         // liveLoad1
         // 
         this.liveLoad1.EditValue = "";
         this.liveLoad1.EnterMoveNextControl = true;
         this.liveLoad1.Location = new System.Drawing.Point(6, 22);
         this.liveLoad1.Name = "liveLoad1";
         this.liveLoad1.Properties.Appearance.Options.UseTextOptions = true;
         this.liveLoad1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.liveLoad1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
         this.liveLoad1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.liveLoad1.Properties.AppearanceFocused.Options.UseTextOptions = true;
         this.liveLoad1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.liveLoad1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.liveLoad1.Properties.DisplayFormat.FormatString = "f2";
         this.liveLoad1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.liveLoad1.Properties.EditFormat.FormatString = "f2";
         this.liveLoad1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.liveLoad1.Size = new System.Drawing.Size(55, 20);
         this.liveLoad1.TabIndex = 0;
         this.liveLoad1.Tag = "2";
         this.liveLoad1.EditValueChanged += new System.EventHandler(this.liveLoad1_EditValueChanged);
         this.liveLoad1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
         this.liveLoad1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
         this.liveLoad1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
         this.liveLoad1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.liveLoad1_ButtonPressed);
         // 
         // slabWeightCoefficient1
         // 
         this.slabWeightCoefficient1.Location = new System.Drawing.Point(6, 50);
         this.slabWeightCoefficient1.Name = "slabWeightCoefficient1";
         this.slabWeightCoefficient1.Properties.Appearance.Options.UseTextOptions = true;
         this.slabWeightCoefficient1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.slabWeightCoefficient1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
         this.slabWeightCoefficient1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.slabWeightCoefficient1.Properties.AppearanceFocused.Options.UseTextOptions = true;
         this.slabWeightCoefficient1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.slabWeightCoefficient1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.slabWeightCoefficient1.Properties.DisplayFormat.FormatString = "f1";
         this.slabWeightCoefficient1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.slabWeightCoefficient1.Properties.EditFormat.FormatString = "f1";
         this.slabWeightCoefficient1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.slabWeightCoefficient1.Size = new System.Drawing.Size(55, 20);
         this.slabWeightCoefficient1.TabIndex = 1;
         this.slabWeightCoefficient1.Tag = "2";
         this.slabWeightCoefficient1.EditValueChanged += new System.EventHandler(this.slabWeightCoefficient1_EditValueChanged);
         this.slabWeightCoefficient1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
         this.slabWeightCoefficient1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
         this.slabWeightCoefficient1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
         this.slabWeightCoefficient1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.slabWeightCoefficient1_ButtonPressed);
         // 
         // loadGroup1
         // 
         this.loadGroup1.AppearanceCaption.Options.UseTextOptions = true;
         this.loadGroup1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.loadGroup1.Controls.Add(this.buttonEdit_psi0_1);
         this.loadGroup1.Controls.Add(this.slabWeightCoefficient1);
         this.loadGroup1.Controls.Add(this.liveLoad1);
         this.loadGroup1.Location = new System.Drawing.Point(138, 142);
         this.loadGroup1.Name = "loadGroup1";
         this.loadGroup1.Size = new System.Drawing.Size(67, 102);
         this.loadGroup1.TabIndex = 5;
         // 
         // buttonEdit_psi0_1
         // 
         this.buttonEdit_psi0_1.Location = new System.Drawing.Point(6, 76);
         this.buttonEdit_psi0_1.Name = "buttonEdit_psi0_1";
         this.buttonEdit_psi0_1.Properties.Appearance.Options.UseTextOptions = true;
         this.buttonEdit_psi0_1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.buttonEdit_psi0_1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
         this.buttonEdit_psi0_1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.buttonEdit_psi0_1.Properties.AppearanceFocused.Options.UseTextOptions = true;
         this.buttonEdit_psi0_1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.buttonEdit_psi0_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatString = "f1";
         this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.buttonEdit_psi0_1.Properties.EditFormat.FormatString = "f1";
         this.buttonEdit_psi0_1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.buttonEdit_psi0_1.Size = new System.Drawing.Size(55, 20);
         this.buttonEdit_psi0_1.TabIndex = 2;
         this.buttonEdit_psi0_1.Tag = "2";
         this.buttonEdit_psi0_1.Visible = false;
         this.buttonEdit_psi0_1.EditValueChanged += new System.EventHandler(this.buttonEdit_psi0_1_EditValueChanged);
         this.buttonEdit_psi0_1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
         this.buttonEdit_psi0_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
         this.buttonEdit_psi0_1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
         this.buttonEdit_psi0_1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_psi0_1_ButtonPressed);
         // 
         // selfWeight2
         // 
         this.selfWeight2.EnterMoveNextControl = true;
         this.selfWeight2.Location = new System.Drawing.Point(194, 114);
         this.selfWeight2.Name = "selfWeight2";
         this.selfWeight2.Properties.Appearance.Options.UseTextOptions = true;
         this.selfWeight2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.selfWeight2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
         this.selfWeight2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.selfWeight2.Properties.AppearanceFocused.Options.UseTextOptions = true;
         this.selfWeight2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.selfWeight2.Properties.DisplayFormat.FormatString = "f1";
         this.selfWeight2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.selfWeight2.Properties.EditFormat.FormatString = "f1";
         this.selfWeight2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.selfWeight2.Size = new System.Drawing.Size(59, 20);
         this.selfWeight2.TabIndex = 4;
         this.selfWeight2.Tag = "2";
         this.selfWeight2.ToolTip = "Deckeneigengewicht + Aufbaulasten";
         this.selfWeight2.EditValueChanged += new System.EventHandler(this.selfWeight2_EditValueChanged);
         this.selfWeight2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
         this.selfWeight2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
         this.selfWeight2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(259, 118);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(37, 13);
         this.label1.TabIndex = 12;
         this.label1.Text = "kN/m²";
         // 
         // labelControl5
         // 
         this.labelControl5.Location = new System.Drawing.Point(6, 221);
         this.labelControl5.Name = "labelControl5";
         this.labelControl5.Size = new System.Drawing.Size(126, 13);
         this.labelControl5.TabIndex = 501;
         this.labelControl5.Text = "Kombinationsbeiwert ψ_0:";
         this.labelControl5.Visible = false;
         // 
         // MaterialSlab_EditControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "MaterialSlab_EditControl";
         this.Size = new System.Drawing.Size(302, 357);
         ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
         this.propertyGroup.ResumeLayout(false);
         this.propertyGroup.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).EndInit();
         this.loadGroup1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
