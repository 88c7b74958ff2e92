using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using ZedGraph;
using System.Drawing;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    //##################################################################################
    // This is a tailored class for ZALRINIX which defines the calculation
    // to accord to the DIN4149 standard
    //##################################################################################
    public class DIN4149_konstruktive_Regeln : DIN4149_base
    {
        /// <summary>
        /// Reports that are needed
        /// </summary>
        [FlagsAttribute]
        public enum ReportsNeeded
        {
            none = 0,
            simpleEvidence = 1,
            calcEvidence = 2,
            /// <summary>
            /// Flags value: simpleEvidence and calcEvidence can be combined and tested on their own
            /// bits.
            /// </summary>
            both = simpleEvidence | calcEvidence
        }

        //##############################################################
        // constructor of the class
        //##############################################################
        public DIN4149_konstruktive_Regeln()
        {
            // standard initializations
            this.InitNorm();
        }

        #region Description

        /// <summary>
        /// a description, displayed in the dropdown list 
        /// for selecting a norm
        /// </summary>
        public override String Description
        {
            get
            {
                return "DIN 4149 - Vereinfachter Nachweis";
            }
        }

        #endregion

        #region singleFloorPlanOnly

        /// <summary>
        /// true if the norm only every accepts single floor
        /// buildings
        /// </summary>
        public override bool singleFloorPlanOnly
        {
            get
            {
                // Always true, so a single-floor building is used and doCalc only ever reads
                // floors[0].
                return true;
            }
        }
        #endregion

        #region EvidenceDescription

        /// <summary>
        /// overrides the property EvidenceDescription of Norm
        /// is used in the initial dialog to tell the user
        /// which evidences exist according to this norm
        /// </summary>
        public override string[] EvidenceDescription
        {
            get
            {
                return new String[] { " - Vereinfachter Nachweis nach DIN 4149, Abschnitt 11.6", "" };
            }
        }
        #endregion

        #region InitNorm

        /// <summary>
        /// first step: initialize variables in order to
        /// provide reasonable default values and/or
        /// descriptions for certain variables
        /// </summary>
        protected override void InitNorm()
        {
            base.InitNorm();
        }
        #endregion

        #region GiveInitBuilding

        /// <summary>
        /// Give an initial building which is a child of
        /// Building and includes all necessary parameters 
        /// for this particular norm
        /// </summary>
        /// <returns></returns>
        public override Building GiveInitBuilding()
        {
            // create and initialize an object of type BuildingDINconstr
            BuildingDINconstr resultBuilding = new BuildingDINconstr();
            // InitBuilding fills in the shared defaults on the norm-specific building before it is
            // returned.
            this.InitBuilding(resultBuilding);
            return resultBuilding;
        }
        #endregion

        #region GiveEQForm

        /// <summary>
        /// Provides a form that lets the user enter EQ zone information
        /// (in the structure externe daten)
        /// </summary>
        /// <param name="b">the building of type BuildingDINconstr</param>
        /// <returns></returns>
        public override Form GiveEQForm(Building b)
        {
            BuildingDINconstr parm = (BuildingDINconstr)b;
            // The fixed 0.05 and the final false are passed unchanged for every building; the cast
            // throws InvalidCastException if b is not a BuildingDINconstr.
            return new EQZoneDialog(parm.SignificanceCategory, 0.05f,
                    parm.EQZone, parm.SubSoilClass, parm.BedrockClass,
                    parm.State, parm.District, parm.Township, parm.Boundary,
                    false);
        }
        #endregion

        #region GiveLiveLoadDlg

        /// <summary>
        /// return a dialog that the user can enter the live
        /// load spec. for this norm
        /// (this method returns null in this class, becauses 
        ///  here there's noly the simple evidence, where
        /// live load has no influence)
        /// </summary>
        /// <param name="liveLoad">the real value</param>
        /// <returns></returns>
        public override DoubleInputForm GiveLiveLoadDlg(double liveLoad)
        {
            // Returning null means no live-load dialog is offered; callers have to handle null.
            return null;
        }
        #endregion

        #region GiveCombCoeffDlg

        /// <summary>
        /// return a dialog that the user can enter the combination
        /// coefficient for wind for this norm (psi0)
        /// (this method returns null in this class, becauses 
        /// here there's noly the simple evidence, where
        /// wind load has no influence)
        /// </summary>
        /// <returns></returns>
        public override DoubleInputForm GiveCombCoeffDlg(double combCoeff)
        {
            // Returning null means no combination coefficient dialog is offered; callers have to
            // handle null.
            return null;
        }

        #endregion

        #region ShowSupremeFloorInfo

        /// <summary>
        /// overrides the default behaviour from class Norm
        /// ShowSupremeFloorInfo()
        /// shows a message box to give the user a hint on the supreme floor
        /// it's no big deal when this is not done, so no exception is thrown
        /// when the supreme floor is ambigious
        /// in this class, this method has no implementation, because an initial
        /// selection of supreme floor doesn't care for this norm
        /// </summary>
        public override void ShowSupremeFloorInfo()
        {
            /// no implementation here, because the floor selected
            /// in the initial building will not be recalculated
            /// anyway for this norm
        }
        #endregion

        #region GiveFloorNumberDlg

        /// <summary>
        /// provide an input dialog for simply typing in the number of floors
        /// we need this method because there are different dialogs for different
        /// norms
        /// </summary>
        /// <param name="b">the building</param>
        /// <returns>the dialog to enter the number of floors</returns>
        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            simpleFloorNumberDialog result = null;

            // construct the right type of dialog
            result = base.GiveFloorNumberDlg(b);

            return result;
        }
        #endregion

        #region getSlabControlsNotToEnable

        /// <summary>
        /// gives a list of slab control buttons that
        /// shouldn't be enable when the user chooses
        /// simple or non-simple evidence mode
        /// </summary>
        /// <returns></returns>
        public override List<SlabControls> getSlabControlsNotToEnable()
        {
            // These slab options play no part in the simple evidence, so they stay disabled in
            // both modes.
            return new List<SlabControls>(new SlabControls[] { SlabControls.Hyperstatic, 
                                                                SlabControls.Steigerungsfaktor, 
                                                                SlabControls.Vollablastung } );
        }
        #endregion

        #region getUsableMaterialTypes

        /// <summary>
        /// returns a list of materials that can be used for
        /// this norm 
        /// </summary>
        /// <returns></returns>
        public override List<Type> getUsableMaterialTypes()
        {
            // Only simple masonry and supports are allowed under this norm;
            // getStandardMaterialType has to return types from this list.
            return new List<Type>(new Type[] {typeof(MaterialSimpleMasonry),
                                              typeof(MaterialSupport)});
        }
        #endregion

        #region getStandardMaterialType

        /// <summary>
        /// returns the standard material type for
        /// a basic material type
        /// e.g.: for MaterialWall (baseType) we will get
        /// MaterialSimpleMasonry in this case
        /// </summary>
        /// <param name="baseType"></param>
        /// <returns></returns>
        public override Type getStandardMaterialType(Type baseType)
        {
            if (typeof(MaterialWall) == baseType)
            {
                return typeof(MaterialSimpleMasonry);
            }
            else if (typeof(MaterialSupport) == baseType)
            {
                return typeof(MaterialSupport);
            }
            else
            {
                // Only MaterialWall and MaterialSupport are accepted as base types; any other
                // type, including a derived wall type, throws.
                throw (new ApplicationException("Basistyp für Eigenschaftstyp nicht zulässig!"));
            }
        }
        #endregion

        #region GetPointDistanceDialog

        /// <summary>
        /// returns the pointDistance dialog of the derived class
        /// PointDistanceDialog. This is done to show the right dialog,
        /// because we don't know in PointDistanceDialog if this is the right
        /// one
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public override PointDistanceDialog GetPointDistanceDialog(BuildingDIN_base b)
        {
            // no extra code here - just return a new instance of the dialog.
            // because we need this special construct of the method (even if it
            // is a bit redundant)
            return new PointDistanceDialog(b);
        }
        #endregion

        #region generateReport

        /// <summary>
        /// generates a report object for this norm an passes around values
        /// so that it can be displayed
        /// </summary>
        /// <param name="b">the building containing result values to be displayed</param>
        /// <param name="opts">options</param>
        /// <param name="reportInfo">the reports that are needed</param>
        /// <returns> a report of type 'Report' that can be shown</returns>
        public override Report generateReport(Building b, Options opts, object reportInfo)
        {
            BuildingDINconstr parms = (BuildingDINconstr)b;
            ReportDIN4149constr repNorm = new ReportDIN4149constr();
            RepDIN_SE repSE = new RepDIN_SE();

            // initReport has to run before the site fields below are filled in, so that they are
            // not overwritten.
            initReport(repNorm, b, opts,true);

            repNorm.eqZone.Text = parms.EQZone.ToString();
            repNorm.ugType.Text = parms.Underground;
            repNorm.signiCat.Text = DIN4149_base.signiCat2Roman(parms.SignificanceCategory);

            // preparations for the elastic spectrum
            repNorm.elastSpectrum.GraphPane.Title.Text = "Elastisches Antwortspektrum";
            repNorm.elastSpectrum.GraphPane.Title.FontSpec.IsAntiAlias = true;
            repNorm.elastSpectrum.GraphPane.XAxis.Title.Text = "T [s]";
            repNorm.elastSpectrum.GraphPane.XAxis.Title.FontSpec.IsAntiAlias = true;
            repNorm.elastSpectrum.GraphPane.YAxis.Title.Text = "Se(T)";
            repNorm.elastSpectrum.GraphPane.YAxis.Title.FontSpec.IsAntiAlias = true;
           
            repNorm.elastSpectrum.GraphPane.XAxis.Scale.FontSpec.IsAntiAlias = true;
            repNorm.elastSpectrum.GraphPane.YAxis.Scale.FontSpec.IsAntiAlias = true;
            repNorm.elastSpectrum.GraphPane.XAxis.MajorTic.IsOpposite = false;
            repNorm.elastSpectrum.GraphPane.XAxis.MinorTic.IsOpposite = false;
            repNorm.elastSpectrum.GraphPane.YAxis.MajorTic.IsOpposite = false;
            repNorm.elastSpectrum.GraphPane.YAxis.MinorTic.IsOpposite = false;
            repNorm.elastSpectrum.GraphPane.Chart.Border.IsVisible = false;

            // The damping ratio of 0.05 matches the value given to the zone dialog in GiveEQForm.
            PointPairList el = ElasticSpectrum.giveSpectrum(parms.EQZone,
                                                           parms.SubSoilClass,
                                                           parms.BedrockClass,
                                                           0.05,
                                                           parms.SignificanceCategory);
            // The curve list is cleared so that only this spectrum appears, even if the report
            // graph already held a curve.
            repNorm.elastSpectrum.GraphPane.CurveList.Clear();
            repNorm.elastSpectrum.GraphPane.AddCurve("", el, Color.Black, SymbolType.None);
            repNorm.elastSpectrum.AxisChange();
            // The X maximum is set after AxisChange, because AxisChange would otherwise recompute
            // it; the period axis is fixed at 4.1 s.
            repNorm.elastSpectrum.GraphPane.XAxis.Scale.Max = 4.1;
            repNorm.elastSpectrum.Invalidate();

            // reportInfo must hold a boxed ReportsNeeded here; doCalc sets it to null on every
            // failed run, and casting null to the enum throws, so only call this after doCalc
            // returned true.
            if (ReportsNeeded.simpleEvidence == ((ReportsNeeded)reportInfo & ReportsNeeded.simpleEvidence))
            {
                repNorm.subrepSimpleEvidence.ReportSource = repSE;
                initSE_Report(repSE);
            }

            return repNorm;
        }
        #endregion

        #region doCalc

        /// <summary>
        /// do calculation ...
        /// </summary>
        /// <param name="b"></param>
        /// <param name="reportInfo"></param>
        /// <param name="opts"></param>
        /// <returns></returns>
        public override bool doCalc(Building b, ref object reportInfo, Options opts)
        {
            BuildingDINconstr normBuilding = (BuildingDINconstr)b;

            String tempStr;
            DialogResult testRes;

            // Cleared first so that a failed run never hands on a report selection from an earlier
            // call.
            reportInfo = null;
            
              // vereinfachter Nachweis
            if (_singleFloorPlan)
            {
                // die Entscheidung, ob Aussteifungswirkung angesetzt werden kann, treffen wir hier ausdrücklich
                // nur aufgrundder Lastannahmen.
                base.ResetSupportingWalls(normBuilding);

                // dummy slab <-> Es ist noch keine Stahlbetondecke angegeben, die Steinfestigkeitsklasse (für Einschalen-
                //                Ermittlung testen, ob Decke nach DIN1045 geplant ist. Wir müssen einen Default für die Decke setzen.

                normBuilding.floors[0].slab.Material = new MaterialSlab(-1, "Temp", 0, 5d, 0f, false, 0f, 0f, 0f, 0f, 0f, 0f);

                // prepare the dialog
                // check if an order of supporting walls is possible (DIN 1053)
                //
                bool matTypesOK = true;             // are all material types OK ?
                bool selectedMatCatOK = true;       // are materials in the selected catalog ?
                foreach (Basics.MaterialCounter mc in Basics.usedMaterialTypes)
                {
                    MaterialCSM_SE mat = null;
                    foreach (Material material in Basics.matLists.materials)
                    {
                        // There is no break, so if several materials share the Id, the last match
                        // decides; a match that is not MaterialCSM_SE leaves mat null and counts
                        // as an unknown type.
                        if (material.Id == mc.materialType)
                        {
                            mat = material as MaterialCSM_SE;
                        }
                    }
                    if (null != mat)
                    {
                        // A material with MatTypeDB equal to 1 clears the flag for good, so one
                        // such material in use is enough to suppress the temporary entry added
                        // below.
                        selectedMatCatOK &= 1 != mat.MatTypeDB;
                    }
                    else
                    {
                        matTypesOK = false;
                    }
                }

                // add a simple masonry material type if needed
                if (selectedMatCatOK)
                {
                    // The temporary simple masonry entry exists only while the dialog is
                    // constructed, so the dialog can offer it; it is never saved.
                    int matId = Basics.GiveNextMatId(false);
                    Basics.matLists.materials.Add(new MaterialCSM_SE(matId, "Temp", 0, 1, 0, 0));
                    Basics.usedMaterialTypes.Add(new Basics.MaterialCounter(matId));
                }

                // create a simple dialog form for the evidence manager
                SimpleEvidenceDialog dlgSimpleEvidences = new SimpleEvidenceDialog(normBuilding, seConditions);

                // remove a simple masonry material type if it has been added
                if (selectedMatCatOK)
                {
                    // Undoes the temporary entry from the block above, removing the last element
                    // of both lists; this relies on nothing else having been appended to them
                    // since, and on the dialog constructor having already read the entry.
                    Basics.usedMaterialTypes.RemoveAt(Basics.usedMaterialTypes.Count - 1);
                    Basics.matLists.materials.RemoveAt(Basics.matLists.materials.Count - 1);
                }

                try
                {
                    #region check ok for order of supporting walls due to the norm
                    testRes =  base.CheckSupporting(normBuilding, true);
                    // No and Abort both end the run; any other result from the supporting-wall
                    // check lets the calculation go on.
                    if (DialogResult.No == testRes || DialogResult.Abort == testRes)
                    {
                        if (null != dlgSimpleEvidences)
                        {
                            dlgSimpleEvidences.Dispose();
                        }
                        normBuilding.floors[0].slab.Material = null;
                        return false;
                    }
                    #endregion

                    #region Decide which type of material we have
                    // The database comparison only runs when every used material was found as
                    // MaterialCSM_SE; otherwise the question is skipped and the check goes on.
                    if (matTypesOK && !MasonryDBTest(normBuilding, out tempStr))
                    {
                        if (DialogResult.Yes != XtraMessageBox.Show(tempStr, "Datenbankabgleich",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            if (null != dlgSimpleEvidences)
                            {
                                dlgSimpleEvidences.Dispose();
                            }
                            normBuilding.floors[0].slab.Material = null;
                            return false;
                        }
                    }
                    #endregion

                    #region calc the masonary height
                    // The maximum values of the floor have to be known before the stone strength
                    // check and the evidence dialog read the walls.
                    normBuilding.floors[0].findMaxValues();
                    #endregion

                    #region Gefahr von Steinkippen? (SE) <-> Ausnahme aufgrund von Expertenmeinungen
                    DialogResult result1 = DialogResult.None;
                    DialogResult result2 = DialogResult.None;
                    bool steinfest2WallsExist = false;
                    StringBuilder steinFest2Walls = new StringBuilder();
                    foreach (Wall wall in normBuilding.floors[0].walls)
                    {
                        // Only supporting walls with stone strength 2 are listed; the user has to
                        // confirm they are all outer walls, otherwise the simple evidence is
                        // aborted.
                        if (wall.IsSupporting && 2 == wall.StoneStrength)
                        {
                            steinfest2WallsExist = true;
                            // Names are joined with ", " and only after the first name, so for
                            // walls A, B, C the text reads "A, B, C".
                            if (steinFest2Walls.Length != 0)
                            {
                                steinFest2Walls.AppendFormat(", {0}", wall.NameText);
                            }
                            else
                            {
                                steinFest2Walls.AppendFormat("{0}", wall.NameText);
                            }
                        }
                    }
                    if (steinfest2WallsExist)
                    {
                        result2 = XtraMessageBox.Show("Nach DIN 4149, 11.6(10) dürfen Wandscheiben mit Steinfestigkeitsklasse 2 im vereinfachten Nachweis nur dann\n" +
                                        "als tragende Wände angesetzt werden, wenn es sich dabei um Außenwände handelt.\n\n" +
                                        "Folgende Wandscheiben haben Steinfestigkeit 2: " + steinFest2Walls.ToString() + "\n\n" +
                                        "Sind alle diese Wandscheiben Außenwände?\n\n" +
                                        "(Ja: vereinfachter Nachweis wird gestartet\n" +
                                        " Nein: Abbruch",
                                        "Ausnahmefall Steinfestigkeit 2",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question);
                    }
                    else
                    {
                        // Without walls of stone strength 2 no question is needed, and the run
                        // goes on as if the user had said yes.
                        result2 = DialogResult.Yes;
                    }
                    if  (DialogResult.Yes != result2)
                    {
                        if (null != dlgSimpleEvidences)
                        {
                            dlgSimpleEvidences.Dispose();
                        }
                        normBuilding.floors[0].slab.Material = null;
                        return false;
                    }
                    #endregion

                    // User comments are cleared before each showing so that notes from an earlier
                    // run do not carry over into the new evidence.
                    foreach (Condition c in seConditions)
                    {
                        c.UserComment = String.Empty;
                    }
                    // Only DialogResult.No from the evidence dialog counts as success here; every
                    // other result, including Cancel and OK, ends the run without a report.
                    result1 = dlgSimpleEvidences.ShowDialog();

                    if (DialogResult.No != result1)
                    {
                        dlgSimpleEvidences.Dispose();
                        normBuilding.floors[0].slab.Material = null;
                        return false;
                    }
                    else
                    {
                        dlgSimpleEvidences.Dispose();

                        // don't go into calc evidence 
                        ReportsNeeded repNeed = ReportsNeeded.simpleEvidence;
                        reportInfo = repNeed;
                    }

                    if (null != dlgSimpleEvidences)
                    {
                        dlgSimpleEvidences.Dispose();
                    }
                    normBuilding.floors[0].slab.Material = null;

                    return true;
                }
                finally
                {
                    // The dialog may already have been disposed on the path that returned;
                    // disposing it again here is expected, and this block always leaves the slab
                    // material null.
                    if (null != dlgSimpleEvidences)
                    {
                        dlgSimpleEvidences.Dispose();
                    }
                    normBuilding.floors[0].slab.Material = null;
                }
            }
            else
            {
                // Without a single floor plan this norm has no evidence to offer, so the
                // calculation always fails.
                return false;
            }
        }
        #endregion
    }
    //##################################################################################
    // end of DIN4149_konstruktive_Regeln
    //##################################################################################
}
