/*
 * Checks a building against a series of seismic design conditions. Each public method takes a
 * Building and returns a ConditionResult holding a pass flag plus report values. On any exception
 * it shows an error box and returns ConditionResult.condFailed. Two static fields carry context
 * between calls: the single-floor-plan flag read by maxFloorHeight, and the norm object that
 * pointDistance asks for its distance dialog. Both must be assigned through their write-only
 * properties before those checks run. Most checks read only the first floor's walls or slab
 * polygon. wallArea combines zone, soil and importance factors into one demand value and compares
 * per-direction wall cross-sections with minimum ratios from the nested AreaRatioMinValues table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Text;

namespace ZALRINIX
{
    /// <summary>
    /// All state here is static, so the two settings below are shared by every caller in the
    /// process and keep their last assigned value until set again.
    /// </summary>
    public static class SEConditionsDIN4149
    {
        /// <summary>
        /// When true, maxFloorHeight checks and reports only floors[0] instead of every floor of
        /// the building.
        /// </summary>
        public static bool SingleFloorPlan
        {
            set
            {
                sfp = value;
            }
        }
        /// <summary>
        /// Norm whose GetPointDistanceDialog supplies the second dialog in pointDistance. If it was
        /// never assigned, that call throws and pointDistance ends in its catch block with
        /// condFailed.
        /// </summary>
        public static DIN4149_base UsedNorm
        {
            set
            {
                usedNorm = value;
            }
        }

        private static bool sfp;
        private static DIN4149_base usedNorm;

        /// <summary>
        /// überprüft die Anzahl der Stockwerke
        /// </summary>
        /// <param name="b">zu prüfendes Building</param>
        /// <returns></returns>
        public static ConditionResult maxFloors(Building b)
        {
            try
            {
                // The cast throws InvalidCastException for a Building that is not a
                // BuildingDIN_base, which the catch below turns into an error box and condFailed.
                BuildingDIN_base building = (BuildingDIN_base)b;

                // The result starts as failed; only a matching zone and category branch with few
                // enough floors sets Passed to true.
                ConditionResult retValue = new ConditionResult(false);
                // Report slots: 0 is the floor count, 1 the allowed floor count or "nicht
                // zulässig", 2 the zone, 3 the importance category in Roman numerals, and 4 the
                // comparison sign filled in after the switch.
                retValue.ReportOutputValues = new object[5];

                ((object[])retValue.ReportOutputValues)[0] = building.floors.Count;
                ((object[])retValue.ReportOutputValues)[1] = "nicht zulässig";
                ((object[])retValue.ReportOutputValues)[2] = building.EQZone;
                ((object[])retValue.ReportOutputValues)[3] = DIN4149_base.signiCat2Roman(building.SignificanceCategory);

                // Zones other than 1, 2 and 3 match no case, so the result stays failed with slot
                // 1 still reading "nicht zulässig". Example: zone 2, category 2 and 3 floors write
                // 3 into slot 1 and pass; category 3 in zone 2 fails for any number of floors.
                switch (building.EQZone)
                {
                    case 1:
                        // Zone 1 admits categories up to 3 with at most 4 floors; zones 2 and 3
                        // below only admit categories up to 2.
                        if (building.SignificanceCategory <= 3)
                        {
                            ((object[])retValue.ReportOutputValues)[1] = 4;
                            if (b.floors.Count <= 4)
                            {
                                retValue.Passed = true;
                            }
                        }
                        break;

                    case 2:
                        if (building.SignificanceCategory <= 2)
                        {
                            ((object[])retValue.ReportOutputValues)[1] = 3;
                            if (b.floors.Count <= 3)
                            {
                                retValue.Passed = true;
                            }
                        }
                        break;

                    case 3:
                        if (building.SignificanceCategory <= 2)
                        {
                            ((object[])retValue.ReportOutputValues)[1] = 2;
                            if (b.floors.Count <= 2)
                            {
                                retValue.Passed = true;
                            }
                        }
                        break;
                }

                // The sign follows the pass flag alone, so a combination that is not allowed also
                // gets ">" next to "nicht zulässig", whatever the floor count.
                if (retValue.Passed)
                {
                    ((object[])retValue.ReportOutputValues)[4] = "≤";
                }
                else
                {
                    ((object[])retValue.ReportOutputValues)[4] = ">";
                }

                return retValue;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// überprüft die Geschosshöhe
        /// </summary>
        /// <param name="b">zu prüfendes Building</param>
        /// <returns></returns>
        public static ConditionResult maxFloorHeight(Building b)
        {
            try
            {
                // Starts as passed because the multi-floor branch ANDs each floor's check into
                // this flag.
                ConditionResult retValue = new ConditionResult(true);
                StringBuilder sb = new StringBuilder();

                // sfp comes from SingleFloorPlan and must be set before this check runs; it
                // defaults to false, giving the all-floors branch.
                if (sfp)
                {
                    retValue.ReportOutputIndex = 0;
                    // Height is divided by 100 and printed with " m", and the raw value is
                    // compared against 350 to match the printed "3,50 m". An empty floors list
                    // makes floors[0] throw, which the catch reports.
                    sb.AppendFormat("{0:f} m", b.floors[0].Height / 100.0);

                    if (b.floors[0].Height <= 350.0)
                    {
                        retValue.Passed = true;
                        sb.Append(" ≤ ");
                    }
                    else
                    {
                        retValue.Passed = false;
                        sb.Append(" > ");
                    }

                    sb.Append("3,50 m");
                    retValue.ReportOutputValues = new object[] { sb.ToString() };
                }
                else
                {
                    // Holds each distinct floor height in metres, so the report names every height
                    // only once.
                    List<double> allHeights = new List<double>(b.floors.Count);
                    foreach (Floor f in b.floors)
                    {
                        // Passed stays true only if every floor, including duplicates of a height,
                        // is at most 350.
                        retValue.Passed &= (f.Height <= 350.0);
                        // Duplicates are found by exact double equality on the converted value, so
                        // only identical heights collapse into one entry.
                        if (!allHeights.Contains(f.Height / 100.0))
                        {
                            allHeights.Add(f.Height / 100.0);
                        }
                    }

                    // Sorted ascending so the text runs from lowest to highest height. Example:
                    // heights 280, 380, 280, 350 give 2.80, 3.50, 3.80 and the text "2,80 m ≤ 3,50
                    // m, 3,50 m ≤ 3,50 m und 3,80 m > 3,50 m", with the decimal separator taken
                    // from the current culture.
                    allHeights.Sort();
                    if (allHeights.Count > 1)
                    {
                        // Writes every height but the last two, each followed by a comma. The last
                        // two are then joined by "und", so two distinct heights produce no comma
                        // at all.
                        for (int i = 0; i < allHeights.Count - 2; i++)
                        {
                            sb.AppendFormat("{0:f} m {1} 3,50 m, ",
                                allHeights[i], (allHeights[i] <= 3.5 ? "≤" : ">"));
                        }

                        sb.AppendFormat("{0:f} m {1} 3,50 m und {2:f} m {3} 3,50 m",
                            allHeights[allHeights.Count - 2], (allHeights[allHeights.Count - 2] <= 3.5 ? "≤" : ">"),
                            allHeights[allHeights.Count - 1], (allHeights[allHeights.Count - 1] <= 3.5 ? "≤" : ">"));
                    }
                    else
                    {
                        // With no floors the list is empty, so indexing [0] throws and the catch
                        // returns condFailed.
                        sb.AppendFormat("{0:f} m {1} 3,50 m", allHeights[0], (allHeights[0] <= 3.5 ? "≤" : ">"));
                    }

                    retValue.ReportOutputValues = new object[] { sb.ToString() };
                }

                return retValue;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// überprüft den Grundriss auf kompaktheit
        /// (siehe DIN 4149, Tabelle 9)
        /// </summary>
        /// <param name="b">zu prüfendes Building</param>
        /// <returns></returns>
        public static ConditionResult compactFloorPlan(Building b)
        {
            try
            {
                ConditionResult retValue = new ConditionResult(true);
                retValue.ReportOutputValues = new object[2];

                // The bounding box of the first floor's slab edge polygon is collected in one pass
                // over its points.
                double erg, x_max = 0, y_max = 0, x_min = double.MaxValue, y_min = double.MaxValue;

                foreach (PointF p in b.floors[0].slab.edgePolygon)
                {
                    x_max = Math.Max(x_max, p.X);
                    y_max = Math.Max(y_max, p.Y);
                    x_min = Math.Min(x_min, p.X);
                    y_min = Math.Min(y_min, p.Y);
                }

                // breite is the extent in X and tiefe the extent in Y.
                double breite = x_max - x_min, tiefe = y_max - y_min;

                // Dividing the shorter side by the longer keeps the ratio at most 1, so the result
                // does not depend on orientation. Example: 12 by 30 gives 0.4 and passes; 6 by 30
                // gives 0.2 and fails; a square gives 1.
                if (breite < tiefe)
                {
                    erg = breite / tiefe;
                }
                else
                {
                    erg = tiefe / breite;
                }

                ((object[])retValue.ReportOutputValues)[0] = string.Format("{0:f3}", erg);
                // The ratio must be at least 0.25. Report slot 0 holds the ratio with three
                // decimals and slot 1 the matching sign.
                if (erg >= 0.25)
                {
                    retValue.Passed = true;
                    ((object[])retValue.ReportOutputValues)[1] = "≥";
                }
                else
                {
                    retValue.Passed = false;
                    ((object[])retValue.ReportOutputValues)[1] = "<";
                }

                return retValue;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// überprüft den Grundriss auf kompaktheit
        /// (siehe DIN 4149, Bild 11)
        /// </summary>
        /// <param name="b">zu prüfendes Building</param>
        /// <returns></returns>
        public static ConditionResult pointDistance(Building b)
        {
            // Both dialogs are declared outside the try so the catch block can dispose whichever
            // ones were already created.
            PointQuestionDialog pQuest = null;
            PointDistanceDialog pAss = null;
            try
            {
                BuildingDIN_base building = (BuildingDIN_base)b;
                ConditionResult retValue = new ConditionResult(false);
                // The result carries no report values, only the pass flag and report index 0.
                retValue.ReportOutputIndex = 0;
                retValue.ReportOutputValues = new object[0];

                pQuest = new PointQuestionDialog();
                // When the active window is a SimpleEvidenceDialog, the question dialog is placed
                // at that dialog's current cell bounds and takes the cell height if it is
                // non-zero. Otherwise it is centred on its parent.
                if (Form.ActiveForm is SimpleEvidenceDialog)
                {
                    SimpleEvidenceDialog se = (SimpleEvidenceDialog)Form.ActiveForm;
                    Rectangle r = se.curCellBounds;
                    pQuest.Location = r.Location;
                    if (r.Height != 0)
                    {
                        pQuest.Height = r.Height;
                    }
                }
                else
                {
                    pQuest.StartPosition = FormStartPosition.CenterParent;
                }

                // The loop repeats until keepOn is set. Yes passes and No fails directly, and OK
                // opens the distance dialog. Any other result, and any distance-dialog answer
                // other than Yes or No, shows the question again.
                bool keepOn = false;
                do
                {
                    DialogResult res1 = pQuest.ShowDialog();
                    switch (res1)
                    {
                        case DialogResult.Yes:
                            retValue.Passed = true;
                            keepOn = true;
                            break;

                        case DialogResult.No:
                            keepOn = true;
                            break;

                        case DialogResult.OK:
                            if (pAss == null)
                            {
                                // The distance dialog is created on the first OK only and reused
                                // in later rounds, so the norm is asked for it at most once per
                                // call.
                                pAss = usedNorm.GetPointDistanceDialog(building);
                            }

                            DialogResult res2 = pAss.ShowDialog();
                            if (DialogResult.Yes == res2)
                            {
                                retValue.Passed = true;
                                keepOn = true;
                            }

                            if (DialogResult.No == res2)
                            {
                                keepOn = true;
                            }
                            break;
                    }
                }
                while (keepOn == false);

                // Forms shown with ShowDialog are not disposed when they close, so both dialogs
                // are disposed here on the normal path and again in the catch on failure.
                if (pAss != null)
                {
                    pAss.Dispose();
                }
                if (pQuest != null)
                {
                    pQuest.Dispose();
                }

                return retValue;
            }
            catch (Exception ex)
            {
                if (pAss != null)
                {
                    pAss.Dispose();
                }
                if (pQuest != null)
                {
                    pQuest.Dispose();
                }

                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// überprüft, ob das Gebäude mindestens 2 axial angeordente Wände
        /// je Haupttragrichtung aufweist, die über mindestens 2m Länge
        /// durchgehen
        /// </summary>
        /// <param name="b">zu prüfendes Building</param>
        /// <returns></returns>
        public static ConditionResult longWalls(Building b)
        {
            try
            {
                // Starts as passed but is always overwritten by the two-direction test below.
                ConditionResult retValue = new ConditionResult(true);
                int s1 = 0, s2 = 0;
                // Only the first floor's walls count, and non-supporting walls are skipped.
                foreach (Wall w in b.floors[0].walls)
                {
                    if (w.IsSupporting)
                    {
                        // s1 counts supporting walls whose X extent is at least 199, and s2 those
                        // whose Y extent is. A diagonal wall long in both axes, e.g. (0,0) to
                        // (300,250), increments both counters.
                        if (Math.Abs(w.X2 - w.X1) >= 199)
                        {
                            s1++;
                        }
                        if (Math.Abs(w.Y2 - w.Y1) >= 199)
                        {
                            s2++;
                        }
                    }
                }

                // At least two such walls are required in each direction. Example: s1 = 3 and s2 =
                // 1 fails.
                retValue.Passed = (s1 >= 2 && s2 >= 2);

                string h1;
                // Chooses singular or plural German text for the count shown in the report.
                if (s1 == 1)
                {
                    h1 = "1 Wand";
                }
                else
                {
                    h1 = string.Format("{0} Wände", s1);
                }

                string h2;
                if (s2 == 1)
                {
                    h2 = "1 Wand";
                }
                else
                {
                    h2 = string.Format("{0} Wände", s2);
                }
                // Report slots hold, per direction, the wall count text and a sign comparing it
                // with the required two.
                retValue.ReportOutputValues = new object[] { h1, (s1 >= 2 ? "≥" : "<"), h2, (s2 >= 2 ? "≥" : "<") };

                return retValue;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// überprüft die Querschnittsflächen der Wände der
        /// Tragrichtungen
        /// (siehe DIN 4149, 11.6.1)
        /// </summary>
        /// <param name="b">zu prüfendes Building</param>
        /// <returns></returns>
        public static ConditionResult wallArea(Building b)
        {
            BuildingDIN_base building;
            ConditionResult retValue;

            try
            {
                #region leicht nachvollziehbare Berechnungen

                building = (BuildingDIN_base)b;
                retValue = new ConditionResult(true);

                // kh stays 0 when no soil parameter row matches the building's bedrock and subsoil
                // class, and with several matches the last one wins. A zero kh makes st zero,
                // which lands in the lowest band.
                double kh = 0;
                foreach (DIN4149_base.UGClass ugc in DIN4149_base.dinParams.ugParameters)
                {
                    if (building.BedrockClass == ugc.BedrockClass && building.SubSoilClass == ugc.SubSoilClass)
                    {
                        kh = ugc.S;
                    }
                }

                // The demand st is the zone factor times the soil factor times the category
                // factor. Categories start at 1, hence the index minus 1. It is kept as a decimal
                // so that the band checks below use decimal rounding.
                decimal st = (decimal)(double)DIN4149_base.dinParams.eqFactors[building.EQZone] *
                    (decimal)kh * (decimal)(double)DIN4149_base.dinParams.signiCatFactors[building.SignificanceCategory - 1].value1;

                #endregion

                #region Querschnittsflächen der Wände

                // Area of the first floor's slab polygon. It is compared directly with the summed
                // wall areas, and all areas are divided by 10000 for the report.
                double area = building.floors[0].slab.edgePolygon.Area();
                double aSum = 0, aSum1 = 0, aSum2 = 0, aMSum1 = 0, aMSum2 = 0;
                // Parallel lists: each stone strength class, in the order first seen, has its X
                // area in aSums1 and its Y area in aSums2 at the same index.
                List<int> steinfKlassen = new List<int>();
                List<double> aSums1 = new List<double>();
                List<double> aSums2 = new List<double>();

                int minStoneStrength = int.MaxValue;
                // maxLength1 and maxLength2 first sum wall extents and later become their
                // averages. The denominators count walls with a non-zero extent in each direction,
                // and the aDenominators count walls with an extent of at least 199.
                double maxLength1 = 0, maxLength2 = 0;
                int denominator1 = 0, denominator2 = 0;
                int aDenominator1 = 0, aDenominator2 = 0;

                foreach (Wall w in building.floors[0].walls)
                {
                    if (w.IsSupporting)
                    {
                        double curA1 = 0, curA2 = 0;
                        double aTemp = 0, dX = 0, dY = 0;

                        // Uses absolute extents, so wall end order does not matter.
                        dX = Math.Abs(w.X2 - w.X1);
                        dY = Math.Abs(w.Y2 - w.Y1);

                        double dSum = dX + dY;
                        // The cross-section is wall length times Width/10. It is then split
                        // between the directions in proportion to each extent's share of dX+dY.
                        // Example: dX 300, dY 400 and Width 240 give 500 × 24 = 12000, split into
                        // about 5142.9 for X and 6857.1 for Y.
                        aTemp = Math.Sqrt(Math.Pow(dX + 0, 2) + Math.Pow(dY + 0, 2)) * w.Width / 10.0;
                        curA1 = dX / dSum * aTemp;
                        curA2 = dY / dSum * aTemp;

                        aSum1 += curA1;
                        aSum2 += curA2;

                        // Walls at least 199 long in a direction also add their area to aMSum.
                        // That sum feeds the half-area requirement used when the demand lies above
                        // the 0.09 band.
                        if (dX >= 199)
                        {
                            aMSum1 += curA1;
                            aDenominator1++;
                        }
                        if (dY >= 199)
                        {
                            aMSum2 += curA2;
                            aDenominator2++;
                        }

                        minStoneStrength = Math.Min(minStoneStrength, w.StoneStrength);

                        // Groups the wall's areas under its stone strength class, adding a new
                        // list entry when the class is first seen.
                        int index = steinfKlassen.IndexOf(w.StoneStrength);
                        if (index >= 0)
                        {
                            aSums1[index] += curA1;
                            aSums2[index] += curA2;
                        }
                        else
                        {
                            steinfKlassen.Add(w.StoneStrength);
                            aSums1.Add(curA1);
                            aSums2.Add(curA2);
                        }

                        // Only walls that actually extend in a direction enter that direction's
                        // average length, so pure Y walls do not pull down the X average.
                        if (dX > 0)
                        {
                            maxLength1 += dX;
                            denominator1++;
                        }
                        if (dY > 0)
                        {
                            maxLength2 += dY;
                            denominator2++;
                        }
                    }
                }

                // Turns the sums into averages, or 0 when no wall extends in that direction.
                if (denominator1 > 0)
                {
                    maxLength1 /= denominator1;
                }
                else
                {
                    maxLength1 = 0;
                }

                if (denominator2 > 0)
                {
                    maxLength2 /= denominator2;
                }
                else
                {
                    maxLength2 = 0;
                }
                #endregion

                #region Kontrolle der erforderlichen Wandfläche
                // Base value for both directions, scaled below when most walls in a direction are
                // long.
                decimal tabVal1 = 9.81m, tabVal2 = 9.81m;

                // Scaling applies when at least 70 % of the walls extending in X are at least 199
                // long. With no X walls, 0 ≥ 0 holds and the average of 0 gives a factor of 0.5.
                if (aDenominator1 >= (decimal)denominator1 * 0.7m)
                {
                    // The factor rises linearly with the average length in hundreds and is capped
                    // at 2. An average of 200 gives 1, 400 gives 1.5 (tabVal1 = 14.715), and 600
                    // or more gives 2. Averages below 200 give factors below 1.
                    decimal tmp = ((decimal)maxLength1 / 100 - 2) / 4 + 1;
                    if (tmp > 2)
                    {
                        tmp = 2;
                    }

                    tabVal1 *= tmp;
                }

                if (aDenominator2 >= (decimal)denominator2 * 0.7m)
                {
                    decimal tmp = ((decimal)maxLength2 / 100 - 2) / 4 + 1;
                    if (tmp > 2)
                    {
                        tmp = 2;
                    }

                    tabVal2 *= tmp;
                }

                List<double> aPro1 = new List<double>();
                List<double> aPro2 = new List<double>();

                // aPro1 and aPro2 are each class's share of the direction's total area and serve
                // as weights for the required ratio.
                for (int i = 0; i < steinfKlassen.Count; i++)
                {
                    aPro1.Add(aSums1[i] / aSum1);
                    aPro2.Add(aSums2[i] / aSum2);
                }

                // Area of walls of class 4 or higher. It is used only when class 2 is present.
                double longWallsArea1 = 0, longWallsArea2 = 0;
                for (int i = 0; i < steinfKlassen.Count; i++)
                {
                    if (steinfKlassen[i] >= 4)
                    {
                        longWallsArea1 += aSums1[i];
                        longWallsArea2 += aSums2[i];
                    }
                }

                // A comp value of -1 means st exceeds all three bands in that direction. tabVal3
                // or tabVal4 then stays 0, which the failure branch uses to pick its signs.
                int comp1 = -1, comp2 = -1;
                decimal tabVal3 = 0, tabVal4 = 0;

                #region S1
                // Band limits are the factors 0.06, 0.09 and 0.12 times tabVal1, rounded to one
                // decimal with decimal's default to-even rounding. Example: tabVal1 = 9.81 gives
                // limits 0.6, 0.9 and 1.2, so st = 0.8 yields comp1 = 1 and tabVal3 = 0.09.
                if (st <= Math.Round(0.06m * tabVal1, 1))
                {
                    comp1 = 0;
                    tabVal3 = 0.06m;
                }
                else if (st <= Math.Round(0.09m * tabVal1, 1))
                {
                    comp1 = 1;
                    tabVal3 = 0.09m;
                }
                else if (st <= Math.Round(0.12m * tabVal1, 1))
                {
                    comp1 = 2;
                    tabVal3 = 0.12m;
                }
                #endregion

                #region S2
                if (st <= Math.Round(0.06m * tabVal2, 1))
                {
                    comp2 = 0;
                    tabVal4 = 0.06m;
                }
                else if (st <= Math.Round(0.09m * tabVal2, 1))
                {
                    comp2 = 1;
                    tabVal4 = 0.09m;
                }
                else if (st <= Math.Round(0.12m * tabVal2, 1))
                {
                    comp2 = 2;
                    tabVal4 = 0.12m;
                }
                #endregion

                // The wall-area checks run only when both directions fall into a band. Otherwise
                // the else branch reports failure with index 4.
                if (comp1 >= 0 && comp1 <= 2 && comp2 >= 0 && comp2 <= 2)
                {
                    double tabVal5 = 0, tabVal6 = 0;
                    string tabString1 = string.Empty, tabString2 = string.Empty,
                        tabString3 = string.Empty, tabString4 = string.Empty;

                    #region Werteermittlung für erforderliche Wandfläche nach DIN4149
                    //DIN4149, 11.6(10)
                    bool break5 = true;
                    // Without class 2, the required ratio is the area-weighted average of each
                    // class's table value. Any class below 4 returns NaN from getValue and makes
                    // the whole sum NaN.
                    if (!steinfKlassen.Contains(2))
                    {
                        for (int i = 0; i < steinfKlassen.Count; i++)
                        {
                            // Example: with 2 floors and comp1 = 1, shares of 0.6 in class 4 and
                            // 0.4 in class 8 give 0.6 × 0.055 + 0.4 × 0.040 = 0.049.
                            tabVal5 += aPro1[i] * AreaRatioMinValues.getValue(comp1, building.floors.Count, steinfKlassen[i]);
                            tabVal6 += aPro2[i] * AreaRatioMinValues.getValue(comp2, building.floors.Count, steinfKlassen[i]);
                        }
                    }
                    else
                    {
                        // With class 2 present, the class-4 table values are used for all walls.
                        // Walls of class 4 or higher must then supply at least half the required
                        // area in both directions.
                        tabVal5 = AreaRatioMinValues.getValue(comp1, building.floors.Count, 4);
                        tabVal6 = AreaRatioMinValues.getValue(comp2, building.floors.Count, 4);

                        if ((longWallsArea1 / (tabVal5 * area) >= 0.5 && longWallsArea2 / (tabVal6 * area) >= 0.5))
                        {
                            // Adds an explanatory note to the report; the normal checks below then
                            // continue with the class-4 ratio.
                            retValue.ReportOutputExtension = "Nach DIN 4149, 11.6(10) wurde die Steinfestigkeitsklasse 4 zur Bestimmung der erforderlichen Wandflächen verwendet.\n";
                        }
                        else
                        {
                            // Clearing break5 skips the checks below. The result fails with report
                            // index 6 and 19 values, including the long-wall areas and their
                            // half-area targets.
                            break5 = false;
                            retValue.Passed = false;
                            retValue.ReportOutputIndex = 6;

                            // Signs show which direction, if either, met the half-area requirement
                            // for walls of class 4 or higher.
                            if (longWallsArea2 / (tabVal6 * area) >= 0.5)
                            {
                                tabString1 = "<";
                                tabString2 = "≥";
                            }
                            else if (longWallsArea1 / (tabVal5 * area) >= 0.5)
                            {
                                tabString1 = "≥";
                                tabString2 = "<";
                            }
                            else
                            {
                                tabString1 = "<";
                                tabString2 = "<";
                            }

                            retValue.ReportOutputValues = new object[] { string.Format("{0}", building.floors.Count), 
                            string.Format("{0:f2}", area / 10000.0),
                            string.Format("{0:f2}", aSum1 / 10000.0),
                            string.Format("{0:f2}", aSum2 / 10000.0),    
                            string.Format("{0:f2}", longWallsArea1 / 10000.0),
                            string.Format("{0:f2}", longWallsArea2 / 10000.0),
                            string.Format("{0:f2}", st),
                            string.Format("{0:f2}", tabVal3),
                            string.Format("{0:f1}", Math.Round(tabVal3 * tabVal1, 1)),
                            string.Format("{0:p1}", tabVal5),
                            string.Format("{0:f2}", tabVal5 * area / 10000.0),
                            string.Format("{0:f2}", 0.5 * tabVal5 * area / 10000.0),
                            tabString1,
                            string.Format("{0:f2}", tabVal4),
                            string.Format("{0:f1}", Math.Round(tabVal4 * tabVal2, 1)),
                            string.Format("{0:p1}", tabVal6),
                            string.Format("{0:f2}", tabVal6 * area / 10000.0),
                            string.Format("{0:f2}", 0.5 * tabVal6 * area / 10000.0),
                            tabString2};
                        }
                    }

                    // Each direction's total wall area must reach the required ratio times the
                    // slab area. A NaN ratio makes both comparisons false, so the result fails
                    // with "<".
                    if (break5 == true)
                    {
                        #region überprüfe empfohlene Querschnittswerte
                        //DIN4149, 11.6(11&13)
                        if (aSum1 >= tabVal5 * area)
                        {
                            tabString1 = "≥";
                        }
                        else
                        {
                            retValue.Passed = false;
                            tabString1 = "<";
                        }

                        if (aSum2 >= tabVal6 * area)
                        {
                            tabString2 = "≥";
                        }
                        else
                        {
                            retValue.Passed = false;
                            tabString2 = "<";
                        }

                        // When st exceeds the 0.09 band (comp 2), walls at least 199 long must
                        // reach half the required area on their own. Otherwise tabString3 stays
                        // empty and is not reported.
                        if (st > Math.Round(0.09m * tabVal1, 1))
                        {
                            if (tabVal5 * area / 2.0 <= aMSum1)
                            {
                                tabString3 = "≥";
                            }
                            else
                            {
                                retValue.Passed = false;
                                tabString3 = "<";
                            }
                        }
                        if (st > Math.Round(0.09m * tabVal2, 1))
                        {
                            if (tabVal6 * area / 2.0 <= aMSum2)
                            {
                                tabString4 = "≥";
                            }
                            else
                            {
                                retValue.Passed = false;
                                tabString4 = "<";
                            }
                        }

                        //testen auf ein Geschoss weniger, als maximal zulässig ist und
                        //und auf keine Steinfestigkeitsklasse < 4
                        if (double.IsNaN(tabVal5) || double.IsNaN(tabVal6))
                        {
                            // A NaN ratio, from a class below 4 or from a table cell with no value
                            // for this floor count and band, fails through the comparisons above
                            // and is reported with index 5. That variant has 9 values and no
                            // required areas.
                            retValue.ReportOutputIndex = 5;
                            retValue.ReportOutputValues = new object[] { string.Format("{0}", building.floors.Count),
                            string.Format("{0:f2}", area / 10000.0),
                            string.Format("{0:f2}", aSum1 / 10000.0),
                            string.Format("{0:f2}", aSum2 / 10000.0),
                            string.Format("{0:f2}", st),
                            string.Format("{0:f2}", tabVal3),
                            string.Format("{0:f1}", Math.Round(tabVal3 * tabVal1, 1)),
                            string.Format("{0:f2}", tabVal4),
                            string.Format("{0:f1}", Math.Round(tabVal4 * tabVal2, 1))
                            };
                        }
                        else if (st <= Math.Round(0.09m * tabVal1, 1) && st <= Math.Round(0.09m * tabVal2, 1))
                        {
                            // Index 0 applies when neither direction exceeds its 0.09 band: 15
                            // values without the long-wall check.
                            retValue.ReportOutputIndex = 0;
                            retValue.ReportOutputValues = new object[] { string.Format("{0}", building.floors.Count),                        
                            string.Format("{0:f2}", area / 10000.0),
                            string.Format("{0:f2}", aSum1 / 10000.0),
                            string.Format("{0:f2}", aSum2 / 10000.0),
                            string.Format("{0:f2}", st),
                            string.Format("{0:f2}", tabVal3),
                            string.Format("{0:f1}", Math.Round(tabVal3 * tabVal1, 1)),
                            string.Format("{0:p1}", tabVal5),
                            string.Format("{0:f2}", tabVal5 * area / 10000.0),
                            tabString1,
                            string.Format("{0:f2}", tabVal4),
                            string.Format("{0:f1}", Math.Round(tabVal4 * tabVal2, 1)),
                            string.Format("{0:p1}", tabVal6),
                            string.Format("{0:f2}", tabVal6 * area / 10000.0),
                            tabString2                   
                            };
                        }
                        else if (st > Math.Round(0.09m * tabVal1, 1) && st <= Math.Round(0.09m * tabVal2, 1))
                        {
                            // Index 1 applies when only X exceeds its 0.09 band, adding X's half
                            // area, long-wall area and sign.
                            retValue.ReportOutputIndex = 1;
                            retValue.ReportOutputValues = new object[] { string.Format("{0}", building.floors.Count),
                            string.Format("{0:f2}", area / 10000.0),
                            string.Format("{0:f2}", aSum1 / 10000.0),
                            string.Format("{0:f2}", aSum2 / 10000.0),
                            string.Format("{0:f2}", st),
                            string.Format("{0:f2}", tabVal3),
                            string.Format("{0:f1}", Math.Round(tabVal3 * tabVal1, 1)),
                            string.Format("{0:p1}", tabVal5),
                            string.Format("{0:f2}", tabVal5 * area / 10000.0),
                            string.Format("{0:f2}", 0.5 * tabVal5 * area / 10000.0),
                            tabString1,
                            string.Format("{0:f2}", aMSum1 / 10000.0),
                            tabString3,
                            string.Format("{0:f2}", tabVal4),
                            string.Format("{0:f1}", Math.Round(tabVal4 * tabVal2, 1)),
                            string.Format("{0:p1}", tabVal6),
                            string.Format("{0:f2}", tabVal6 * area / 10000.0),
                            tabString2
                            };
                        }
                        else if (st <= Math.Round(0.09m * tabVal1, 1) && st > Math.Round(0.09m * tabVal2, 1))
                        {
                            // Index 2 is the mirror case where only Y exceeds its band, so the
                            // long-wall values follow the Y entries.
                            retValue.ReportOutputIndex = 2;
                            retValue.ReportOutputValues = new object[] { string.Format("{0}", building.floors.Count),
                            string.Format("{0:f2}", area / 10000.0),
                            string.Format("{0:f2}", aSum1 / 10000.0),
                            string.Format("{0:f2}", aSum2 / 10000.0),
                            string.Format("{0:f2}", st),
                            string.Format("{0:f2}", tabVal3),
                            string.Format("{0:f1}", Math.Round(tabVal3 * tabVal1, 1)),
                            string.Format("{0:p1}", tabVal5),
                            string.Format("{0:f2}", tabVal5 * area / 10000.0),
                            tabString1,
                            string.Format("{0:f2}", tabVal4),
                            string.Format("{0:f1}", Math.Round(tabVal4 * tabVal2, 1)),
                            string.Format("{0:p1}", tabVal6),
                            string.Format("{0:f2}", tabVal6 * area / 10000.0),
                            string.Format("{0:f2}", 0.5 * tabVal6 * area / 10000.0),
                            tabString2,
                            string.Format("{0:f2}", aMSum2 / 10000.0),                                                                      
                            tabString4                     
                            };
                        }
                        else
                        {
                            // Index 3 applies when both directions exceed their 0.09 band,
                            // reporting the long-wall check for each: 21 values.
                            retValue.ReportOutputIndex = 3;
                            retValue.ReportOutputValues = new object[] { string.Format("{0}", building.floors.Count),
                            string.Format("{0:f2}", area / 10000.0),
                            string.Format("{0:f2}", aSum1 / 10000.0),
                            string.Format("{0:f2}", aSum2 / 10000.0),
                            string.Format("{0:f2}", st),
                            string.Format("{0:f2}", tabVal3),
                            string.Format("{0:f1}", Math.Round(tabVal3 * tabVal1, 1)),
                            string.Format("{0:p1}", tabVal5),
                            string.Format("{0:f2}", tabVal5 * area / 10000.0),
                            string.Format("{0:f2}", 0.5 * tabVal5 * area / 10000.0),
                            tabString1,
                            string.Format("{0:f2}", aMSum1 / 10000.0),
                            tabString3,
                            string.Format("{0:f2}", tabVal4),
                            string.Format("{0:f1}", Math.Round(tabVal4 * tabVal2, 1)),
                            string.Format("{0:p1}", tabVal6),
                            string.Format("{0:f2}", tabVal6 * area / 10000.0),
                            string.Format("{0:f2}", 0.5 * tabVal6 * area / 10000.0),
                            tabString2,
                            string.Format("{0:f2}", aMSum2 / 10000.0),                                          
                            tabString4                                   
                            };
                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    // Demand above the 0.12 band in either direction fails outright, with index 4
                    // and 11 fixed slots.
                    retValue.Passed = false;
                    retValue.ReportOutputIndex = 4;
                    retValue.ReportOutputValues = new object[11];
                    ((object[])retValue.ReportOutputValues)[0] = string.Format("{0}", building.floors.Count);
                    ((object[])retValue.ReportOutputValues)[1] = string.Format("{0:f2}", area / 10000.0);
                    ((object[])retValue.ReportOutputValues)[2] = string.Format("{0:f2}", aSum1 / 10000.0);
                    ((object[])retValue.ReportOutputValues)[3] = string.Format("{0:f2}", aSum2 / 10000.0);
                    ((object[])retValue.ReportOutputValues)[4] = string.Format("{0:f2}", st);

                    // A non-zero tabVal3 means X fell into a band and is shown with "≤" and its
                    // band. Otherwise X exceeded the top band and is shown with ">" against 0.12.
                    if (tabVal3 != 0)
                    {
                        ((object[])retValue.ReportOutputValues)[5] = "≤";
                        ((object[])retValue.ReportOutputValues)[6] = string.Format("{0:f2}", tabVal3);
                        ((object[])retValue.ReportOutputValues)[7] = string.Format("{0:f1}", Math.Round(tabVal3 * tabVal1, 1));
                    }
                    else
                    {
                        ((object[])retValue.ReportOutputValues)[5] = ">";
                        ((object[])retValue.ReportOutputValues)[6] = string.Format("{0:f2}", 0.12m);
                        ((object[])retValue.ReportOutputValues)[7] = string.Format("{0:f1}", Math.Round(0.12m * tabVal1, 1));
                    }

                    // The same choice for Y, based on tabVal4.
                    if (tabVal4 != 0)
                    {
                        ((object[])retValue.ReportOutputValues)[8] = "≤";
                        ((object[])retValue.ReportOutputValues)[9] = string.Format("{0:f2}", tabVal4);
                        ((object[])retValue.ReportOutputValues)[10] = string.Format("{0:f1}", Math.Round(tabVal4 * tabVal2, 1));
                    }
                    else
                    {
                        ((object[])retValue.ReportOutputValues)[8] = ">";
                        ((object[])retValue.ReportOutputValues)[9] = string.Format("{0:f2}", 0.12m);
                        ((object[])retValue.ReportOutputValues)[10] = string.Format("{0:f1}", Math.Round(0.12m * tabVal2, 1));
                    }
                }
                #endregion

                return retValue;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// Lookup of the minimum wall-to-slab area ratio by floor count, band and stone strength
        /// class. NaN marks combinations the table does not allow.
        /// </summary>
        private static class AreaRatioMinValues
        {
            /// <summary>
            /// stellt den je nach Steinfestigkeitsklasse interpolierten, vorgegebenen
            /// Wert für Ac/A zurück (DIN 4149, Tabelle 11 - 14)
            /// </summary>
            /// <param name="table">Index der Tabellenzeile</param>
            /// <param name="floors">Geschosse im Gebäude</param>
            /// <param name="stoneStrength">Steinfestigkeitsklasse</param>
            /// <returns></returns>
            public static double getValue(int table, int floors, int stoneStrength)
            {
                // Converts the floor count to a 0-based row. Counts outside 1 to 4 return NaN.
                floors--;
                if (floors >= 0 && floors <= 3)
                {
                    // Classes below 4 have no value and return NaN.
                    if (stoneStrength < 4)
                    {
                        return double.NaN;
                    }
                    else if (stoneStrength < 6)
                    {
                        double lVal_low = values[floors, table, 0];
                        double lVal_high = values[floors, table, 1];

                        // Classes 4 and 5 interpolate from column 0 toward column 1 over two
                        // classes. Example: 2 floors, band 1, class 5 gives 0.055 + (0.045 −
                        // 0.055) / 2 = 0.050.
                        return lVal_low + (lVal_high - lVal_low) / 2.0 * (stoneStrength - 4);
                    }
                    else if (stoneStrength < 12)
                    {
                        double lVal_low = values[floors, table, 1];
                        double lVal_high = values[floors, table, 2];

                        // Classes 6 to 11 interpolate from column 1 to column 2 over six classes.
                        // Example: 2 floors, band 1, class 8 gives 0.045 + (0.030 − 0.045) / 6 × 2
                        // = 0.040.
                        return lVal_low + (lVal_high - lVal_low) / 6.0 * (stoneStrength - 6);
                    }

                    // Class 12 and above use column 2 unchanged.
                    return values[floors, table, 2];
                }

                return double.NaN;
            }

            /// <summary>
            /// Indexed as [floors − 1, band, column], with columns at classes 4, 6 and 12 as used
            /// by getValue. NaN cells yield NaN for any class that reads them.
            /// </summary>
            private static double[, ,] values = new double[4, 3, 3]
            {
                { {0.020, 0.020, 0.020}, { 0.030,  0.025,  0.020}, { 0.040, 0.030, 0.020} },//Gebäude mit 1 Geschoss
                { {0.035, 0.030, 0.020}, { 0.055,  0.045,  0.030}, { 0.080, 0.050, 0.040} },//Gebäude mit 2 Geschossen
                { {0.065, 0.040, 0.030}, { 0.080,  0.065,  0.050}, {double.NaN, double.NaN, double.NaN} },//Gebäude mit 3 Geschossen
                { {double.NaN, 0.050, 0.040}, { double.NaN,  double.NaN,  double.NaN}, {double.NaN, double.NaN, double.NaN} }//Gebäude mit 4 Geschossen
            };
        }
    }
}
