/*
 * Runs a seismic masonry check for a building drawn as a single floor plan and builds its
 * German-language report. doCalc (interactive) or doBatchCalc (no dialogs) first writes text input
 * files under Basics.UserPath\din_na. It runs the external load-distribution program on them and
 * reads back one unit load per wall and support. It then calls base-class steps floor by floor,
 * storing the results in each floor's and wall's CalcVals. The out parameter reportInfo carries a
 * ReportsNeeded flag set. generateReport reads that flag and the same CalcVals objects to fill the
 * simple-evidence (SE) and computational-evidence (CE) subreports. So generateReport must only run
 * after a successful calculation on the same building.
 */
namespace ZALRINIX
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraReports.UI;
	using ZedGraph;

	/// <summary>
	///Kommentarzusammenfassung für DIN4149_komputational.
	/// </summary>
	public class DIN4149_computational : DIN4149_comp_base
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="b"></param>
		/// <param name="opts"></param>
		/// <param name="reportInfo"></param>
		/// <returns></returns>
		public override Report generateReport(Building b, Options opts, object reportInfo)
		{
			#region Init
			// initialize report
			BuildingDINcomp buildingComp = (BuildingDINcomp)b;
			// The main report plus one template each for the simple (SE) and computational (CE)
			// evidence; a subreport is only attached to the main report when reportInfo requests
			// it.
			ReportDIN4149_comp report = new ReportDIN4149_comp();
			RepDIN_SE subreportSE = new RepDIN_SE();
			RepDIN_CE subreportCE = new RepDIN_CE();

			// Base setup runs before any field is filled so that the header and general data
			// written below are not overwritten.
			base.initReport(report, b, opts);
			#endregion

			#region Report Header
			// The header lists one line per requested evidence kind; reportInfo is unboxed to
			// ReportsNeeded and tested bit by bit, so SE and CE can both appear.
			List<string> evidence = new List<string>();
			if ((ReportsNeeded.SE & (ReportsNeeded)reportInfo) == ReportsNeeded.SE)
			{
				evidence.Add("- Vereinfachter Nachweis nach DIN 4149, Abschnitt 11.6");
			}
			if ((ReportsNeeded.CE & (ReportsNeeded)reportInfo) == ReportsNeeded.CE)
			{
				evidence.Add("- Rechnerischer Nachweis nach DIN 4149 (2005) in Kombination mit DIN 1053-100 (2007)");
			}
			((ReportEvidenceHeader)report.xrSubreportHeader.ReportSource).SetEvidence(evidence.ToArray());

			// Collects up to six distinct logo files, one per licence group, from the materials in
			// use and from the ground-floor supports.
			List<string> logos = new List<string>();
			// For each used material type, the inner loop scans the whole material list; if
			// several licensed-masonry entries share the Id, the last one wins.
			foreach (Basics.MaterialCounter m in Basics.usedMaterialTypes)
			{
				MaterialLicencedMasonry lm = null;
				foreach (Material m2 in Basics.matLists.materials)
				{
					if (m2 is MaterialLicencedMasonry && m2.Id == m.materialType)
						lm = (MaterialLicencedMasonry)m2;
				}

				if (lm != null)
				{
					// Directory.GetFiles throws if the licence-group folder does not exist, which
					// ends report generation with that exception.
					string dir = Application.StartupPath + "\\Zulassungen\\" + lm.LicenceGroup;
					string[] imageFile = Directory.GetFiles(dir, "Logo.*", SearchOption.TopDirectoryOnly);

					// Only the first file matching "Logo.*" in a folder is used, and a path
					// already collected is skipped, so two materials of the same group yield one
					// logo.
					if (imageFile.Length > 0 && !logos.Contains(imageFile[0]))
					{
						logos.Add(imageFile[0]);
					}
				}
			}

			// Only supports of floors[0] are checked, which matches the single-floor-plan mode
			// this class reports on.
			foreach (Support s in buildingComp.floors[0].supports)
			{
				if (s.Material is MaterialSupportLicencedMasonry)
				{
					string dir = Application.StartupPath + "\\Zulassungen\\" + ((MaterialSupportLicencedMasonry)s.Material).LicenceGroup;
					string[] imageFile = Directory.GetFiles(dir, "Logo.*", SearchOption.TopDirectoryOnly);

					if (imageFile.Length > 0 && !logos.Contains(imageFile[0]))
					{
						logos.Add(imageFile[0]);
					}
				}
			}

			// Logos fill the picture boxes named logo1 to logo6 in order; a seventh or later logo
			// is ignored. With three logos, logo1 to logo3 get images and the rest stay empty.
			for (int i = 1; i <= logos.Count && i <= 6; i++)
			{
				((XRPictureBox)((XRControl)((ReportEvidenceHeader)report.xrSubreportHeader.ReportSource).panelLicenceGroupLogos).FindControl(string.Format("logo{0}", i), true)).Image = Image.FromFile(logos[i - 1]);
			}

			// The logo panel stays hidden unless at least one logo was found.
			if (logos.Count > 0)
				((ReportEvidenceHeader)report.xrSubreportHeader.ReportSource).panelLicenceGroupLogos.Visible = true;
			#endregion

			#region general data
			// Sets position of second subreport
			if (!this._singleFloorPlan)
			{
				// Places the CE subreport 20 units below the bottom of the last control in the
				// detail band. This assumes the last control in the collection is the lowest one.
				int index = ((XtraReportBase)(report)).Bands.GetBandByType(typeof(DetailBand)).Controls.Count - 1;
				int posY = ((XtraReportBase)(report)).Bands.GetBandByType(typeof(DetailBand)).Controls[index].Bottom;
				report.subrepCalcEvidence.Top = posY + 20;
			}
			#region Always Visible
			//----------ReportCertificate
			report.eqZone.Text = buildingComp.EQZone.ToString();
			report.ugType.Text = buildingComp.Underground;
			report.signiCat.Text = DIN4149_base.signiCat2Roman(buildingComp.SignificanceCategory);
			report.useType.Text = buildingComp.UseType.ToString();
			// The "p" format multiplies by 100, so a ViscousDamping of 0.05 prints as 5.00 % (with
			// the current culture's separators).
			report.viscDamp.Text = string.Format("{0:p}", buildingComp.ViscousDamping);
			#endregion
			#endregion

			#region Elastic Spectrum
			report.elastSpectrum.GraphPane.Title.Text = "Elastisches Antwortspektrum";
			report.elastSpectrum.GraphPane.Title.FontSpec.IsAntiAlias = true;
			report.elastSpectrum.GraphPane.XAxis.Title.Text = "T [s]";
			report.elastSpectrum.GraphPane.XAxis.Title.FontSpec.IsAntiAlias = true;
			report.elastSpectrum.GraphPane.YAxis.Title.Text = "Se(T)";
			report.elastSpectrum.GraphPane.YAxis.Title.FontSpec.IsAntiAlias = true;
			report.elastSpectrum.GraphPane.XAxis.Scale.FontSpec.IsAntiAlias = true;
			report.elastSpectrum.GraphPane.YAxis.Scale.FontSpec.IsAntiAlias = true;
			report.elastSpectrum.GraphPane.XAxis.MajorTic.IsOpposite = false;
			report.elastSpectrum.GraphPane.XAxis.MinorTic.IsOpposite = false;
			report.elastSpectrum.GraphPane.YAxis.MajorTic.IsOpposite = false;
			report.elastSpectrum.GraphPane.YAxis.MinorTic.IsOpposite = false;
			report.elastSpectrum.GraphPane.Chart.Border.IsVisible = false;

			// Builds the response-spectrum curve from the same zone, soil, damping and category
			// inputs used by the calculation; old curves are cleared so repeated generation does
			// not stack them.
			PointPairList sp = ElasticSpectrum.giveSpectrum(buildingComp.EQZone, buildingComp.SubSoilClass, buildingComp.BedrockClass, buildingComp.ViscousDamping, buildingComp.SignificanceCategory);
			report.elastSpectrum.GraphPane.CurveList.Clear();
			CurveItem curveItem = report.elastSpectrum.GraphPane.AddCurve("", sp, Color.Black, SymbolType.Default);
			report.elastSpectrum.AxisChange();

			// The X maximum is set after AxisChange because AxisChange recomputes the scale and
			// would replace a value set earlier.
			report.elastSpectrum.GraphPane.XAxis.Scale.Max = 4.10;

			report.elastSpectrum.Invalidate();
			#endregion
			
			#region subreport simple evidence
			// The separator is only shown when reportInfo equals the combined SE-and-CE value
			// exactly, not when just one flag is set.
			if (ReportsNeeded.SEAndCE == (ReportsNeeded)reportInfo)
			{
				((XRControl)(report.resultSeperator)).Visible = true;
			}
			if ((ReportsNeeded.SE & (ReportsNeeded)reportInfo) == ReportsNeeded.SE)
			{
				report.subrepSimpleEvidence.ReportSource = subreportSE;
				this.initSE_Report(subreportSE);
			}
			#endregion

			#region prepare report params
			// These two lists are shared scratch buffers: each table helper clears them before
			// use, and the floor loop below replaces them with new lists.
			List<ReportColumnParams> columnPara = new List<ReportColumnParams>();
			List<List<object>> tableData = new List<List<object>>();
			#endregion

			#region subreport calc evidence
			if ((ReportsNeeded.CE & (ReportsNeeded)reportInfo) == ReportsNeeded.CE)
			{
				// Create report from template
				report.subrepCalcEvidence.ReportSource = subreportCE;

				// print floor masses
				CreateFloorMassTable(buildingComp, columnPara, tableData, subreportCE.floorMassCaption.Bottom, subreportCE.floorMassPanel.Controls, subreportCE.Font.FontFamily);

				// print modal table
				CreateModalTable(buildingComp, columnPara, tableData, subreportCE.periodCaption.Bottom, subreportCE.periodPanel.Controls, subreportCE.Font.FontFamily);
				// The helpers above left their own rows in the buffers, so they are emptied before
				// the story-force table is built.
				tableData.Clear();
				columnPara.Clear();

				columnPara.Add(new ReportColumnParams("Stockwerk", String.Empty, "c"));
				columnPara.Add(new ReportColumnParams("Stockwerkskräfte x-Richtung", "[kN]", "r", "f2"));
				columnPara.Add(new ReportColumnParams("Stockwerkskräfte y-Richtung", "[kN]", "r", "f2"));

				// print forces
				List<object> tableRow = null;
				// The sums become the Σ row; the same per-floor ForceByHeight values are summed
				// again in CreateModalTable as the F_b column.
				double sumX = 0.0d, sumY = 0.0d;
				foreach (Floor f in buildingComp.floors)
				{
					DINCompSpecifics_Floor floorSpef = (DINCompSpecifics_Floor)f.CalcVals;
					// IndexOf gives the 0-based position, so the first floor prints as 1.
					int floorNr = buildingComp.floors.IndexOf(f) + 1;
					tableRow = new List<object>();
					tableRow.Add(floorNr);
					tableRow.Add(floorSpef.ForceByHeightX);
					tableRow.Add(floorSpef.ForceByHeightY);
					tableData.Add(tableRow);
					sumX += floorSpef.ForceByHeightX;
					sumY += floorSpef.ForceByHeightY;
				}
				tableRow = new List<object>();
				tableRow.Add("Σ");
				tableRow.Add(sumX);
				tableRow.Add(sumY);
				tableData.Add(tableRow);

				ReportGeneration.FillExistingTable(columnPara, tableData, subreportCE.floorForceTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal, true);

				// With the torsion factor enabled and its condition met, the footnote stays hidden
				// and the wind panel moves up into its place. Otherwise the footnote shows, with a
				// different text when the factor is switched off. The same test decides the
				// asterisk on F_b in CreateModalTable.
				if (this.Globals.UseTorsionFactor && buildingComp.TorsionCondFulfilled)
				{
					subreportCE.windForcePanel.Top = subreportCE.torsionConditionText.Top;
				}
				else
				{
					subreportCE.torsionConditionText.Visible = true;
					if (!this.Globals.UseTorsionFactor)
						subreportCE.torsionConditionText.Text = "* Der Erhöhungsfaktor nach DIN 4149 6.2.2.4.2(8) wird nicht berücksichtigt.";
				}

				columnPara.Clear();
				tableData.Clear();

				columnPara.Add(new ReportColumnParams("Stockwerk", String.Empty, "c"));
				columnPara.Add(new ReportColumnParams("Windkräfte x-Richtung", "[kN]", "r", "f2"));
				columnPara.Add(new ReportColumnParams("Windkräfte y-Richtung", "[kN]", "r", "f2"));
				columnPara.Add(new ReportColumnParams("Lastangriffspunkte  x", "[cm]", "r", "f2"));
				columnPara.Add(new ReportColumnParams("Lastangriffspunkte  y", "[cm]", "r", "f2"));

				// print windforces
				sumX = 0.0d; sumY = 0.0d;
				foreach (Floor f in buildingComp.floors)
				{
					tableRow = new List<object>();
					tableRow.Add(buildingComp.floors.IndexOf(f) + 1);
					tableRow.Add(f.WindForceX);
					tableRow.Add(f.WindForceY);
					tableRow.Add(f.WindPointOfApplicationX);
					tableRow.Add(f.WindPointOfApplicationY);
					tableData.Add(tableRow);
					sumX += f.WindForceX;
					sumY += f.WindForceY;
				}

				tableRow = new List<object>();
				tableRow.Add("Σ");
				tableRow.Add(sumX);
				tableRow.Add(sumY);
				tableRow.Add(String.Empty);
				tableRow.Add(String.Empty);
				tableData.Add(tableRow);

				ReportGeneration.FillExistingTable(columnPara, tableData, subreportCE.windForceTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal, true);

				// Generate subreports for each floor
				int bottomY = subreportCE.windForcePanel.Bottom;
				foreach (Floor cF in buildingComp.floors)
				{
					DINCompSpecifics_Floor floorSpef = (DINCompSpecifics_Floor)cF.CalcVals;
					int floorIndex = buildingComp.floors.IndexOf(cF);

					RepDIN_CE_Floor subrepCEFloor = new RepDIN_CE_Floor();
					XRSubreport subrepCEFloors = new XRSubreport(); // cannot use XRControl !
					subreportCE.Bands.GetBandByType(typeof(DetailBand)).Controls.Add(subrepCEFloors);
					subrepCEFloors.Location = new Point(0, bottomY + 30 + floorIndex * (subrepCEFloors.Height + 20));
					subrepCEFloors.ReportSource = subrepCEFloor;

					// The caption text is a format string whose {0} is filled with the 1-based
					// floor number.
					subrepCEFloor.floorCaption.Text = string.Format(subrepCEFloor.floorCaption.Text, floorIndex + 1);

					// print massspoints for each floor
					List<int> rotatedWalls = new List<int>();
					List<int> concreteWalls = new List<int>();
					// On the first floor this receives the buffers cleared after the force table;
					// later it receives the lists left by the previous floor, which it clears
					// itself.
					CreateMassPointTable(cF, columnPara, tableData, subrepCEFloor.massPointCaption.Bottom, subrepCEFloor.xrPanelMassPoint.Controls, subrepCEFloor.Font.FontFamily);
				
					// Print excentricity values
					columnPara = new List<ReportColumnParams>();
					columnPara.Add(new ReportColumnParams(string.Empty, string.Empty, "c"));
					columnPara.Add(new ReportColumnParams("Tatsächliche (e{_0_})", "[m]", "r", "f3"));
					columnPara.Add(new ReportColumnParams("Zufällige (e{_1_})", "[m]", "r", "f3"));
					columnPara.Add(new ReportColumnParams("Zusätzliche (e{_2_})", "[m]", "r", "f3"));
					columnPara.Add(new ReportColumnParams("e{_min_}", "[m]", "r", "f3"));
					columnPara.Add(new ReportColumnParams("e{_max_}", "[m]", "r", "f3"));

					tableData = new List<List<object>>(2);
					List<object> tmpList = new List<object>(6);

					tmpList.Add("x");
					tmpList.Add(floorSpef.RealExcentricityX);
					tmpList.Add(floorSpef.RandomExcentricityX);
					tmpList.Add(floorSpef.ExtraExcentricityX);
					// Derived columns: e_min = 0.5·e0 − e1 and e_max = e0 + e1 + e2. With e0 =
					// 0.40, e1 = 0.30, e2 = 0.10 this gives e_min = −0.10 and e_max = 0.80.
					tmpList.Add((0.5) * floorSpef.RealExcentricityX - floorSpef.RandomExcentricityX);
					tmpList.Add(floorSpef.RealExcentricityX + floorSpef.RandomExcentricityX + floorSpef.ExtraExcentricityX);
					tableData.Add(tmpList);

					tmpList = new List<object>(6);
					tmpList.Add("y");
					tmpList.Add(floorSpef.RealExcentricityY);
					tmpList.Add(floorSpef.RandomExcentricityY);
					tmpList.Add(floorSpef.ExtraExcentricityY);
					tmpList.Add((0.5) * floorSpef.RealExcentricityY - floorSpef.RandomExcentricityY);
					tmpList.Add(floorSpef.RealExcentricityY + floorSpef.RandomExcentricityY + floorSpef.ExtraExcentricityY);
					tableData.Add(tmpList);

					ReportGeneration.FillExistingTable(columnPara, tableData, subrepCEFloor.ExcentricityTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal, true);


					// Print Loads on foot of wallpanels
					columnPara = new List<ReportColumnParams>();
					columnPara.Add(new ReportColumnParams("Wandscheibe", string.Empty, "l"));
					columnPara.Add(new ReportColumnParams("Dachlasten", "[kN]", "r", "f2"));
					columnPara.Add(new ReportColumnParams("Deckenlasten", "[kN]", "r", "f2"));
					columnPara.Add(new ReportColumnParams("Wandeigengewicht", "[kN]", "r", "f2"));

					tableData = new List<List<object>>();
					// Unlike the later tables, this one lists every wall, supporting or not.
					foreach (Wall w in buildingComp.floors[floorIndex].walls)
					{
						DINCompSpecifics_Wall wallSpec = (DINCompSpecifics_Wall)w.CalcVals;
						List<object> lo = new List<object>(4);

						lo.Add(w.NameText);
						lo.Add(wallSpec.NormalForceFootFromRoof);
						lo.Add(wallSpec.NormalForceFootFromSlabs);
						lo.Add(wallSpec.NormalForceFootFromWalls);
						tableData.Add(lo);
					}

					ReportGeneration.FillExistingTable(columnPara, tableData, subrepCEFloor.wallVertLoads, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall, true);

					// Adds a caption row spanning all 4 columns above the vertical-load table.
					List<ColumnDescriptionCell> columns = new List<ColumnDescriptionCell>();
					columns.Add(new ColumnDescriptionCell(0, 4, "vertikale Lastverteilung (Wandfuß)"));
					ReportGeneration.AddColumnDescriptionRowToTable(columns, subrepCEFloor.wallVertLoads, ReportGeneration.captionTextSmall);

					// The support table is built only when the floor has supports; otherwise the
					// whole table is hidden.
					if (buildingComp.floors[floorIndex].supports.Count > 0)
					{
						// Print Loads on foot of supports
						columnPara = new List<ReportColumnParams>();
						columnPara.Add(new ReportColumnParams("Stütze", string.Empty, "l"));
						columnPara.Add(new ReportColumnParams("Deckenlasten", "[kN]", "r", "f2"));
						// The roof-load column exists only in unit-load distribution mode, so each
						// row gets the same number of cells as there are columns (2 or 3). The
						// caption span uses columnPara.Count to match.
						if (buildingComp.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad)
							columnPara.Add(new ReportColumnParams("Dachlasten", "[kN]", "r", "f2"));

						tableData = new List<List<object>>();
						foreach (Support s in buildingComp.floors[floorIndex].supports)
						{
							List<object> lo = new List<object>(2);
							lo.Add(s.NameText);
							lo.Add(s.Surcharge);
							if (buildingComp.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad)
								lo.Add(s.SurchargeFromRoof);

							tableData.Add(lo);
						}
						ReportGeneration.FillExistingTable(columnPara, tableData, subrepCEFloor.supportVertLoads, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall, true);

						columns = new List<ColumnDescriptionCell>();
						columns.Add(new ColumnDescriptionCell(0, columnPara.Count, "vertikale Lastverteilung (Stützenfuß)"));
						ReportGeneration.AddColumnDescriptionRowToTable(columns, subrepCEFloor.supportVertLoads, ReportGeneration.captionTextSmall);
					}
					else
					{
						subrepCEFloor.supportVertLoads.Visible = false;
					}
					columnPara = new List<ReportColumnParams>();

					// Print ValuesTable
					columnPara.Add(new ReportColumnParams("Wand", string.Empty, "l", "", 118));
					columnPara.Add(new ReportColumnParams(String.Empty, string.Empty, "c", "", 20));
					columnPara.Add(new ReportColumnParams("l", "[m]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("t", "[m]", "r", "f3", 138));
					columnPara.Add(new ReportColumnParams("x{_S_}", "[m]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("y{_S_}", "[m]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("α", "[°]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("I{_e_}", "[m{^4^}]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("EI{_ew_}", "[kNm²]", "r", "f2", 193));
					columnPara.Add(new ReportColumnParams("u{_w_}", "[m]", "r", "E2", 163));

					tableData = new List<List<object>>();
					foreach (Wall w in buildingComp.floors[floorIndex].walls)
					{
						if (w.IsSupporting)
						{
							DINCompSpecifics_Wall wallSpec = (DINCompSpecifics_Wall)w.CalcVals;
							List<object> lo = new List<object>();

							lo.Add(w.NameText);
							lo.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
							// Values are scaled to the [m] unit in the header: a Length of 500
							// gives 5.00, a Width of 240 gives 0.240.
							lo.Add(w.Length / 100.0d);
							lo.Add(w.Width / 1000.0);
							lo.Add(wallSpec.CentroidX);
							lo.Add(wallSpec.CentroidY);
							// Converts the wall's normal angle to the wall's own direction in
							// degrees: a NormalAngle of π yields (π − π/2)·180/π = 90°.
							lo.Add((w.NormalAngle - Math.PI / 2.0d) * 180.0d / Math.PI);
							lo.Add(wallSpec.ReducedMomentOfInertia);
							lo.Add(wallSpec.BendingStiffness_);
							lo.Add(wallSpec.uw);

							tableData.Add(lo);
						}
					}

					// The stiffness table is built into a fresh empty report hosted by a new
					// subreport placed 2 units below the stiffness panel, rather than into a
					// designer table.
					ReportEmpty ceFloor = new ReportEmpty();
					XRSubreport subCEFloor = new XRSubreport();
					subrepCEFloor.Bands[BandKind.Detail].Controls.Add(subCEFloor);
					subCEFloor.Location = new Point(0, subrepCEFloor.wallStiffnessPanel.Bottom + 2);
					subCEFloor.Height = 5;
					ReportGeneration.FillNonExTable(columnPara, tableData, 0, ceFloor.Bands[BandKind.Detail].Controls, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall);
					subCEFloor.ReportSource = ceFloor;

					// Print Stiffness values
					columnPara = new List<ReportColumnParams>();
					columnPara.Add(new ReportColumnParams("K{_x_}", "[kNm²]", "r", "f2"));
					columnPara.Add(new ReportColumnParams("K{_y_}", "[kNm²]", "r", "f2"));
					columnPara.Add(new ReportColumnParams("K{_T_}", "[kNm²]", "r", "f2"));

					tableData = new List<List<object>>(1);
					tmpList = new List<object>(3);
					tmpList.Add(floorSpef.StiffnessX);
					tmpList.Add(floorSpef.StiffnessY);
					tmpList.Add(floorSpef.TorsionalStiffness);

					tableData.Add(tmpList);
					ReportGeneration.FillExistingTable(columnPara, tableData, subrepCEFloor.stiffnessTable, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall, true);

					// Print capacity values
					this.CreateWiderstandTable(buildingComp.floors[floorIndex], columnPara, tableData, 0, subrepCEFloor.xrWiderstandPanel.Controls, ReportGeneration.captionTextSmall.font, opts, subrepCEFloor.xrRichTextMaxShearComment);

					// Print values and evidence
					columnPara = new List<ReportColumnParams>();
					columnPara.Add(new ReportColumnParams("Wand", string.Empty, "l", "", 118));
					columnPara.Add(new ReportColumnParams(String.Empty, string.Empty, "c", "", 20));
					columnPara.Add(new ReportColumnParams("N{_Ed_}", "[kN]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("V{_Ed_}", "[kN]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("M{_Ed_}", "[kNm]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("V{_Wk_}", "[kN]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("M{_Wk_}", "[kNm]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("N{_Rd_}", "[kN]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("V{_Rd_}", "[kN]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("N{_Ed_}/N{_Rd_}", "[-]", "r", "f2", 138));
					columnPara.Add(new ReportColumnParams("V{_Ed_}/V{_Rd_}", "[-]", "r", "f2", 138));

					// Rows are only added for supporting common-masonry walls; concrete walls are
					// collected by index for their own table instead.
					tableData = new List<List<object>>(buildingComp.floors[floorIndex].walls.Count);
					foreach (Wall w in buildingComp.floors[floorIndex].walls)
					{
						if (w.IsSupporting)
						{
							if (w.Material is MaterialCommonMasonry)
							{
								DINCompSpecifics_Wall wallSpec = (DINCompSpecifics_Wall)w.CalcVals;
								List<object> lo = new List<object>();

								lo.Add(w.NameText);
								lo.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
								lo.Add(wallSpec.NormalForceFoot);
								lo.Add(wallSpec.ShearForceFoot);
								lo.Add(wallSpec.MomentumFoot);
								lo.Add(wallSpec.ShearForceWindFoot);
								lo.Add(wallSpec.MomentumWindFoot);

								// Capacities and ratios are preformatted as strings so the rules
								// below can replace them with "n.e." without type clashes in the
								// table.
								string tmpNFootResult = string.Format("{0:f2}", wallSpec.MaxNormalForceFoot);
								string tmpVFootResult = string.Format("{0:f2}", wallSpec.MaxShearForceFoot);
								string tmpNResult = string.Format("{0:f2}", wallSpec.NormalForceFoot / wallSpec.MaxNormalForceFoot);
								string tmpVResult = string.Format("{0:f2}", wallSpec.ShearForceFoot / wallSpec.MaxShearForceFoot);
								int index = buildingComp.floors[floorIndex].walls.IndexOf(w);
								// An eccentricity e/l above 0.5 shows capacities as 0.00 and both
								// ratios as "n.e.", and the wall counts as failed.
								if (wallSpec.ExcentricityFoot > 0.5)
								{
									tmpNFootResult = tmpVFootResult = string.Format("{0:f2}", 0.0d);
									tmpNResult = tmpVResult = "n.e.";
									rotatedWalls.Add(index);
								}

								// A NaN capacity is tested explicitly because any comparison with
								// NaN is false, so the ratio test alone would let it pass. A ratio
								// above 1.0, such as 120 kN against 100 kN, also marks the check
								// "n.e.". The wall index is added to rotatedWalls at most once.
								if (Double.IsNaN(wallSpec.MaxNormalForceFoot) ||
									wallSpec.NormalForceFoot / wallSpec.MaxNormalForceFoot > 1.0d)
								{
									tmpNResult = "n.e.";
									if (!rotatedWalls.Contains(index))
										rotatedWalls.Add(index);

								}
								if (Double.IsNaN(wallSpec.MaxShearForceFoot) ||
									wallSpec.ShearForceFoot / wallSpec.MaxShearForceFoot > 1.0d)
								{
									tmpVResult = "n.e.";
									if (!rotatedWalls.Contains(index))
										rotatedWalls.Add(index);
								}
									
								
								lo.Add(tmpNFootResult);
								lo.Add(tmpVFootResult);
								lo.Add(tmpNResult);
								lo.Add(tmpVResult);

								tableData.Add(lo);
							}
							else if (w.Material is MaterialWallConcreteArbitrary)
							{
								concreteWalls.Add(buildingComp.floors[floorIndex].walls.IndexOf(w));
							}
						}
					}

					ReportEmpty ceFloor2 = new ReportEmpty();
					XRSubreport subCEFloor2 = new XRSubreport();
					subrepCEFloor.Bands[BandKind.Detail].Controls.Add(subCEFloor2);
					subCEFloor2.Location = new Point(0, subrepCEFloor.evidenceValuesPanel.Bottom + 2);
					subCEFloor2.Height = 5;
					// FillNonExTable returns the table it creates so that the caption row can be
					// added to it.
					XRTable evidenceTable = ReportGeneration.FillNonExTable(columnPara, tableData, 0, ceFloor2.Bands[BandKind.Detail].Controls, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall);

					// Caption spans over the 11 columns: 0–1 blank, 2–4 earthquake action, 5–6
					// wind, 7–10 blank.
					columns = new List<ColumnDescriptionCell>();
					columns.Add(new ColumnDescriptionCell(0, 2, string.Empty));
					columns.Add(new ColumnDescriptionCell(2, 3, "Erdbeben"));
					columns.Add(new ColumnDescriptionCell(5, 2, "Wind"));
					columns.Add(new ColumnDescriptionCell(7, 4, string.Empty));
					ReportGeneration.AddColumnDescriptionRowToTable(columns, evidenceTable, ReportGeneration.captionTextSmall);

					subCEFloor2.ReportSource = ceFloor2;

					// The mid-height table has no shear capacity and no shear ratio column, so
					// those two column definitions are dropped before it is reused.
					columnPara.RemoveAt(columnPara.Count - 1);
					columnPara.RemoveAt(columnPara.Count - 2);

					tableData = new List<List<object>>();
					foreach (Wall w in buildingComp.floors[floorIndex].walls)
					{
						if (w.IsSupporting && w.Material is MaterialCommonMasonry)
						{
							DINCompSpecifics_Wall wallSpec = (DINCompSpecifics_Wall)w.CalcVals;
							List<object> lo = new List<object>();
							lo.Add(w.NameText);
							lo.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
							lo.Add(wallSpec.NormalForceMiddle);
							lo.Add(wallSpec.ShearForceMiddle);
							lo.Add(wallSpec.MomentumMiddle);
							lo.Add(wallSpec.ShearForceWindMiddle);
							lo.Add(wallSpec.MomentumWindMiddle);

							// At mid-height only the normal-force check is made, so each row has 9
							// cells, matching the 9 column definitions left after the removal
							// above.
							string tmpNMiddleResult = string.Format("{0:f2}", wallSpec.MaxNormalForceMiddle);
							string tmpNResult = string.Format("{0:f2}", wallSpec.NormalForceMiddle / wallSpec.MaxNormalForceMiddle);
							int index = buildingComp.floors[floorIndex].walls.IndexOf(w);
							// Same rules as at the foot: e/l above 0.5, a NaN capacity or a ratio
							// above 1 all mark "n.e." and add the wall index without duplicates.
							if (wallSpec.ExcentricityMiddle > 0.5)
							{
								tmpNMiddleResult = string.Format("{0:f2}", 0.0d);
								tmpNResult = "n.e.";
								if (!rotatedWalls.Contains(index))
									rotatedWalls.Add(index);
							}

							// As at the foot, a NaN capacity or a ratio above 1 marks the check as not met.
							if (Double.IsNaN(wallSpec.MaxNormalForceMiddle) ||
								wallSpec.NormalForceMiddle / wallSpec.MaxNormalForceMiddle > 1.0d)
							{
								tmpNResult = "n.e.";
								if (!rotatedWalls.Contains(index))
									rotatedWalls.Add(index);
							}

							lo.Add(tmpNMiddleResult);
							lo.Add(tmpNResult);

							tableData.Add(lo);
						}
					}
					ReportGeneration.FillExistingTable(columnPara, tableData, subrepCEFloor.evidenceValuesMiddleTable, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall, true);

					// The mid-height table has 9 columns, so the final blank span covers 2 instead
					// of 4.
					columns = new List<ColumnDescriptionCell>();
					columns.Add(new ColumnDescriptionCell(0, 2, string.Empty));
					columns.Add(new ColumnDescriptionCell(2, 3, "Erdbeben"));
					columns.Add(new ColumnDescriptionCell(5, 2, "Wind"));
					columns.Add(new ColumnDescriptionCell(7, 2, string.Empty));
					ReportGeneration.AddColumnDescriptionRowToTable(columns, subrepCEFloor.evidenceValuesMiddleTable, ReportGeneration.captionTextSmall);

					// Concrete walls get a load-only table; with none on the floor, the concrete
					// panel is hidden and the wall picture panel moves up under the wind note.
					if (concreteWalls.Count > 0)
					{
						columnPara = new List<ReportColumnParams>();
						columnPara.Add(new ReportColumnParams("Wand", string.Empty, "l"));
						columnPara.Add(new ReportColumnParams(String.Empty, string.Empty, "c"));
						columnPara.Add(new ReportColumnParams("N{_Ed_}", "[kN]", "r", "f2"));
						columnPara.Add(new ReportColumnParams("V{_Ed_}", "[kN]", "r", "f2"));
						columnPara.Add(new ReportColumnParams("M{_Ed_}", "[kNm]", "r", "f2"));
						columnPara.Add(new ReportColumnParams("V{_Wk_}", "[kN]", "r", "f2"));
						columnPara.Add(new ReportColumnParams("M{_Wk_}", "[kNm]", "r", "f2"));

						tableData = new List<List<object>>();
						foreach (Wall w in buildingComp.floors[floorIndex].walls)
						{
							if (w.IsSupporting && w.Material is MaterialWallConcreteArbitrary)
							{
								DINCompSpecifics_Wall wallSpec = (DINCompSpecifics_Wall)w.CalcVals;
								List<object> lo = new List<object>();
								lo.Add(w.NameText);
								lo.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
								lo.Add(wallSpec.NormalForceFoot);
								lo.Add(wallSpec.ShearForceFoot);
								lo.Add(wallSpec.MomentumFoot);
								lo.Add(wallSpec.ShearForceWindFoot);
								lo.Add(wallSpec.MomentumWindFoot);
								tableData.Add(lo);
							}
						}
						ReportGeneration.FillExistingTable(columnPara, tableData, subrepCEFloor.concreteTable, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall, true);

						columns = new List<ColumnDescriptionCell>();
						columns.Add(new ColumnDescriptionCell(0, 2, string.Empty));
						columns.Add(new ColumnDescriptionCell(2, 3, "Erdbeben"));
						columns.Add(new ColumnDescriptionCell(5, 2, "Wind"));
						ReportGeneration.AddColumnDescriptionRowToTable(columns, subrepCEFloor.concreteTable, ReportGeneration.captionTextSmall);
					}
					else
					{
						subrepCEFloor.concretePanel.Visible = false;
						subrepCEFloor.wallCrashPanel.Top = subrepCEFloor.labelWindNote.Bottom + 20;
					}

					// Create picture, printing netname and wallgroups
					Bitmap pictBitmap = new Bitmap((int)(Math.Ceiling(buildingComp.floors[floorIndex].maxX)) + 60, (int)(Math.Ceiling(buildingComp.floors[floorIndex].maxY)) + 60);
					Graphics pictGraphic = Graphics.FromImage(pictBitmap);
					// Flips the y axis so y grows upward. Together with the translation, a point
					// (x, y) lands at pixel (x + 30, H − y − 30): the origin sits 30 pixels in
					// from the left and bottom edges.
					Matrix pictMatrix = new Matrix(1, 0, 0, -1, 30, -30);
					pictMatrix.Translate(0, -1 * pictBitmap.Height);
					pictGraphic.Transform = pictMatrix;

					// The extra translation places the coordinate cross at (x + 15, H − y − 15);
					// the saved state is restored before the floor is drawn with the unshifted
					// matrix.
					GraphicsState transState = pictGraphic.Save();
					Matrix transMatrix = pictMatrix.Clone();
					transMatrix.Translate(-15, -15);
					pictGraphic.Transform = transMatrix;

					Basics.drawCoords(pictGraphic);
					pictGraphic.Restore(transState); // keep in mind to restore state for new ground points!

					// The collected failed-wall and concrete-wall indices are passed so the
					// drawing can mark them.
					Basics.drawFloor(pictGraphic, opts.wallColors, buildingComp, rotatedWalls, floorIndex, concreteWalls);

					pictGraphic.Dispose();

					subrepCEFloor.wallCrashPicture.Image = pictBitmap;
					// A portrait image is turned by 90° so the wider side lies horizontally in the
					// picture box.
					if (pictBitmap.Width < pictBitmap.Height)
					{
						subrepCEFloor.wallCrashPicture.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
					}

					if (rotatedWalls.Count > 0)
					{
						subrepCEFloor.labelLegendBroken.Visible = true;
					}

					Color clBrokenStd = Color.FromArgb(255, 0, 0);
					Color clBrokenLargeWalls = Color.FromArgb(213, 70, 202);
					Color clBrokenNoShearPeak = Color.FromArgb(186, 139, 44);

					bool tmpLargeWalls = false;
					bool tmpNoShearPeak = false;

					foreach (Basics.MaterialCounter mc in Basics.usedMaterialTypes)
					{
						Color matColor = Basics.GetMaterialColor(opts.wallColors, mc.materialType);
						tmpLargeWalls = (clBrokenStd == matColor);
						tmpNoShearPeak = (clBrokenLargeWalls == matColor);
						bool tmpStd = (clBrokenNoShearPeak == matColor);
					}

					// Legend colour: standard red when tmpLargeWalls is false; otherwise the third
					// colour if tmpNoShearPeak is set, else the second. Both flags hold the values
					// set on the loop's final pass.
					subrepCEFloor.labelLegendBroken.BackColor = (tmpLargeWalls) ? ((tmpNoShearPeak) ? clBrokenNoShearPeak : clBrokenLargeWalls) : clBrokenStd;

					if (concreteWalls.Count > 0)
					{
						subrepCEFloor.labelLegendConcrete.Visible = true;
					}
					// A single failed wall anywhere on the floor replaces the floor's result text
					// with the statement that the check is not met.
					if (rotatedWalls.Count > 0)
					{
						subrepCEFloor.labelEvidenceResult.Text = "Der rechnerische Nachweis nach DIN 4149 (2005), DIN 1053-100 (2007) ist für den Lastfall Erdbeben nicht erbracht.";
					}
				}
			}
			#endregion

			return report;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="building"></param>
		/// <param name="para"></param>
		/// <param name="data"></param>
		/// <param name="height"></param>
		/// <param name="cc"></param>
		/// <param name="ff"></param>
		public void CreateFloorMassTable(BuildingDINcomp building, List<ReportColumnParams> para, List<List<object>> data, int height, XRControlCollection cc, FontFamily ff)
		{
			// Set if any floor's slab material uses a second live load; this single flag fixes the
			// column layout for every row.
			bool useSecondLiveLoad = false;

			data.Clear();
			para.Clear();

			// The loop runs i from 1 to floors.Count (i = 0 is skipped) and reads floor i − 1, so
			// each floor is visited once.
			for (int i = 0; i <= building.floors.Count; i++)
			{
				if (i == 0)
					continue;
				else
					useSecondLiveLoad |= building.floors[i - 1].slab.Material.UseSecondLiveLoad;
			}

			para.Add(new ReportColumnParams("Decke", String.Empty, "l", "", 190));
			para.Add(new ReportColumnParams("A", "[m²]", "r", "f2", 170));
			para.Add(new ReportColumnParams("g{_k_}", "[kN/m²]", "r", "f2", 170));
			if (useSecondLiveLoad)
			{
				para.Add(new ReportColumnParams("q{_k1_}", "[kN/m²]", "r", "f2", 170));
				para.Add(new ReportColumnParams("ψ{_2,1_}", "[-]", "r", "f2", 170));
				para.Add(new ReportColumnParams("q{_k2_}", "[kN/m²]", "r", "f2", 170));
				para.Add(new ReportColumnParams("ψ{_2,2_}", "[-]", "r", "f2", 170));
			}
			else
			{
				para.Add(new ReportColumnParams("q{_k1_}", "[kN/m²]", "r", "f2", 170));
				para.Add(new ReportColumnParams("ψ{_2,1_}", "[-]", "r", "f2", 170));
			}
			// The last column, M_St, is the equivalent mass and is set in bold for every row at
			// the end.
			para.Add(new ReportColumnParams("M{_W_}", "[t]", "r", "f2", 170));
			para.Add(new ReportColumnParams("φ", "[-]", "r", "f2", 170));
			para.Add(new ReportColumnParams("M{_St_}", "[t]", "r", "f2", 170));

			for (int i = 0; i < building.floors.Count; i++)
			{
				Floor f = building.floors[i];

				List<object> lo = new List<object>();

				string text = String.Format("Decke {0}", i + 1);
				lo.Add(text);

				// Net slab area is the edge polygon minus all openings; dividing by 100·100 gives
				// m² in the [m²] column, so 250000 gives 25.00.
				double area = building.floors[i].slab.edgePolygon.Area();
				foreach (Polygon floorOpening in building.floors[i].slab.openings)
					area -= floorOpening.Area();

				lo.Add(area / (100.0 * 100.0));

				lo.Add(f.slab.SelfWeight);
				if (useSecondLiveLoad)
				{
					lo.Add(f.slab.Material.LiveLoad1);
					lo.Add(f.slab.Material.CombinationCoefficient1);
					// In two-live-load layout only roof slabs fill the second pair; other slabs
					// get null so every row keeps the same cell count.
					if (f.slab.Material is MaterialSlab_roof)
					{
						lo.Add(f.slab.Material.LiveLoad2);
						lo.Add(f.slab.Material.CombinationCoefficient2);
					}
					else
					{
						lo.Add(null);
						lo.Add(null);
					}
				}
				else
				{
					lo.Add(f.slab.Material.LiveLoad1);
					lo.Add(f.slab.Material.CombinationCoefficient1);
				}

				// Divided by 1000 to match the [t] unit of the wall-mass column.
				lo.Add(((DINCompSpecifics_Floor)f.CalcVals).WallWeightSum / 1000.0);

				// The φ factor comes from the use-type table, indexed by UseType − 1: the last
				// floor in the list gets value1, every other floor gets value2.
				if (building.floors.IndexOf(f) < building.floors.Count - 1)
					lo.Add(DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value2);
				else
					lo.Add(DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value1);

				lo.Add(((DINCompSpecifics_Floor)f.CalcVals).EquivalentMass);

				data.Add(lo);
			}

			XRTable t = ReportGeneration.FillNonExTable(para, data, height, cc, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
			// Every row, caption rows included, gets its last cell set to 12-point bold in the
			// given family.
			foreach (XRTableRow r in t.Rows)
			{
				int index = r.Cells.Count - 1;
				r.Cells[index].Font = new Font(ff, 12.0f, FontStyle.Bold);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="building"></param>
		/// <param name="para"></param>
		/// <param name="data"></param>
		/// <param name="height"></param>
		/// <param name="cc"></param>
		/// <param name="ff"></param>
		public void CreateModalTable(BuildingDINcomp building, List<ReportColumnParams> para, List<List<object>> data, int height, XRControlCollection cc, FontFamily ff)
		{
			para.Clear();
			data.Clear();

			// Total base shear per direction is the sum of the per-floor forces, so it equals the
			// Σ row of the story-force table.
			double sumX = 0.0d, sumY = 0.0d;
			foreach (Floor f in building.floors)
			{
				sumX += ((DINCompSpecifics_Floor)f.CalcVals).ForceByHeightX;
				sumY += ((DINCompSpecifics_Floor)f.CalcVals).ForceByHeightY;
			}

			para.Add(new ReportColumnParams("Richtung", "", "c" , "", 200));
			para.Add(new ReportColumnParams("T{_1_}", "[s]", "r", "f4", 200));
			para.Add(new ReportColumnParams("S{_d_}", "[m/s²]", "r", "f4", 200));
			para.Add(new ReportColumnParams("λ", "[-]", "r", "f2", 200));
			// The asterisk refers to the torsion footnote shown in generateReport under the same
			// condition.
			if (this.Globals.UseTorsionFactor && building.TorsionCondFulfilled)
				para.Add(new ReportColumnParams("F{_b_}", "[kN]", "r", "f2", 200));
			else
				para.Add(new ReportColumnParams("F{_b_}*", "[kN]", "r", "f2", 200));

			List<object> lo = new List<object>();
			lo.Add("x");
			lo.Add(building.PeriodX);
			lo.Add(building.GroundAccelerationX);
			lo.Add(building.lambdaX);
			lo.Add(sumX);
			data.Add(lo);

			lo = new List<object>();
			lo.Add("y");
			lo.Add(building.PeriodY);
			lo.Add(building.GroundAccelerationY);
			lo.Add(building.lambdaY);
			lo.Add(sumY);
			data.Add(lo);

			XRTable t = ReportGeneration.FillNonExTable(para, data, height, cc, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
			foreach (XRTableRow r in t.Rows)
			{
				int index = r.Cells.Count - 1;
				r.Cells[index].Font = new Font(ff, 12.0f, FontStyle.Bold);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="f"></param>
		/// <param name="para"></param>
		/// <param name="data"></param>
		/// <param name="height"></param>
		/// <param name="cc"></param>
		/// <param name="ff"></param>
		public void CreateMassPointTable(Floor f, List<ReportColumnParams> para, List<List<object>> data, int height, XRControlCollection cc, FontFamily ff)
		{
			data.Clear();
			para.Clear();

			// Shows, per direction, the centre of mass beside the stiffness centre; their distance
			// becomes the actual eccentricity e0 computed in the calculation.
			DINCompSpecifics_Floor floorSpef = (DINCompSpecifics_Floor)f.CalcVals;

			para.Add(new ReportColumnParams(@"Richtung", "", "c", "", 200));
			para.Add(new ReportColumnParams(@"Massenschwerpunkt", "[m]", "r", "f3", 450));
			para.Add(new ReportColumnParams(@"Steifigkeitsmittelpunkt", "[m]", "r", "f3", 450));

			List<object> lo = new List<object>();
			lo.Add(@"x");
			lo.Add(floorSpef.CentroidX);
			lo.Add(floorSpef.StiffnessMidpointX);
			data.Add(lo);

			lo = new List<object>();
			lo.Add(@"y");
			lo.Add(floorSpef.CentroidY);
			lo.Add(floorSpef.StiffnessMidpointY);
			data.Add(lo);

			// Unlike the floor-mass and modal tables, no cell is set in bold here.
			XRTable t = ReportGeneration.FillNonExTable(para, data, height, cc, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="f"></param>
		/// <param name="para"></param>
		/// <param name="data"></param>
		/// <param name="height"></param>
		/// <param name="cc"></param>
		/// <param name="opts"></param>
		public void CreateWiderstandTable(Floor f, List<ReportColumnParams> para, List<List<object>> data, int height, XRControlCollection cc, Font font, Options opts, XRRichText comment)
		{
			// The buffers passed in are cleared first, so whatever the caller left in them is
			// lost.
			para.Clear();
			data.Clear();
			para.Add(new ReportColumnParams("Wand", string.Empty, "l", "", 118));
			para.Add(new ReportColumnParams(String.Empty, string.Empty, "c", "", 20));
			para.Add(new ReportColumnParams("N{_Ed_}", "[kN]", "r", "f2", 138));
			para.Add(new ReportColumnParams("V{_Ed_}", "[kN]", "r", "f2", 138));
			para.Add(new ReportColumnParams("M{_Ed_}", "[kNm]", "r", "f2", 138));
			para.Add(new ReportColumnParams("e/l", "[-]", "r", "f2", 138));
			para.Add(new ReportColumnParams("Φ{_1_}", "[-]", "r", "f2", 138));
			para.Add(new ReportColumnParams("N{_Rd_}", "[kN]", "r", "f2", 138));
			para.Add(new ReportColumnParams("σ{_Dd_}", "[kN/m²]", "r", "f2", 138));
			para.Add(new ReportColumnParams("c", "[-]", "r", "f2", 138));
			para.Add(new ReportColumnParams("α{_S_}", "[m]", "r", "f2", 138));
			para.Add(new ReportColumnParams("V{_Rd_}", "[kN]", "r", "f2", 138));

			// Holds licence names (not file paths, despite the name) of licensed masonry with
			// reduced offset, without duplicates, for the footnote.
			List<string> logos = new List<string>();

			foreach (Wall w in f.walls)
			{
				if (w.IsSupporting)
				{
					if (w.Material is MaterialCommonMasonry)
					{
						DINCompSpecifics_Wall wallSpec = (DINCompSpecifics_Wall)w.CalcVals;
						List<object> lo = new List<object>();

						lo.Add(w.NameText);
						lo.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
						lo.Add(wallSpec.NormalForceFoot);
						lo.Add(wallSpec.ShearForceFoot);
						lo.Add(wallSpec.MomentumFoot);
						lo.Add(wallSpec.ExcentricityFoot);
						lo.Add(wallSpec.Phi1Foot);
						lo.Add(wallSpec.MaxNormalForceFoot);
						// An infinite σ_D prints as "n.def." and a NaN shear capacity prints as 0,
						// so the table never shows Infinity or NaN.
						if (Double.IsInfinity(wallSpec.sigmaD))
							lo.Add("n.def.");
						else
							lo.Add(wallSpec.sigmaD);
						lo.Add(wallSpec.c);
						lo.Add(wallSpec.alpha);
						if (Double.IsNaN(wallSpec.MaxShearForceFoot))
							lo.Add(0.0d);
						else
							lo.Add(wallSpec.MaxShearForceFoot);

						data.Add(lo);
					}

					// Checked independently of the common-masonry branch, so a wall can add a row,
					// a name, or both depending on its material type.
					if (w.Material is MaterialLicencedMasonry)
					{
						MaterialLicencedMasonry m = (MaterialLicencedMasonry)w.Material;

						if (m.AmountOfOffsetReduced && !(logos.Contains(m.LicenseName)))
							logos.Add(m.LicenseName);
					}
				}
			}

			XRTable t = ReportGeneration.FillNonExTable(para, data, height, cc, ReportGeneration.captionTextSmall, ReportGeneration.normalTextSmall);
			{
				List<ColumnDescriptionCell> columns = new List<ColumnDescriptionCell>();
				columns.Add(new ColumnDescriptionCell(0, 2, string.Empty));
				columns.Add(new ColumnDescriptionCell(2, 3, "Erdbeben"));
				// Caption spans: 0–1 blank, 2–4 earthquake action, 5–11 blank (7 columns),
				// covering all 12 columns.
				columns.Add(new ColumnDescriptionCell(5, 7, ""));
				ReportGeneration.AddColumnDescriptionRowToTable(columns, t, ReportGeneration.captionTextSmall);

				StringBuilder sbComment = new StringBuilder();
				sbComment.Append("Mit: η=1,0 und γ{_m_}=1,2");

				// Joins names as "A, B bzw. C": the loop writes all but the last two with commas,
				// then the second-to-last plus " bzw. ", then the last. With one name only that
				// name is written.
				if (logos.Count > 0)
				{
					sbComment.AppendLine();
					sbComment.Append("Der Wert f{_vk_} wird für vermindertes Überbindemaß gemäß ");
					for (int i = 0; i < logos.Count - 2; i++)
						sbComment.Append(logos[i] + ", ");

					if (logos.Count > 1)
					{
						sbComment.Append(logos[logos.Count-2]);
						sbComment.Append(" bzw. ");
					}
					sbComment.Append(logos[logos.Count - 1]);

					sbComment.AppendLine(" abgemindert.");
				}

				// The text is put through a WinForms RichTextBox to get RTF; RTF escapes the
				// braces, so the markers "{_" and "_}" appear as "\{_" and "_\}".
				RichTextBox tempTextBox = new RichTextBox(); // in the .NET standard RichTextBox !!!

				tempTextBox.SelectionFont = ReportGeneration.normalTextNormal.font;
				tempTextBox.SelectedText = sbComment.ToString();

				string tmpRtf = tempTextBox.Rtf;
				// These replacements turn the escaped markers into RTF subscript on/off, so γ{_m_}
				// shows m as a subscript.
				tmpRtf = tmpRtf.Replace("\\{_", "\\sub ");
				tmpRtf = tmpRtf.Replace("_\\}", "\\nosupersub ");
				comment.Rtf = tmpRtf;

				tempTextBox.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		/// <param name="b"></param>
		/// <param name="reportInfo"></param>
		/// <param name="opts"></param>
		public override bool doCalc(Building b, ref object reportInfo, Options opts)
		{
			// Interactive entry point: returns true with reportInfo set to a ReportsNeeded value,
			// or false with reportInfo null when the user stops or a step fails.
			BuildingDINcomp bc = (BuildingDINcomp)b;

			reportInfo = null;

			LogForm f = new LogForm("Nachweis nach DIN 4149 - vereinfacht & DIN 1053-100");
			// Captured before the try so the finally block can always restore it, even when an
			// early return happens before the culture is switched.
			CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
			try
			{
				base.ResetSupportingWalls(bc);

				// Answering No to the supporting-wall check stops the run before anything is
				// written.
				if (DialogResult.No == base.CheckSupporting(bc))
				{
					if (f != null)
						f.Dispose();
					return false;
				}

				// determine used masonry types for single floor plan mode
				Basics.usedMasonryTypes.Clear();
				// findMaxValues runs on every floor because the report drawing needs maxX/maxY. In
				// single-floor-plan mode only floors[0] adds its wall materials to the masonry
				// type list.
				foreach (Floor groundFloor in bc.floors)
				{
					groundFloor.findMaxValues();

					if (_singleFloorPlan && b.floors.IndexOf(groundFloor) != 0)
						continue;

					foreach (Wall w in groundFloor.walls)
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
				}

				bool doSE = false;
				DialogResult DoCE = DialogResult.None, printSEReport = DialogResult.None;
				// The simple-evidence dialog decides doSE and whether the computational check
				// (DoCE) runs; a false return aborts the run.
				if (!this.DoSimpleEvidence(bc, ref doSE, ref DoCE))
				{
					if (f != null)
						f.Dispose();
					return false;
				}
				oldCulture = Thread.CurrentThread.CurrentCulture;
				// en-US makes numbers written to and read from the exchange files use '.' as the
				// decimal separator, whatever the user's culture.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

				#region Calc Evidence
				if (DialogResult.Yes == DoCE)
				{
					f.Message("Starte Berechnung...");
					f.Message(string.Empty);

					f.Show();
					Application.DoEvents();

					#region Call program determining load distribution
					if (this._singleFloorPlan)
					{
						// The four input files must be written before the external program starts;
						// each writer catches its own errors and shows a message instead of
						// stopping the run.
						this.WriteNormParams(bc);
						this.SingleFPMode_WriteWalls(bc);
						this.SingleFPMode_WriteSlabs(bc);
						this.WriteMasonryTypes(bc);
						bool loadSuccedded = false;

						doExternalProg loadCall = new doExternalProg(callFortran);
						// The external program runs on a delegate thread while this loop pumps
						// messages every 100 ms so the log form stays responsive.
						IAsyncResult loadResult = loadCall.BeginInvoke(this.SurchargeProgram, this.compEvidPath, f, out loadSuccedded, null, null);
						while (!loadResult.IsCompleted)
						{
							Application.DoEvents();
							Thread.Sleep(100);
						}
						loadCall.EndInvoke(out loadSuccedded, loadResult);

						// Failure is reported as an error while the log form is visible; if the
						// form was closed, it is reported as a user abort.
						if (!loadSuccedded)
						{
							f.marqueeProgressBarControl1.Properties.Stopped = true;
							if (f.Visible)
								XtraMessageBox.Show("Fehler beim Berechnen der Auflasten!", "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
							else
								XtraMessageBox.Show("Nachweis abgebrochen!", "Abbruch durch Benutzer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}

						// Fresh result holders for floor 0 and its walls must exist before
						// ReadUnitLoads writes UnitLoad into them.
						bc.floors[0].CalcVals = new DINCompSpecifics_Floor();
						foreach (Wall w in bc.floors[0].walls)
						{
							w.CalcVals = new DINCompSpecifics_Wall();
						}

						this.SingleFPMode_ReadUnitLoads(bc);

						// The base class copies floor 0's data to the other floors so that every
						// floor has values for the loops below.
						base.SFP_CopyFirstFloor(bc);
					}
					#endregion

					// Total building height in the unit of Height divided by 100, e.g. three
					// floors of 275 give 8.25.
					double totalHeight = 0.0d;
					foreach (Floor fl in bc.floors)
					{
						totalHeight += fl.Height / 100.0d;
					}

					// One pair of matrix slots per floor, filled by FillStiffnessMatrices and
					// consumed together by CalcGroundAccel after the loop.
					double[,][,] stiffnessMatrices = new double[bc.floors.Count, 2][,] ;

					// Reset to true before the floors are processed; the report reads it for the
					// torsion footnote and the F_b asterisk.
					bc.TorsionCondFulfilled = true;

					#region cycle floors, generate displacement vectors
					foreach (Floor f1 in bc.floors)
					{
						f.Message(string.Empty);
						f.Message(string.Format(" Floor {0}", bc.floors.IndexOf(f1) + 1));
						f.Message(string.Empty);

						f.Message(" Calculating stiffness values and excentricities.......");
						base.CalcMidpoints(bc, f1, totalHeight);

						DINCompSpecifics_Floor floorVals = (DINCompSpecifics_Floor)f1.CalcVals;
						double maxX = 0.0d, maxY = 0.0d;
						double minX=double.MaxValue, minY=double.MaxValue;
						foreach (PointF pf in f1.slab.edgePolygon)
						{
							maxX = Math.Max(maxX, pf.X);
							maxY = Math.Max(maxY, pf.Y);
							minX = Math.Min(minX, pf.X);
							minY = Math.Min(minY, pf.Y);
						}

						// Plan extents from the slab's bounding box, divided by 100; a slab 1200
						// wide gives lgthX = 12 and a random eccentricity of 0.05·12 = 0.60 m.
						double lgthX = (maxX - minX)/100.0;
						double lgthY = (maxY - minY)/100.0;

						// Actual eccentricity is the absolute distance between the stiffness
						// centre and the centre of mass per axis; CalcMidpoints must have run
						// first to set both.
						floorVals.RealExcentricityX = Math.Abs(floorVals.StiffnessMidpointX - floorVals.CentroidX);
						floorVals.RealExcentricityY = Math.Abs(floorVals.StiffnessMidpointY - floorVals.CentroidY);
						floorVals.RandomExcentricityX = 0.05 * lgthX; // in m
						floorVals.RandomExcentricityY = 0.05 * lgthY; // in m 

						// (not needed right now, but will be useful if stiffness in any direction is 0)
						f.Message(" Calculating torsion stiffness and flexibility matrix.......");
						base.CalcFlexibilityMatrix(f1);

						// calc stiffness and excentricity max and min values
						f.Message(" Calculating max/min excentricities.......");
						this.CalcExtraExcentricities(bc, f1, lgthX, lgthY);

						//save data for further calculation
						f.Message(" Prepraring matrices for oscillation periods.......");
						this.FillStiffnessMatrices(bc, f1, stiffnessMatrices);
						
						f.Message(" Calculating floor mass.......");
						this.CalcEquFloorMass(bc, f1);
					}
					#endregion

					f.Message(string.Empty);
					f.Message(" Calculating ground acceleration.......");
					double azTheta = 0.0d, lambda = 0.0d;
					// A failed ground-acceleration step re-enables the log form, unless it is
					// already being disposed, and returns false with reportInfo still null.
					if (!this.CalcGroundAccel(bc, stiffnessMatrices, ref azTheta, ref lambda, f, false))
					{
						if (!f.IsDisposed && !f.Disposing)
							f.Enable();
						return false;
					}

					f.Message(" Distributing ground force among floors.......");
					base.CalcFloorForces(bc, azTheta, lambda);

					#region calc. surcharges
					// Stays 1.0 outside single-floor-plan mode.
					double supportAreaFactor = 1.0d;
					if (_singleFloorPlan)
					{
						double tmpSum = 0.0d;
						foreach (Wall w in bc.floors[0].walls)
							tmpSum += ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad * w.Length / 100.0d;
						foreach (Support s in bc.floors[0].supports)
							tmpSum += s.UnitLoad;
						double tmpFloorArea = bc.floors[0].slab.edgePolygon.Area();
						foreach (Polygon p in bc.floors[0].slab.openings)
							tmpFloorArea -= p.Area();

						// Net slab area divided by 10000, over the sum of wall unit loads × length
						// / 100 plus support unit loads. For example, an area of 1,000,000 with a
						// sum of 50 gives 100 / 50 = 2.0.
						supportAreaFactor = tmpFloorArea / 10000 / tmpSum;
					}
					#endregion

					#region cycle floors, calc values
					// This loop goes from the last floor in the list down to index 0, and each
					// step passes i so the base methods can refer to neighbouring floors.
					for (int i = bc.floors.Count - 1; i >= 0; i--)
					{
						Floor f1 = bc.floors[i] as Floor;
						f.Message(string.Empty);
						f.Message(string.Format(" Floor {0}", i + 1));
						f.Message(string.Empty);

						base.CalcGlobalDisplVectors(bc, f1, i);

						base.PrepareWeightSums(bc, f1, i);

						f.Message(" Distributing loads among walls and calculating evidence.......");

						// Support loads are set before the wall loop so the wall normal forces on
						// the same floor can use them.
						base.CalcSupportSurcharges(bc, f1, supportAreaFactor);

						foreach (Wall w in f1.walls)
						{
							base.CalcWallNormalForces(bc, f1, i, w, supportAreaFactor);

							// Shear and evidence are only computed for supporting walls, and the
							// evidence only for common masonry; concrete walls keep forces without
							// a check.
							if (w.IsSupporting)
							{
								double shearForce = 0.0d;
								base.CalcWallShearForces(bc, f1, i, w, ref shearForce);

								if (w.Material is MaterialCommonMasonry)
									base.CalcEvidence(bc, f1, shearForce, w);
							}
						}
					}
					#endregion

					// Tell everything is done in window title to immediately see it
					f.Enable();
					f.Close();
				}
				#endregion

				#region Evidence results (Maximum floor heights)
				// Runs when DoCE is Yes or still None, so a user who skipped the computational
				// check still sees the result dialog for the simple check.
				if (DialogResult.No != DoCE)
				{
					// Removes intermediate files; File.Delete does not fail when a file is already
					// gone.
					File.Delete(this.JacobiTmpFile);
					File.Delete(this.K_MatrixFile);
					File.Delete(this.massesFile);
					File.Delete(this.JacobiOutFile);
					File.Delete(this.EigenformFile);
					File.Delete(this.periFile);

					// Drops the first three characters, " - ", from the description, so the dialog
					// gets "Rechnerischer Nachweis …" without the bullet.
					string varReplace = this.EvidenceDescription[1];
					varReplace = varReplace.Substring(3, varReplace.Length - 3);
					EvidenceResultDialog evDlg = new EvidenceResultDialog(b, doSE, opts, varReplace, this.Globals.ElemSize, this.Globals.UseTorsionFactor);
					DialogResult result = evDlg.ShowDialog();

					// Yes means report the computational check, and optionally include the simple
					// check; No means report the simple check only; any other result cancels and
					// returns false.
					if (result == DialogResult.Yes)
					{
						if (doSE)
							printSEReport = XtraMessageBox.Show("Sollen die Ergebnisse des vereinfachten Nachweises mit in den Bericht aufgenommen werden?", "Report erstellen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						else
							printSEReport = DialogResult.No;

						DoCE = DialogResult.Yes;
					}
					else if (result == DialogResult.No)
					{
						DoCE = DialogResult.No;
					}
					else
					{
						if (f != null)
							f.Dispose();
						if (evDlg != null)
							evDlg.Dispose();
						return false;
					}

					evDlg.Dispose();
				}

				// Example: DoCE Yes and printSEReport Yes give SE | CE; DoCE No gives SE only;
				// DoCE Yes with printSEReport No gives CE only.
				ReportsNeeded rn = 0;
				if (DialogResult.No == DoCE || DialogResult.Yes == printSEReport)
					rn |= ReportsNeeded.SE;
				if (DialogResult.Yes == DoCE)
					rn |= ReportsNeeded.CE;
				reportInfo = rn;

				if (f != null)
					f.Dispose();
				return true;
				#endregion
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = oldCulture;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="b"></param>
		/// <param name="reportInfo"></param>
		/// <param name="opts"></param>
		/// <returns></returns>
		public override bool doBatchCalc(Building b, ref object reportInfo, Options opts)
		{
			// Batch variant without user dialogs: it always runs the computational check and, on
			// success, always reports CE only.
			BuildingDINcomp bc = (BuildingDINcomp)b;

			reportInfo = null;

			LogForm f = new LogForm("Nachweis nach DIN 4149 - vereinfacht & DIN 1053-100");
			CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
			try
			{
				base.ResetSupportingWalls(bc);

				// Unlike the interactive run, the simple-evidence dialog is skipped; the
				// supporting-wall check can still stop the run.
				if (DialogResult.No == base.CheckSupporting(bc))
				{
					if (f != null)
						f.Dispose();
					return false;
				}

				// determine used masonry types for single floor plan mode
				Basics.usedMasonryTypes.Clear();
				foreach (Floor groundFloor in bc.floors)
				{
					groundFloor.findMaxValues();

					if (_singleFloorPlan && b.floors.IndexOf(groundFloor) != 0)
						continue;

					foreach (Wall w in groundFloor.walls)
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
				}

				oldCulture = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

				#region Calc Calculate evidence
				f.Message("Starte Berechnung...");
				f.Message(string.Empty);

				// Centred and topmost so progress stays visible during unattended runs.
				f.StartPosition = FormStartPosition.CenterScreen;
				f.TopMost = true;
				f.Show();
				Application.DoEvents();

				#region Call program determining load distribution
				if (this._singleFloorPlan)
				{
					this.WriteNormParams(bc);
					this.SingleFPMode_WriteWalls(bc);
					this.SingleFPMode_WriteSlabs(bc);
					this.WriteMasonryTypes(bc);
					bool loadSuccedded = false;

					doExternalProg loadCall = new doExternalProg(callFortran);
					IAsyncResult loadResult = loadCall.BeginInvoke(this.SurchargeProgram, this.compEvidPath, f, out loadSuccedded, null, null);
					while (!loadResult.IsCompleted)
					{
						Application.DoEvents();
						Thread.Sleep(100);
					}
					loadCall.EndInvoke(out loadSuccedded, loadResult);

					// On failure the log form is disposed only when it is no longer visible, and
					// false is returned without a message box.
					if (!loadSuccedded)
					{
						if (!f.Visible)
							f.Dispose();
						return false;
					}

					bc.floors[0].CalcVals = new DINCompSpecifics_Floor();
					foreach (Wall w in bc.floors[0].walls)
					{
						w.CalcVals = new DINCompSpecifics_Wall();
					}
					 
					this.SingleFPMode_ReadUnitLoads(bc);

					base.SFP_CopyFirstFloor(bc);
				}
				#endregion

				double totalHeight = 0.0d;
				foreach (Floor fl in bc.floors)
				{
					totalHeight += fl.Height / 100.0d;
				}

				double[,][,] stiffnessMatrices = new double[bc.floors.Count, 2][,];

				bc.TorsionCondFulfilled = true;

				#region cycle floors, generate displacement vectors
				foreach (Floor f1 in bc.floors)
				{
					f.Message(string.Empty);
					f.Message(string.Format(" Floor {0}", bc.floors.IndexOf(f1) + 1));
					f.Message(string.Empty);

					f.Message(" Calculating stiffness values and excentricities.......");
					base.CalcMidpoints(bc, f1, totalHeight);

					DINCompSpecifics_Floor floorVals = (DINCompSpecifics_Floor)f1.CalcVals;
					double maxX = 0.0d, maxY = 0.0d;
					double minX = double.MaxValue, minY = double.MaxValue;
					foreach (PointF pf in f1.slab.edgePolygon)
					{
						maxX = Math.Max(maxX, pf.X);
						maxY = Math.Max(maxY, pf.Y);
						minX = Math.Min(minX, pf.X);
						minY = Math.Min(minY, pf.Y);
					}

					double lgthX = (maxX - minX)/100.0;
					double lgthY = (maxY - minY)/100.0;

					floorVals.RealExcentricityX = Math.Abs(floorVals.StiffnessMidpointX - floorVals.CentroidX);
					floorVals.RealExcentricityY = Math.Abs(floorVals.StiffnessMidpointY - floorVals.CentroidY);
					floorVals.RandomExcentricityX = 0.05 * lgthX; // in m 
					floorVals.RandomExcentricityY = 0.05 * lgthY; // in m 

					// (not needed right now, but will be useful if stiffness in any direction is 0)
					f.Message(" Calculating torsion stiffness and flexibility matrix.......");
					base.CalcFlexibilityMatrix(f1);

					// calc stiffness and excentricity max and min values
					f.Message(" Calculating max/min excentricities.......");
					this.CalcExtraExcentricities(bc, f1, lgthX, lgthY);

					//save data for further calculation
					f.Message(" Prepraring matrices for oscillation periods.......");
					this.FillStiffnessMatrices(bc, f1, stiffnessMatrices);

					f.Message(" Calculating floor mass.......");
					this.CalcEquFloorMass(bc, f1);
				}
				#endregion

				f.Message(string.Empty);
				f.Message(" Calculating ground acceleration.......");
				double azTheta = 0.0d, lambda = 0.0d;
				// The last argument, true, tells CalcGroundAccel this is a batch run; in doCalc
				// the same call passes false.
				if (!this.CalcGroundAccel(bc, stiffnessMatrices, ref azTheta, ref lambda, f, true))
				{
					if (!f.IsDisposed && !f.Disposing)
						f.Enable();
					return false;
				}

				f.Message(" Distributing ground force among floors.......");
				base.CalcFloorForces(bc, azTheta, lambda);

				#region calc. surcharges
				double supportAreaFactor = 1.0d;
				if (_singleFloorPlan)
				{
					double tmpSum = 0.0d;
					foreach (Wall w in bc.floors[0].walls)
						tmpSum += ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad * w.Length / 100.0d;
					foreach (Support s in bc.floors[0].supports)
						tmpSum += s.UnitLoad;
					double tmpFloorArea = bc.floors[0].slab.edgePolygon.Area();
					foreach (Polygon p in bc.floors[0].slab.openings)
						tmpFloorArea -= p.Area();

					supportAreaFactor = tmpFloorArea / 10000 / tmpSum;
				}
				#endregion

				#region cycle floors, calc values
				// Same top-down order and step sequence as in doCalc; both methods must be changed
				// together to keep their results equal.
				for (int i = bc.floors.Count - 1; i >= 0; i--)
				{
					Floor f1 = bc.floors[i] as Floor;
					f.Message(string.Empty);
					f.Message(string.Format(" Floor {0}", i + 1));
					f.Message(string.Empty);

					base.CalcGlobalDisplVectors(bc, f1, i);

					base.PrepareWeightSums(bc, f1, i);

					f.Message(" Distributing loads among walls and calculating evidence.......");

					base.CalcSupportSurcharges(bc, f1, supportAreaFactor);

					foreach (Wall w in f1.walls)
					{
						base.CalcWallNormalForces(bc, f1, i, w, supportAreaFactor);

						if (w.IsSupporting)
						{
							double shearForce = 0.0d;
							base.CalcWallShearForces(bc, f1, i, w, ref shearForce);

							if (w.Material is MaterialCommonMasonry)
								base.CalcEvidence(bc, f1, shearForce, w);
						}
					}
				}
				#endregion

				f.Enable();
				f.Close();

				reportInfo = ReportsNeeded.CE;

				if (f != null)
					f.Dispose();

				return true;
				#endregion
			}
			finally { Thread.CurrentThread.CurrentCulture = oldCulture; }
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="b"></param>
		/// <param name="results"></param>
		public override void getTextResults(Building b, ref string results)
		{
			// No text output is produced for this check.
			results = "<empty>";
		}

		/// <summary>
		/// Input file for the external load-distribution program; it is overwritten on each run.
		/// </summary>
		private readonly string WallFile = Basics.UserPath + "\\din_na\\input\\walls.txt";
		/// <summary>
		/// Writes all walls into a data file read by the computational evidence program
		/// </summary>
		/// <param name="building">Building with the wall data</param>
		private void SingleFPMode_WriteWalls(BuildingDINcomp building)
		{
			// Any I/O error is shown in a message box and swallowed, so the run continues and the
			// external program reads whatever file exists.
			try
			{
				using (StreamWriter sw = new StreamWriter(this.WallFile, false))
				{
					// Seven fixed header values, then the damping as a percentage (0.05 becomes
					// 5), then the floor count followed by ",1".
					sw.WriteLine("0");//SFloorWeight
					sw.WriteLine("0");//Aktsum
					sw.WriteLine("0");//Achtgeschossdecke
					sw.WriteLine("0");//Siiwand
					sw.WriteLine("1");//Siverbund
					sw.WriteLine(building.ViscousDamping * 100.0f);//Zeta
					sw.Write(building.floors.Count);
					sw.WriteLine(",1");

					// Each pass writes the data of floors[0], so the file holds floors.Count
					// identical floor blocks, matching single-floor-plan mode.
					for (int i = building.floors.Count - 1; i >= 0; i--)
					{
						sw.WriteLine(building.floors[0].Height);
						int supW = 0;
						foreach (Wall w in building.floors[0].walls)
						{
							if (w.IsSupporting) supW += 1;
						}
						// Per block: the floor height, then the counts of all walls, supporting
						// walls and supports, separated by commas.
						sw.WriteLine(string.Format("{0},{1},{2}", building.floors[0].walls.Count, supW, building.floors[0].supports.Count));

						foreach (Wall w in building.floors[0].walls)
						{
							// Coordinates are rounded to one decimal and written back to the wall
							// objects, so the model and the file agree exactly afterward.
							w.X1 = System.Math.Round(w.X1, 1);
							w.Y1 = System.Math.Round(w.Y1, 1);
							w.X2 = System.Math.Round(w.X2, 1);
							w.Y2 = System.Math.Round(w.Y2, 1);

							sw.Write(w.X1 + ",");
							sw.Write(w.Y1 + ",");
							sw.Write(w.X2 + ",");
							sw.Write(w.Y2 + ",");
							Basics.MasonryCounter tmpMasonry = new Basics.MasonryCounter(w.MaterialType);
							// The masonry index is 1-based by position in usedMasonryTypes,
							// matching the "#nnn" headers in the masonry file. A type not found by
							// IndexOf is written as 0.
							sw.Write(Basics.usedMasonryTypes.IndexOf(tmpMasonry) + 1);
							sw.Write("," + Convert.ToInt32(w.IsSupporting).ToString());
							sw.WriteLine();
						}
						foreach (Support s in building.floors[0].supports)
						{
							// Support positions are rounded and written back like wall ends; the
							// third value is Area divided by 100.
							s.X = System.Math.Round(s.X, 1);
							s.Y = System.Math.Round(s.Y, 1);
							sw.Write(s.X + ",");
							sw.Write(s.Y + ",");
							sw.WriteLine(s.Area / 100.0d);
						}
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Slab input file for the external program, overwritten on each run.
		/// </summary>
		private readonly string SlabFile = Basics.UserPath + "\\din_na\\input\\slabdata.txt";
		/// <summary>
		/// Writes all slabs into a data file read by the computational evidence program
		/// </summary>
		/// <param name="building">Building with the slab data</param>
		private void SingleFPMode_WriteSlabs(BuildingDINcomp building)
		{
			try
			{
				using (StreamWriter sw = new StreamWriter(this.SlabFile, false))
				{
					// Eigengewichte (Decke/Wand),Nutzlast(Decke),Nutzlast-Abminderungsgrad(Decke)
					for (int i = building.floors.Count - 1; i >= 0; i--)
					{
						// SW of slab, live load and combination coefficient
						if (i == building.floors.Count - 1)
							sw.WriteLine(string.Format("{0},{1:f2},{2:f1}", building.floors[building.floors.Count - 1].slab.SelfWeight, building.floors[building.floors.Count - 1].slab.LiveLoad, building.floors[building.floors.Count - 1].slab.CombinationCoefficient));
						else
							sw.WriteLine(string.Format("{0},{1:f2},{2:f1}", building.floors[0].slab.SelfWeight, building.floors[0].slab.LiveLoad, building.floors[0].slab.CombinationCoefficient));

						// Polygons are written closed: the point count is increased by one and the
						// first point is repeated at the end, so a 4-corner slab is written as 5
						// points.
						sw.WriteLine(building.floors[0].slab.edgePolygon.Count + 1);
						foreach (PointF pf in building.floors[0].slab.edgePolygon)
						{
							sw.Write(pf.X + ",");
							sw.WriteLine(pf.Y);
						}
						sw.WriteLine(building.floors[0].slab.edgePolygon[0].X + "," + building.floors[0].slab.edgePolygon[0].Y);

						// The opening count, then each opening as a closed polygon in the same
						// format as the edge.
						sw.WriteLine(building.floors[0].slab.openings.Count);
						foreach (Polygon po in building.floors[0].slab.openings)
						{
							sw.WriteLine(po.Count + 1);
							foreach (PointF pf in po)
							{
								sw.WriteLine(pf.X + "," + pf.Y);
							}
							sw.WriteLine(po[0].X + "," + po[0].Y);
						}
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Masonry property file; block k corresponds to the index written for each wall in the
		/// wall file.
		/// </summary>
		private readonly string MasonryFile = Basics.UserPath + "\\din_na\\input\\masonrytypes.txt";
		/// <summary>
		/// Writes used masonry types 
		/// </summary>
		/// <param name="building">Used if one want to use masonry settings per building, e.g. if walls had surcharges depending on building use class </param>
		private void WriteMasonryTypes(BuildingDINcomp building)
		{
			try
			{
				using (StreamWriter sw = new StreamWriter(this.MasonryFile, false))
				{
					foreach (Basics.MasonryCounter m in Basics.usedMasonryTypes)
					{
						// Each block starts with a 1-based, zero-padded header such as "#001".
						sw.WriteLine("#{0:d3}", Basics.usedMasonryTypes.IndexOf(m) + 1);
						MaterialWall mw = null;
						// The whole material list is scanned; the last entry with a matching Id
						// wins, and a non-wall material gives null through the "as" cast.
						foreach (Material ma in Basics.matLists.materials)
						{
							if (ma.Id == m.masonryType)
							{
								mw = ma as MaterialWall;
							}
						}
						if (null != mw)
						{
							sw.WriteLine(mw.InternalMaterialName);
							sw.WriteLine("dummy");
							// Only common masonry has a stone strength; other wall materials write
							// 0 in that slot so every block keeps its line count.
							if (mw is MaterialCommonMasonry)
								sw.WriteLine(((MaterialCommonMasonry)mw).Stonestrength);
							else
								sw.WriteLine(0);
							sw.WriteLine(1.0);
							sw.WriteLine(mw.Width);
							// The density is read via the indexer with key "Rohdichte" and divided
							// by 100 before writing.
							sw.WriteLine(Convert.ToDouble(mw["Rohdichte"]) / 100.0);
							sw.WriteLine(1.0 );
							sw.WriteLine(1.0);
						}
						else
						{
							// An unknown type stops the file at that block; the catch below only
							// shows the message, so the external program then reads a shorter
							// file.
							throw new ApplicationException("WriteMasonryTypes: Wandtyp nicht gefunden!");
						}
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Code-parameter file read by the external program.
		/// </summary>
		private readonly string NormParamsFile = Basics.UserPath + "\\din_na\\input\\code.txt";
		/// <summary>
		/// Writes masonry code params into a textfile
		/// </summary>
		/// <param name="b">Building beeing calculated (does not matter at the moment, as we support only one building at once</param>
		private void WriteNormParams(BuildingDINcomp b)
		{
			try
			{
				using (StreamWriter sw = new StreamWriter(this.NormParamsFile, false))
				{
					sw.WriteLine(this.NormClassName);
					sw.WriteLine(0);
					sw.WriteLine(DIN4149_base.dinParams.orthogonalFactor);
					sw.WriteLine(DIN4149_base.dinParams.eqFactors[b.EQZone]);
					DIN4149_base.UGClass foundUG = new DIN4149_base.UGClass();
					// The last entry matching both soil and bedrock class wins; with no match, the
					// default-constructed UGClass is written.
					foreach (DIN4149_base.UGClass ug in DIN4149_base.dinParams.ugParameters)
					{
						if (b.SubSoilClass == ug.SubSoilClass && b.BedrockClass == ug.BedrockClass)
							foundUG = ug;
					}
					sw.WriteLine(foundUG.S);
					sw.WriteLine(foundUG.Tb);
					sw.WriteLine(foundUG.Tc);
					sw.WriteLine(foundUG.Td);
					// The 1-based UseType, SignificanceCategory and NonstrElements values are
					// turned into 0-based table indices by subtracting 1.
					sw.WriteLine(string.Format("{0}, {1}",DIN4149_base.dinParams.useTypeParams[b.UseType - 1].value1, DIN4149_base.dinParams.useTypeParams[b.UseType - 1].value2));
					sw.WriteLine(string.Format("{0}, {1}",DIN4149_base.dinParams.signiCatFactors[b.SignificanceCategory - 1].value1, DIN4149_base.dinParams.signiCatFactors[b.SignificanceCategory - 1].value2));
					sw.WriteLine(DIN4149_base.dinParams.nonStrElemsParams[(int)b.NonstrElements - 1]);
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Output file of the external program, read back after it finishes.
		/// </summary>
		private readonly string UnitLoadsFile = Basics.UserPath + "\\din_na\\massdata\\einheitslasten.txt";
		/// <summary>
		/// Reads loads per unit length / area facing each wall / support, to correct rounding errors, that may occur
		/// </summary>
		/// <param name="building">Building to be processed</param>
		private void SingleFPMode_ReadUnitLoads(Building building)
		{
			try
			{
				// Holds one value per line: first one for each wall of floors[0], then one for
				// each support, in list order. Fewer lines raise EndOfStreamException; extra lines
				// are ignored.
				using (StreamReader sr = new StreamReader(this.UnitLoadsFile))
				{
					string line = null;
					foreach (Wall w in building.floors[0].walls)
					{
						// Parsing uses the current culture, which doCalc and doBatchCalc have set
						// to en-US at this point.
						if (null == (line = sr.ReadLine()))
							throw new EndOfStreamException("Fehler beim Einlesen der Datei: " + this.UnitLoadsFile);
						((DINCompSpecifics_Wall)w.CalcVals).UnitLoad = Convert.ToDouble(line.Trim());
					}
					foreach (Support s in building.floors[0].supports)
					{
						if (null == (line = sr.ReadLine()))
							throw new EndOfStreamException("Fehler beim Einlesen der Datei: " + this.UnitLoadsFile);
						s.UnitLoad = Convert.ToDouble(line.Trim());
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are shown but not rethrown, so walls or supports not reached keep their
				// previous UnitLoad values.
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Path of the external load-distribution program passed to callFortran.
		/// </summary>
		private readonly string SurchargeProgram = Basics.UserPath + "\\din_na\\Massenverteilung.exe";
		/// <summary>
		/// 
		/// </summary>
		public DIN4149_computational()
		{
			// Norm parameters are loaded once at construction, before any calculation or report
			// uses them.
			this.InitNorm();
		}

		/// <summary>
		/// 
		/// </summary>
		public override string Description
		{
			get
			{
				return "DIN 4149 - DIN 1053-100 (2D)";
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public override bool singleFloorPlanOnly
		{
			get
			{
				// This check always works on a single floor plan copied to all floors.
				return true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public override string[] EvidenceDescription
		{
			get
			{
				// Entry 1 is also used by doCalc, which strips its first three characters for the
				// result dialog, so its " - " prefix must stay.
				return new string[]{
					" - Vereinfachter Nachweis nach DIN 4149, Abschnitt 11.6",
					" - Rechnerischer Nachweis nach DIN 4149 (2005) in Kombination mit DIN 1053-100 (2007)"
				};
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override Building GiveInitBuilding()
		{
			BuildingDINcomp b = new BuildingDINcomp();

			// The base class fills the defaults of the new computational building.
			base.InitBuilding(b);

			return b;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="b"></param>
		/// <returns></returns>
		public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
		{
			// No changes to the base dialog for this check.
			return base.GiveFloorNumberDlg(b);
		}
	}
}
