using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;



namespace ZALRINIX
{
	public partial class MainForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Finishes control setup, then ends initialization and resumes layout, so call it last.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.textEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit1.Size = new System.Drawing.Size(68, 20);
			this.textEdit1.TabIndex = 0;

			this.textEdit2.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.textEdit2.EnterMoveNextControl = true;
			this.textEdit2.Location = new System.Drawing.Point(148, 3);
			this.textEdit2.Name = "textEdit2";
			this.textEdit2.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.textEdit2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit2.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.textEdit2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit2.Properties.DisplayFormat.FormatString = "f1";
			this.textEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit2.Properties.EditFormat.FormatString = "f1";
			this.textEdit2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit2.Size = new System.Drawing.Size(68, 20);
			this.textEdit2.TabIndex = 1;
			//
			// labelControl16
			// 
			this.labelControl16.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelControl16.Location = new System.Drawing.Point(126, 8);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(16, 13);
			this.labelControl16.TabIndex = 7;
			this.labelControl16.Text = "Y1:";
			this.labelControl17.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelControl17.Location = new System.Drawing.Point(102, 8);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(13, 13);
			this.labelControl17.TabIndex = 6;
			this.labelControl17.Text = "cm";
			// 
			// labelControl18
			// 
			this.labelControl18.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelControl18.Location = new System.Drawing.Point(222, 8);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(13, 13);
			this.labelControl18.TabIndex = 8;
			this.labelControl18.Text = "cm";
			this.labelControl19.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelControl19.Location = new System.Drawing.Point(222, 8);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(13, 13);
			this.labelControl19.TabIndex = 6;
			this.labelControl19.Text = "cm";
			this.labelControl20.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelControl20.Location = new System.Drawing.Point(6, 8);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(10, 13);
			this.labelControl20.TabIndex = 3;
			this.labelControl20.Text = "X:";
			this.textEdit3.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.textEdit3.EnterMoveNextControl = true;
			this.textEdit3.Location = new System.Drawing.Point(148, 3);
			this.textEdit3.Name = "textEdit3";
			this.textEdit3.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit3.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.textEdit3.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit3.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.textEdit3.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit3.Properties.DisplayFormat.FormatString = "f1";
			this.textEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit3.Properties.EditFormat.FormatString = "f1";
			this.textEdit3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit3.Size = new System.Drawing.Size(68, 20);
			this.textEdit3.TabIndex = 1;
			//
			// labelControl21
			// 
			this.labelControl21.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelControl21.Location = new System.Drawing.Point(126, 8);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(10, 13);
			this.labelControl21.TabIndex = 5;
			this.labelControl21.Text = "Y:";
			// 
			// labelControl22
			// 
			this.labelControl22.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelControl22.Location = new System.Drawing.Point(102, 8);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(13, 13);
			this.labelControl22.TabIndex = 4;
			this.labelControl22.Text = "cm";
			this.textEdit4.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.textEdit4.EnterMoveNextControl = true;
			this.textEdit4.Location = new System.Drawing.Point(28, 3);
			this.textEdit4.Name = "textEdit4";
			this.textEdit4.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit4.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.textEdit4.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit4.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.textEdit4.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit4.Properties.DisplayFormat.FormatString = "f1";
			this.textEdit4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit4.Properties.EditFormat.FormatString = "f1";
			this.textEdit4.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit4.Size = new System.Drawing.Size(68, 20);
			this.textEdit4.TabIndex = 0;
			// 
			// menuHelpItemLicenceProducts
			// 
			this.menuHelpItemLicenceProducts.Caption = "Zulassungsprodukte";
			this.menuHelpItemLicenceProducts.Id = 64;
			this.menuHelpItemLicenceProducts.Name = "menuHelpItemLicenceProducts";
			this.menuHelpItemLicenceProducts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpItemLicenceProducts_ItemClick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1272, 953);
			this.Controls.Add(this.splitContainerControlVert);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.LookAndFeel.SkinName = "Money Twins";
			this.Name = "MainForm";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.toolTipController.SetSuperTip(this, null);
			this.Text = "M-DESIGN";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlVert)).EndInit();
			this.splitContainerControlVert.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz1)).EndInit();
			this.splitContainerControlHorz1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBuildingTree)).EndInit();
			this.groupBuildingTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buildingTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposBuilding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposEQZone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposNrOfFloors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposNormDependent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposWind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposGridParams)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.normBoxGroup)).EndInit();
			this.normBoxGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxNorm.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDraw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz2)).EndInit();
			this.splitContainerControlHorz2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.floorTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposFloorHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabFloor)).EndInit();
			this.tabFloor.ResumeLayout(false);
			this.tabPageWalls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWallProperties)).EndInit();
			this.xtraTabControlWallProperties.ResumeLayout(false);
			this.xtraTabPageWallProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.allFloorsWallCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newWallGroup)).EndInit();
			this.newWallGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.point2Group)).EndInit();
			this.point2Group.ResumeLayout(false);
			this.point2Group.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.newWallX2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newWallY2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.point1Group)).EndInit();
			this.point1Group.ResumeLayout(false);
			this.point1Group.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.newWallX1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newWallY1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointWallsGroup)).EndInit();
			this.refPointWallsGroup.ResumeLayout(false);
			this.refPointWallsGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.refPointWallsY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointWallsX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryGroup)).EndInit();
			this.masonryGroup.ResumeLayout(false);
			this.masonryGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrPanel)).EndInit();
			this.roofLoadDistrPanel.ResumeLayout(false);
			this.roofLoadDistrPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrRadioManual.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrRadioAuto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeListDistrRoofLoad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposRoofLoadDistr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrCheckPercent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrCheckLinear.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxMaterial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wallTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposWallsPointEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposWallsNoEdit)).EndInit();
			this.tabPageSupports.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSupportProperties)).EndInit();
			this.xtraTabControlSupportProperties.ResumeLayout(false);
			this.xtraTabPageSupportProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.supportPropsGroup)).EndInit();
			this.supportPropsGroup.ResumeLayout(false);
			this.supportPropsGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxSupMaterial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allFloorsSupportCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newSupportGroup)).EndInit();
			this.newSupportGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.newSupportY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newSupportX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSupportGroup)).EndInit();
			this.refPointSupportGroup.ResumeLayout(false);
			this.refPointSupportGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.refPointSupportY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSupportX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.supportData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposSupportPointEdit)).EndInit();
			this.tabPageSlabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSlabProperties)).EndInit();
			this.xtraTabControlSlabProperties.ResumeLayout(false);
			this.xtraTabPageSlabProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.slabMaterialPanel)).EndInit();
			this.slabMaterialPanel.ResumeLayout(false);
			this.slabMaterialPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.allFloorsSlabMaterialCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxSlabMaterial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roofMaterialGroup)).EndInit();
			this.roofMaterialGroup.ResumeLayout(false);
			this.roofMaterialGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxRoofMaterial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allFloorsSlabCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newPointSlabGroup)).EndInit();
			this.newPointSlabGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.newPointSlabX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.newPointSlabY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSlabGroup)).EndInit();
			this.refPointSlabGroup.ResumeLayout(false);
			this.refPointSlabGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.refPointSlabY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSlabX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bracedSlab.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slabData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposPointEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposNoEdit)).EndInit();
			this.contextMenuStripPanelDraw.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
