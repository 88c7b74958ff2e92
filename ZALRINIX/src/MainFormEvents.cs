/*
 * Handles the main form's events for the roof-load distribution controls and the support table,
 * editing the in-memory building model of the current floor. Handlers share the building, curFloor
 * and needSave state. Most handlers that change data call Save_undo first so the change can be
 * undone. After a change they refresh the supDlg support list at its old scroll position and
 * invalidate panelDraw, and sometimes wallDlg, so the drawings follow the model. The validation
 * helpers return an error text through an out parameter, and every handler shows any exception in
 * a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace ZALRINIX
{
	partial class MainForm : DevExpress.XtraEditors.XtraForm
	{
		#region Normabhängige Validierung der Eingaben
		/// <summary>
		/// Recomputes the wall's line with calcLine before checking, since the checks read X1 to
		/// Y2. Every failed rule adds a line, so errorMessage can hold several messages and is
		/// empty when the wall is valid.
		/// </summary>
		private bool validateWall(Wall w, Floor floor, out string errorMessage)
		{
			bool isValid = true;
			StringBuilder message = new StringBuilder();

			w.calcLine();
			// A coordinate of exactly 0 passes; only strictly negative values fail.
			if (w.X1 < 0 || w.X2 < 0 || w.Y1 < 0 || w.Y2 < 0)
			{
				isValid = false;
				message.AppendLine("Die Absolutkoordinaten der Wandscheiben müssen positiv sein.");
			}

			// Identical end points, e.g. (2,3) to (2,3), give a zero-length wall.
			if (w.X1 == w.X2 && w.Y1 == w.Y2)
			{
				isValid = false;
				message.AppendLine("Die Länge von Wandscheiben darf nicht 0 sein.");
			}

			errorMessage = message.ToString();
			return isValid;
		}
		#endregion

		#region Ereignisse für sonstige Komponenten
		#region Ereignisse für Radiobuttons und Checkboxen
		/// <summary>
		/// Setting the percent checkbox fires roofLoadDistrCheckPercent_CheckedChanged, so the
		/// manual radio and the percent mode stay in step; the tree's selection is then cleared.
		/// </summary>
		private void roofLoadDistrRadioManual_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.roofLoadDistrCheckPercent.Checked = this.roofLoadDistrRadioManual.Checked;
				this.treeListDistrRoofLoad.Selection.Clear();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Linear mode shows the percent column read-only and selects the tree rows of all walls
		/// already flagged RoofLoadBearing. It also unchecks the percent box, so the two modes
		/// exclude each other.
		/// </summary>
		private void roofLoadDistrCheckLinear_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.roofLoadDistrCheckLinear.Checked)
				{
					this.columnRoofLoadPercent.Visible = true;
					this.columnRoofLoadPercent.OptionsColumn.AllowEdit = false;

					List<TreeListNode> selectedNodes = new List<TreeListNode>();

					foreach (Wall wall in this.building.floors[this.curFloor].walls)
					{
						if (wall.RoofLoadBearing)
						{
							// The tree node is looked up by the wall's list index, which relies on
							// the tree rows being in the same order as the floor's wall list.
							selectedNodes.Add(this.treeListDistrRoofLoad.Nodes[this.building.floors[this.curFloor].walls.IndexOf(wall)]);
						}
					}

					this.treeListDistrRoofLoad.Selection.Set(selectedNodes);

					// Unchecking percent runs its handler nested here; it sees linear checked, so
					// it keeps the column visible but sets the tree's Enabled to false.
					this.roofLoadDistrCheckPercent.Checked = false;
				}
				else if (!this.roofLoadDistrCheckPercent.Checked)
				{
					// The column is hidden only when neither mode is active.
					this.columnRoofLoadPercent.Visible = false;
				}

				// Runs after the nested percent handler, so it re-enables the tree for linear
				// mode. Swapping this with the uncheck above would leave the tree disabled.
				this.treeListDistrRoofLoad.Enabled = this.roofLoadDistrCheckLinear.Checked;
				setRoofLoadDistribution();
				this.needSave = true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Percent mode makes the percent column editable and unchecks linear. The nested linear
		/// handler disables the tree, and the assignment below enables it again.
		/// </summary>
		private void roofLoadDistrCheckPercent_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.roofLoadDistrCheckPercent.Checked)
				{
					this.columnRoofLoadPercent.Visible = true;
					this.columnRoofLoadPercent.OptionsColumn.AllowEdit = true;

					this.roofLoadDistrCheckLinear.Checked = false;
				}
				else if (!this.roofLoadDistrCheckLinear.Checked)
				{
					this.columnRoofLoadPercent.Visible = false;
				}
				
				this.treeListDistrRoofLoad.Enabled = this.roofLoadDistrCheckPercent.Checked;
				setRoofLoadDistribution();
				this.needSave = true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion Ereignisse für Radiobuttons und Checkboxen

		#region Ereignisse für Eingabedialoge
		private void treeListDistrRoofLoad_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// internalTreeListRoofDistrUpdate blocks re-entry, because Selection.Set below
				// fires this event again.
				if (null != this.building && !this.internalTreeListRoofDistrUpdate)
				{
					this.internalTreeListRoofDistrUpdate = true;

					double denominator = 0d;
					
					// Für die "linear" Option gibt es keine manuellen Änderungen.
					// Die Kontrollkästchen werden immer entsprechend der Auswahl angepasst.
					if (this.roofLoadDistrCheckLinear.Checked)
					{
						// Berechnung der Verhältnisbeiwerte für die Wandscheiben
						// Schritt 1: Ermittlung des Nenners
						for (int j = 0; j < this.building.floors[this.curFloor].walls.Count; j++)
						{
							// Positions j are matched against the indices held in
							// RoofDistrSelectedWallIds.
							if (this.RoofDistrSelectedWallIds.Contains(j))
							{
								// Only selected walls enter the denominator. With nothing selected
								// it stays 0, but nothing is divided by it, because every wall
								// then gets factor 0.
								denominator += this.building.floors[this.curFloor].walls[j].Length;
							}
						}
						// Schritt 2: Setzen der Verhältnisbeiwerte
						for (int j = 0; j < this.building.floors[this.curFloor].walls.Count; j++)
						{
							if (this.RoofDistrSelectedWallIds.Contains(j))
							{
								// Each selected wall gets its share of the total selected length.
								// For example, selected walls of length 4 and 6 give a denominator
								// of 10 and factors 0.4 and 0.6.
								this.building.floors[this.curFloor].walls[j].RoofLoadDistrFactor = this.building.floors[this.curFloor].walls[j].Length / denominator;
							}
							else
							{
								this.building.floors[this.curFloor].walls[j].RoofLoadDistrFactor = 0.0d;
							}
							// The RoofLoadBearing flag follows the selection, so the linear
							// checkbox handler can rebuild the same selection from the model
							// later.
							this.building.floors[this.curFloor].walls[j].RoofLoadBearing = this.RoofDistrSelectedWallIds.Contains(j);
						}
						// Refreshes the tree so the new factors show before the selection is
						// rebuilt from the flags.
						this.treeListDistrRoofLoad.RefreshDataSource();

						List<TreeListNode> selectedNodes = new List<TreeListNode>();

						foreach (Wall wall in this.building.floors[this.curFloor].walls)
						{
							if (wall.RoofLoadBearing)
							{
								selectedNodes.Add(this.treeListDistrRoofLoad.Nodes[this.building.floors[this.curFloor].walls.IndexOf(wall)]);
							}
						}

						// Reapplying the selection fires this event again; with the flag still
						// true, that call does nothing.
						this.treeListDistrRoofLoad.Selection.Set(selectedNodes);
					}

					this.internalTreeListRoofDistrUpdate = false;
					needSave = true;
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Greys out the cell text in unitLoad mode, when neither linear nor percent is checked.
		/// </summary>
		private void treeListDistrRoofLoad_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if (!this.roofLoadDistrCheckPercent.Checked && !this.roofLoadDistrCheckLinear.Checked)
			{
				e.Appearance.ForeColor = Color.DimGray;
			}
		}

		/// <summary>
		/// Both checkbox handlers call this after their UI updates. If both boxes were checked at
		/// once, linear would win because it is tested first.
		/// </summary>
		private void setRoofLoadDistribution()
		{
			// Linear maps to mode linearLength and percent to freely; with neither box checked the
			// mode is unitLoad.
			if (!this.roofLoadDistrCheckLinear.Checked && !this.roofLoadDistrCheckPercent.Checked)
			{
				this.building.RoofLoadDistrMode = Building.RoofLoadDistributionMode.unitLoad;
			}
			else if (this.roofLoadDistrCheckLinear.Checked)
			{
				this.building.RoofLoadDistrMode = Building.RoofLoadDistributionMode.linearLength;
			}
			else
			{
				this.building.RoofLoadDistrMode = Building.RoofLoadDistributionMode.freely;
			}
		}

		/// <summary>
		/// The name column takes the color for the support's material type, and the coordinate
		/// columns are right-aligned.
		/// </summary>
		private void supportData_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			try
			{
				// Die erste Spalte bekommt die Farbe des definierten Materialtyps.
				if (e.Column.AbsoluteIndex == 0)
				{
					// The row's position in the tree is used directly as the index into the
					// floor's support list.
					int matType = this.building.floors[this.curFloor].supports[this.supportData.Nodes.IndexOf(e.Node)].MaterialType;
					Color color = Basics.GetSupportMaterialColor(this.options.wallColors, matType);
					// A Color.Empty result keeps the default text color.
					if (color != Color.Empty)
					{
						e.Appearance.ForeColor = color;
					}
				}
				else
				{
					e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Enables delete with a singular or plural caption. The material list box shows a type
		/// only when all selected supports share one.
		/// </summary>
		private void supportData_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.supportData.Selection.Count > 0)
				{
					this.deleteSupport.Enabled = true;
					if (this.supportData.Selection.Count > 1)
					{
						this.deleteSupport.Text = "Stützen löschen";
					}
					else
					{
						this.deleteSupport.Text = "Stütze löschen";
					}

					// Anzeige des in den markierten Stützen definierten Stützentyps
					List<int> currentSelectedSupTypes = new List<int>();
					// Collects the distinct material types in the selection. For example, types 2,
					// 2 and 5 give {2, 5}, so the list box selection is cleared.
					foreach (int id in this.SelectedSupportIds)
					{
						Support sup = this.building.floors[this.curFloor].supports[id];
						if (!currentSelectedSupTypes.Contains(sup.MaterialType))
						{
							currentSelectedSupTypes.Add(sup.MaterialType);
						}
					}
					// A single shared type must also be above 0 to be shown.
					if (1 == currentSelectedSupTypes.Count && currentSelectedSupTypes[0] > 0)
					{
						this.listBoxSupMaterial.SelectedValue = currentSelectedSupTypes[0];
					}
					else
					{
						// -1: keine eindeutige Selektion (Vieldeutigkeit) oder ungültiger Wert (-1)
						this.listBoxSupMaterial.SelectedIndex = -1;
					}
				}
				else
				{
					this.deleteSupport.Enabled = false;
				}

				// einzelne Knoten können nicht über das Ereignis TreeList.SelectionChanged invalidiert werden
				// daher zusätzlicher Aufruf für supDlg
				this.supDlg.Invalidate(true);
				this.panelDraw.Invalidate();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void supportData_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			try
			{
				// The undo snapshot is taken before the model changes, so it still holds the old
				// value.
				Save_undo();

				Support sup = this.building.floors[this.curFloor].supports[this.supportData.Nodes.IndexOf(e.Node)];
				// Column 1 writes X and column 2 writes Y; edits in other columns are not copied
				// to the model.
				switch (e.Column.AbsoluteIndex)
				{
					case 1:
						// Rounded to one decimal, so 3.46 becomes 3.5. maxX only grows here; a
						// smaller value keeps the old extent until findMaxValues runs in the focus
						// or validation handlers.
						sup.X = Math.Round(Convert.ToDouble(e.Value), 1);
						this.building.floors[this.curFloor].maxX = Math.Max(this.building.floors[this.curFloor].maxX, sup.X);
						break;
					case 2:
						sup.Y = Math.Round(Convert.ToDouble(e.Value), 1);
						this.building.floors[this.curFloor].maxY = Math.Max(this.building.floors[this.curFloor].maxY, sup.Y);
						break;
				}

				// Keeps the support list scrolled where it was while its data is refreshed.
				int topIndex = this.supDlg.supportList.TopVisibleNodeIndex;
				this.supDlg.supportList.RefreshDataSource();
				this.supDlg.supportList.TopVisibleNodeIndex = topIndex;

				this.panelDraw.Invalidate();

				this.needSave = true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds one support from the inputs, adds a copy to the current floor or to every floor,
		/// and appends one row to the table.
		/// </summary>
		private void addSupport_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing happens unless both coordinate inputs have a value.
				if (null != this.newSupportX.EditValue && null != this.newSupportY.EditValue)
				{
					Save_undo();

					// neue Stütze erzeugen
					int maxName = -1;
					// The new name is one more than the name of the last support in the list, or 0
					// on an empty floor. For example, a last support named 7 gives 8.
					if (this.building.floors[this.curFloor].supports.Count > 0)
					{
						maxName = this.building.floors[this.curFloor].supports[this.building.floors[this.curFloor].supports.Count - 1].Name;
					}
					Support newSup = new Support(maxName + 1);

					// Typ der neuen Stütze aus der Auswahl holen
					if (-1 != this.listBoxSupMaterial.SelectedIndex)
					{
						// The material and its Id come from the list box. Without a selection the
						// user is warned.
						newSup.Material = (MaterialSupport)this.listBoxSupMaterial.SelectedItem;
						newSup.MaterialType = newSup.Material.Id;
					}
					else
					{
						XtraMessageBox.Show("Bitte definieren Sie die Eigenschaften für die Stütze!",
							"Kein Stützentyp gewählt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					if (this.relCoordsSupport.Down)
					{
						// In relative mode the input is an offset from the reference point. For
						// example, reference (5, 2) plus input (1.5, 0) gives (6.5, 2).
						newSup.X = Convert.ToDouble(refPointSupportX.EditValue) + Convert.ToDouble(newSupportX.EditValue);
						newSup.Y = Convert.ToDouble(refPointSupportY.EditValue) + Convert.ToDouble(newSupportY.EditValue);
					}
					else
					{
						newSup.X = Convert.ToDouble(newSupportX.EditValue);
						newSup.Y = Convert.ToDouble(newSupportY.EditValue);
					}

					newSup.X = Math.Round(newSup.X, 1);
					newSup.Y = Math.Round(newSup.Y, 1);

					// A negative result can shift the whole plan. Passing true also shifts this
					// new support by the same amount.
					treatNegativeSupportCoords(newSup, true);

					// Validierung der eingegebenen Stützenkoordinaten
					string errorMessage;
					// Checked first against the current floor, and again for each target floor
					// below.
					if (validateSupport(newSup, this.building.floors[this.curFloor], out errorMessage))
					{
						List<Floor> targetFloors = new List<Floor>();

						// Die Stütze soll in alle Stockwerke eingefügt werden.
						if (!this.singleFloorPlanCheck.Checked && this.allFloorsSupportCheck.Checked)
						{
							targetFloors.AddRange(this.building.floors);
						}
						// Die Stütze soll nur in das aktuelle Geschoss eingefügt werden
						else
						{
							targetFloors.Add(this.building.floors[this.curFloor]);
						}

						// Zuerst werden alle geprüft und eingefügt, bei denen keine Fehler auftreten.
						// Anschließend wird über die Invaliden informiert
						// (dabei wird nicht der aktuelle Wert aus dem Datenbereich angegeben!).
						bool creationError = false;
						StringBuilder errorNotes = new StringBuilder();
						errorNotes.AppendLine("Die neue Stütze konnte in den folgenden Stockwerken nicht hinzugefügt werden:");
						errorNotes.AppendLine();

						foreach (Floor floor in targetFloors)
						{
							// Each floor gets its own copy, named after that floor's last support,
							// so the names can differ between floors.
							Support sup = new Support(newSup);
							if (floor.supports.Count > 0)
							{
								sup.Name = floor.supports[floor.supports.Count - 1].Name + 1;
							}
							else
							{
								sup.Name = 0;
							}
							string msg;
							if (validateSupport(sup, floor, out msg))
							{
								floor.supports.Add(sup);

								// The floor's extents are widened with newSup's coordinates.
								floor.maxX = Math.Max(newSup.X, floor.maxX);
								floor.maxY = Math.Max(newSup.Y, floor.maxY);
							}
							else
							{
								creationError = true;
								// Floor numbers in the message are 1-based.
								errorNotes.AppendLine(String.Format("Stockwerk {0}", building.floors.IndexOf(floor) + 1));
								errorNotes.AppendLine(msg);
							}
						}
						
						if (creationError)
						{
							XtraMessageBox.Show(errorNotes.ToString(),
								"Stützen hinzufügen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						// An empty table means the delete button is still disabled, so the first
						// row enables it.
						if (this.supportData.Nodes.Count == 0)
						{
							this.deleteSupport.Enabled = true;
						}
						
						// In die Tabelle am Ende einen neuen Eintrag eintragen
						this.supportData.BeginUpdate();
						// Only one row is appended, labeled with newSup's name, which was computed
						// from the current floor.
						TreeListNode newNode = this.supportData.AppendNode(new object[] { String.Format("Stütze {0}", newSup.NameText), newSup.X, newSup.Y }, null);
						this.supportData.EndUpdate();

						// neuen Knoten anzeigen
						this.supportData.FocusedNode = newNode;
						this.supportData.Selection.Clear();

						// In automatic reference mode the new support becomes the next reference
						// point and the offsets reset to 0, so consecutive supports can be
						// chained.
						if (this.relCoordsSupport.Down && this.refPointSupportRadioAuto.Down)
						{
							refPointSupportX.EditValue = newSup.X;
							refPointSupportY.EditValue = newSup.Y;
							newSupportX.EditValue = 0.0d;
							newSupportY.EditValue = 0.0d;
						}

						// im letzten Ziel
						this.supDlg.supportList.RefreshDataSource();
						// Scrolls the support list to its last row, where the new support appears.
						this.supDlg.supportList.TopVisibleNodeIndex = this.supDlg.supportList.Nodes.Count - 1;

						this.wallDlg.Invalidate(true);
						
						// Focus goes back to the X input for the next entry.
						this.newSupportX.Select();
						this.panelDraw.Invalidate();
						this.needSave = true;
					}
					else
					{
						StringBuilder sb = new StringBuilder();
						sb.AppendLine("Die eingegebenen Koordinaten enthalten Fehler.");
						sb.AppendLine("Folgende Probleme sind aufgetreten:");
						sb.AppendLine();
						sb.AppendLine(errorMessage);
						sb.AppendLine();
						sb.AppendLine("Die Stütze wurde nicht hinzugefügt!");
						XtraMessageBox.Show(sb.ToString(), "Koordinaten fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.newSupportX.Select();
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Offers to move the whole plan by the amount that brings this support's negative
		/// coordinates to 0; a non-negative axis adds no shift. For example, (-1.5, 2) shifts the
		/// plan by (1.5, 0).
		/// </summary>
		private void treatNegativeSupportCoords(Support s, bool isSupNew)
		{
			if (s.X < 0d || s.Y < 0d)
			{
				// Declining leaves the coordinates negative, and validateSupport then rejects
				// them.
				if(DialogResult.Yes == XtraMessageBox.Show("Es wurden negative Koordinaten für eine Stütze eingegeben."
					+"\n\nSoll der bisher eingegebene Grundriss so verschoben werden, dass alle Koordinatenwerte positiv sind?",
					"Negative Koordinaten nicht zulässig!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					double minX = s.X;
					if (minX < 0.0d)
					{
						minX = Math.Abs(minX);
					}
					else
					{
						minX = 0d;
					}
					double minY = s.Y;
					if (minY < 0.0d)
					{
						minY = Math.Abs(minY);
					}
					else
					{
						minY = 0d;
					}

					building.moveFloorPlan(minX, minY);

					// The support's own coordinates are changed here only when isSupNew is true.
					if (isSupNew)
					{
						s.X += minX;
						s.Y += minY;
					}

					// Every tab tree is reloaded, because moveFloorPlan changes data shown across
					// the whole building.
					updateAllTabTrees();
				}
			}
		}

		/// <summary>
		/// Rejects a negative X or Y and allows 0; errorMessage is empty when the support is valid.
		/// </summary>
		private bool validateSupport(Support sup, Floor floor, out string errorMessage)
		{
			bool isValid = true;
			StringBuilder message = new StringBuilder();

			// Stützenkoordinaten dürfen nicht negativ sein
			if (sup.X < 0.0d || sup.Y < 0.0d)
			{
				isValid = false;
				message.AppendLine("Die Absolutkoordinaten der Stützen müssen positiv sein.");
			}

			errorMessage = message.ToString();
			return isValid;
		}

		/// <summary>
		/// Removes the selected supports one per pass, then renumbers the supports that follow so
		/// each name equals its index.
		/// </summary>
		private void deleteSupport_Click(object sender, EventArgs e)
		{
			try
			{
				Save_undo();

				int count = this.supportData.Selection.Count;
				for (int i = 0; i < count; i++)
				{
					// Index 0 is read again on each pass, because the previous removal shrank both
					// the selection and the list.
					int id = this.SelectedSupportIds[0];
					this.building.floors[this.curFloor].supports.RemoveAt(id);

					this.supportData.BeginUpdate();
					this.supportData.DeleteNode(this.supportData.Selection[0]);
					this.supportData.EndUpdate();

					if (this.supportData.Nodes.Count == 0)
					{
						this.deleteSupport.Enabled = false;
					}

					// For example, after index 2 is removed from five supports, the supports now
					// at 2 and 3 get names 2 and 3 and new row labels.
					for (int j = id; j < this.supportData.Nodes.Count; j++)
					{
						this.building.floors[this.curFloor].supports[j].Name = j;
						this.supportData.Nodes[j].SetValue(0, String.Format("Stütze {0}", this.building.floors[this.curFloor].supports[j].NameText));
					}
				}

				int topIndex = this.supDlg.supportList.TopVisibleNodeIndex;
				this.supDlg.supportList.RefreshDataSource();
				this.supDlg.supportList.TopVisibleNodeIndex = topIndex;

				this.wallDlg.Invalidate(true);

				// Recomputes the extents, since a removal can shrink them.
				this.building.floors[this.curFloor].findMaxValues();

				this.panelDraw.Invalidate();
				this.needSave = true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Before focus leaves a row, offers to shift the plan if that row has negative
		/// coordinates, and blocks the move while the row is still invalid.
		/// </summary>
		private void supportData_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			try
			{
				if (null != e.OldNode && null != e.Node)
				{
					int index = this.supportData.Nodes.IndexOf(e.OldNode);
					// Skips an old node whose index falls outside the support list.
					if (index >= 0 && index < this.building.floors[this.curFloor].supports.Count)
					{
						Support s = this.building.floors[this.curFloor].supports[index];

						this.treatNegativeSupportCoords(s, false);

						string errorMessage;
						if (this.validateSupport(s, this.building.floors[this.curFloor], out errorMessage))
						{
							e.CanFocus = true;
						}
						else
						{
							e.CanFocus = false;
							StringBuilder sb = new StringBuilder();
							sb.AppendLine("Die eingegebenen Koordinaten enthalten Fehler.");
							sb.AppendLine("Folgende Probleme sind aufgetreten:");
							sb.AppendLine();
							sb.AppendLine(errorMessage);
							XtraMessageBox.Show(sb.ToString(), "Koordinaten fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						
						int topIndex = this.supDlg.supportList.TopVisibleNodeIndex;
						this.supDlg.supportList.RefreshDataSource();
						this.supDlg.supportList.TopVisibleNodeIndex = topIndex;

						this.building.floors[this.curFloor].findMaxValues();
						this.panelDraw.Invalidate();
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs the same shift offer and check when the table loses focus.
		/// </summary>
		private void supportData_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				if (null != this.supportData.FocusedNode)
				{
					int index = this.supportData.Nodes.IndexOf(this.supportData.FocusedNode);
					Support s = this.building.floors[this.curFloor].supports[index];

					this.treatNegativeSupportCoords(s, false);
					
					string errorMessage;
					bool isValid = this.validateSupport(s, this.building.floors[this.curFloor], out errorMessage);
					// Erst wird abgebrochen...
					if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
					{
						e.Cancel = !isValid;
						if (!isValid)
						{
							// Open menus are closed before the error box is shown.
							this.barManager.CloseMenus();
							StringBuilder sb = new StringBuilder();
							sb.AppendLine("Die eingegebenen Koordinaten enthalten Fehler.");
							sb.AppendLine("Folgende Probleme sind aufgetreten:");
							sb.AppendLine();
							sb.AppendLine(errorMessage);
							XtraMessageBox.Show(sb.ToString(), "Koordinaten fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					// ...wenn der Wert primär aufgrund der TreeList-Funktionalität eingegeben wird.
					else if (this.needSave)
					{
						this.needSave = isValid;
					}
				}

				int topIndex = this.supDlg.supportList.TopVisibleNodeIndex;
				this.supDlg.supportList.RefreshDataSource();
				this.supDlg.supportList.TopVisibleNodeIndex = topIndex;

				this.building.floors[this.curFloor].findMaxValues();
				this.panelDraw.Invalidate();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Gives the chosen material to every selected support. If none of them actually changed
		/// type, the undo snapshot taken just before is discarded.
		/// </summary>
		private void listBoxSupMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (-1 != this.listBoxSupMaterial.SelectedIndex)
				{
					bool typeModified = false;

					this.Save_undo();

					foreach (int id in this.SelectedSupportIds)
					{
						Support wall = this.building.floors[this.curFloor].supports[id];
						if (wall.MaterialType != ((MaterialSupport)this.listBoxSupMaterial.SelectedItem).Id)
						{
							typeModified = true;
						}
						wall.Material = (MaterialSupport)this.listBoxSupMaterial.SelectedItem;
						wall.MaterialType = wall.Material.Id;
					}
					this.supportData.Invalidate();

					this.panelDraw.Invalidate();

					if (!typeModified)
					{
						this.RemoveLastUndo();
					}
				}

				// Runs even when the list box selection is cleared, so the list, wallDlg and
				// needSave are refreshed either way.
				int topIndex = this.supDlg.supportList.TopVisibleNodeIndex;
				this.supDlg.supportList.RefreshDataSource();
				this.supDlg.supportList.TopVisibleNodeIndex = topIndex;

				this.wallDlg.Invalidate(true);

				this.needSave = true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Double-click opens the same material editor as the edit button.
		/// </summary>
		private void listBoxSupMaterial_DoubleClick(object sender, EventArgs e)
		{
			this.editMaterialsSup_Click(sender, e);
		}

		/// <summary>
		/// Opens the support material editor, then links every support back to the edited material
		/// list by Id.
		/// </summary>
		private void editMaterialsSup_Click(object sender, EventArgs e)
		{
			SimpleMaterialsDialog dlg = null;
			try
			{
				dlg = new SimpleMaterialsDialog(this.norm, Basics.matLists.materialsSupport, Basics.matListsStd.materialsSupport, typeof(MaterialSupport), this.listBoxSupMaterial.SelectedIndex);

				// A snapshot is taken before the dialog. OK adds a second snapshot, and Cancel
				// removes the first again.
				Save_undo();
				if (DialogResult.OK == dlg.ShowDialog())
				{
					Save_undo();
					this.listBoxSupMaterial.SelectedIndex = dlg.SelectedMaterialIndex;

					// prüft, ob Stützen verändert wurden,
					// deren zugewiesener Stützentyp durch die Bearbeitung des Stützentyps entfernt wurde
					List<Support> modifiedSupports = new List<Support>();
					List<int> descriptorsModifiedSupports = new List<int>();
					foreach (Floor floor in building.floors)
					{
						// With a single floor plan only the first floor is scanned.
						if (!this.singleFloorPlanCheck.Checked || building.floors.IndexOf(floor) == 0)
						{
							foreach (Support sup in floor.supports)
							{
								// A support whose material object is no longer in the list is
								// linked again by Id if a material with that Id remains. Otherwise
								// it is collected for reset.
								if (-1 != sup.MaterialType && !Basics.matLists.materialsSupport.Contains(sup.Material))
								{
									MaterialSupport tmpType = null;
									foreach (MaterialSupport type in Basics.matLists.materialsSupport)
									{
										if (type.Id == sup.MaterialType)
										{
											tmpType = type;
										}
									}

									if (null != tmpType)
									{
										sup.Material = tmpType;
									}
									else
									{
										modifiedSupports.Add(sup);
										// Holds 1-based floor numbers in the same order as
										// modifiedSupports.
										descriptorsModifiedSupports.Add(building.floors.IndexOf(floor) + 1);
									}
								}
							}
						}
					}

					if (0 != modifiedSupports.Count)
					{
						StringBuilder msg = new StringBuilder();
						// Lists several supports separated by commas, with "und" before the last.
						// For example, three supports give "A(1), B(1) und C(2)".
						if (modifiedSupports.Count > 1)
						{
							msg.AppendLine("Die Typen der Stützen");
							for (int i = 0; i < modifiedSupports.Count - 2; i++)
							{
								msg.AppendFormat("{0}({1}), ", modifiedSupports[i].NameText, descriptorsModifiedSupports[i]);
							}
							msg.AppendFormat("{0}({1}) und {2}({3})", modifiedSupports[modifiedSupports.Count - 2].NameText
								, descriptorsModifiedSupports[modifiedSupports.Count - 2]
								, modifiedSupports[modifiedSupports.Count - 1].NameText
								, descriptorsModifiedSupports[modifiedSupports.Count - 1]);
							msg.AppendLine();
							msg.AppendLine("(Der Wert in der Klammer gibt die Stockwerksnummer der betroffenen Stütze an.)");
							msg.Append("wurden ");
						}
						else
						{
							msg.AppendLine("Der Typ von Stütze");
							msg.AppendFormat("{0}({1})", modifiedSupports[0].NameText, descriptorsModifiedSupports[0]);
							msg.AppendLine();
							msg.AppendLine("(Der Wert in der Klammer gibt die Stockwerksnummer der betroffenen Stütze an.)");
							msg.Append("wurde ");
						}
						msg.AppendLine("gelöscht.");
						msg.AppendLine();
						msg.AppendLine("Die Typeneinstellung für diese Stützen wird zurückgesetzt!");
						msg.AppendLine("Weisen Sie den betroffenen Stützen bitte neue Typen zu!");

						foreach (Support sup in modifiedSupports)
						{
							// A MaterialType of -1 marks the support as having no type.
							sup.MaterialType = -1;
							sup.Material = null;
						}

						XtraMessageBox.Show(msg.ToString(), "Gelöschte Stützentypen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					this.WriteStdMatLists();
					this.needSave = true;
				}
				else
				{
					this.RemoveLastUndo();
				}

				// Runs after both OK and Cancel. It links each support's Material to the list
				// entry with the same Id; if Ids repeat, the last match wins.
				foreach (Floor floor in this.building.floors)
				{
					if (!this.singleFloorPlanCheck.Checked || building.floors.IndexOf(floor) == 0)
					{
						foreach (Support sup in floor.supports)
						{
							foreach (MaterialSupport type in Basics.matLists.materialsSupport)
							{
								if (type.Id == sup.MaterialType)
								{
									sup.Material = type;
								}
							}
						}
					}
				}

				dlg.Dispose();
				this.listBoxSupMaterial.Refresh();

				// Anzeige des in den markierten Stützen definierten Stützentyps
				List<int> currentSelectedSupTypes = new List<int>();
				foreach (int id in this.SelectedSupportIds)
				{
					Support sup = this.building.floors[this.curFloor].supports[id];
					if (!currentSelectedSupTypes.Contains(sup.MaterialType))
					{
						currentSelectedSupTypes.Add(sup.MaterialType);
					}
				}
				// Unlike the selection handler, an empty selection or a single type of 0 or below
				// leaves the list box as the dialog set it.
				if (1 == currentSelectedSupTypes.Count && currentSelectedSupTypes[0] > 0)
				{
					this.listBoxSupMaterial.SelectedValue = currentSelectedSupTypes[0];
				}
				else if (currentSelectedSupTypes.Count > 1)
				{
					// -1: keine eindeutige Selektion (Vieldeutigkeit) oder ungültiger Wert (-1)
					this.listBoxSupMaterial.SelectedIndex = -1;
				}
				int topIndex = this.supDlg.supportList.TopVisibleNodeIndex;
				this.supDlg.supportList.RefreshDataSource();
				this.supDlg.supportList.TopVisibleNodeIndex = topIndex;

				this.supportData.Invalidate();
				this.panelDraw.Invalidate();

			}
			catch (Exception ex)
			{
				// Disposes the dialog on failure too, since the normal path disposes it only after
				// the updates.
				if (null != dlg)
				{
					dlg.Dispose();
				}
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#endregion
	}
}
