/*
 * An edit control for a concrete wall material that keeps a concrete-type combo box and a property
 * tree in step with the current type. Picking a concrete writes its density, moduli, strength and
 * expansion coefficient into the type and refreshes the tree. Editing the density in the tree
 * recomputes the first modulus from the new value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;


namespace ZALRINIX
{
    using System;
    using DevExpress.XtraEditors;

	/// <summary>
	/// Eingabe-Steuerelement für Mauerwerk aus Beton.
	/// </summary>
	////////////////////////////////////////////////////////////////////////////////////////
	// MaterialWallConcrete_EditControl ////////////////////////////////////////////////////
	////////////////////////////////////////////////////////////////////////////////////////
    public class MaterialWallConcrete_EditControl : MaterialWall_EditControl
	{
		private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
		protected DevExpress.XtraEditors.LabelControl labelConcrete;

		/// <summary>
		/// Benutzte Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer container is created only when designer components need it, so it
				// can be null here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}

        #region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelmm
            // 
            this.labelmm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelmm.Location = new System.Drawing.Point(147, 107);
            this.labelmm.TabIndex = 7;
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelWidth.Location = new System.Drawing.Point(8, 107);
            this.labelWidth.TabIndex = 6;
            // 
            // masonryWidth
            // 
            this.masonryWidth.Location = new System.Drawing.Point(68, 103);
            this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.Mask.EditMask = "N00";
            this.masonryWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // 
            // labelControl2
            // 
            this.labelControl2.TabIndex = 4;
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.concreteType);
            this.propertyGroup.Controls.Add(this.labelConcrete);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelConcrete, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.concreteType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Size = new System.Drawing.Size(302, 239);
            // 
            // concreteType
            // 
            this.concreteType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.concreteType.Location = new System.Drawing.Point(68, 75);
            this.concreteType.Name = "concreteType";
            this.concreteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.concreteType.Size = new System.Drawing.Size(100, 20);
            this.concreteType.TabIndex = 1;
            this.concreteType.SelectedIndexChanged += new System.EventHandler(this.concreteType_SelectedIndexChanged);
            // 
            // labelConcrete
            // 
            this.labelConcrete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelConcrete.Location = new System.Drawing.Point(8, 79);
            this.labelConcrete.Name = "labelConcrete";
            this.labelConcrete.Size = new System.Drawing.Size(32, 13);
            this.labelConcrete.TabIndex = 5;
            this.labelConcrete.Text = "Beton:";
            // 
            // MaterialWallConcrete_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MaterialWallConcrete_EditControl";
            this.Size = new System.Drawing.Size(302, 239);
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Der Standardkonstruktor (für den Designer).
        /// </summary>
        public MaterialWallConcrete_EditControl()
        {
            InitializeComponent();
        }

        public MaterialWallConcrete_EditControl( MaterialWallConcrete selectedType, Norm usedNorm)
			: base(( MaterialWall) selectedType, usedNorm)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			// Combo entries are added in enum order without `none`, so combo index i is read back
			// as enum value i + 1 below.
			foreach( Concrete.ConcreteTypes cType in System.Enum.GetValues( typeof( Concrete.ConcreteTypes)))
			{
				if( cType != Concrete.ConcreteTypes.none)
					concreteType.Properties.Items.Add( Concrete.ConcreteTypeNames [ ( int) cType]);
			}

			// Listens to tree edits so that a changed density can update the modulus that depends
			// on it.
			propertyTree.CellValueChanged += new CellValueChangedEventHandler( propertyTree_CellValueChanged);

			// Setting the index raises SelectedIndexChanged, which overwrites the derived values
			// in curType with those of the stored concrete type.
			if( curType != null)
                concreteType.SelectedIndex = (int)((MaterialWallConcrete)curType).ConcreteType - 1;
		}

		public override MType CurType
		{
			get
			{
				return base.CurType;
			}
			set
			{
				// The base setter runs first so that curType already holds the new value when the
				// combo is synced.
				base.CurType = value;

				if( curType != null)
                    concreteType.SelectedIndex = (int)((MaterialWallConcrete)curType).ConcreteType - 1;
			}
		}

		private void concreteType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            try
            {
                if (curType != null)
                {
                    ((MaterialWallConcrete)curType).ConcreteType =
                        (Concrete.ConcreteTypes)System.Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(concreteType.SelectedIndex + 1);

                    if (concreteType.SelectedIndex != -1)
                    {
                        // Density is stored first because both moduli below read it back from
                        // curType.
                        curType["Rohdichte"] = Concrete.GetRhoVal(concreteType.SelectedIndex);
                        curType["Elastizitätsmodul"] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));
                        curType["Elastizitäts-Modul"] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));
                        curType["Zylinderdruckfestigkeit"] = Concrete.GetFckVal(concreteType.SelectedIndex);
                        curType["Temperaturausdehnungskoeff."] = Concrete.GetAlphaTVal(concreteType.SelectedIndex);
                    }
                    else
                    {
                        curType["Rohdichte"] = 0.0;
                        curType["Elastizitätsmodul"] = 0.0;
                        curType["Elastizitäts-Modul"] = 0.0;
                        curType["Zylinderdruckfestigkeit"] = 0.0;

                    }
                    // The tree only shows the new values after its data source is refreshed.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and not rethrown, so the combo keeps its new
                // selection.
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// The row is found by the start of its first-column text, and the modulus is computed
			// from the edited value instead of the stored one.
			if( e.Node.GetDisplayText( 0).StartsWith( "Rohdichte"))
			{
				if( concreteType.SelectedIndex != -1)
					curType["Elastizitätsmodul"] = Concrete.GetEModVal( concreteType.SelectedIndex, Convert.ToDouble( e.Value));

                propertyTree.RefreshDataSource();
			}
		}
	}
}
