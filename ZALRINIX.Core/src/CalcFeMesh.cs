/*
 * Turns the prepared building and its generated mesh into an input file for the external bubrec
 * solver, runs the solver as a child process and records the outcome in two state fields. The
 * constructor builds parallel material and cross-section lists, one entry per roof, slab, wall and
 * support, and then stamps each mesh element with the index of its entry. CreateBBInputFile then
 * writes nodes, fixed degrees of freedom, materials, cross-sections, element assignments, elements
 * and load cases, and adds dynamics records when asked to. do_fe or do_fe_eigen runs the solver on
 * the matching file and treats the run as successful only if its output carries the expected end
 * line. The expected order is: construct, set startpath and bubpath, call CreateBBInputFile(false)
 * and then do_fe, or CreateBBInputFile(true) and then do_fe_eigen; abort can kill a running
 * solver.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace ZALRINIX
{
    public class CalcFeMesh
    {
        /// <summary>
        /// None until a step sets it; Error stops CreateBBInputFile, do_fe and do_fe_eigen from
        /// doing anything more, and Ok is set only by a run whose output reports success.
        /// </summary>
        public enum FeState { Ok, Error, None };

        /// <summary>
        /// Callback that receives every progress, solver output and error text produced by this
        /// class.
        /// </summary>
        public delegate void MsgHandler(string msg);

        /// <summary>
        /// Never null after construction, because the constructor puts in EmptyMessage when the
        /// caller passes null.
        /// </summary>
        public MsgHandler Message;

        /// <summary>
        /// Standard-Behandlung von Meldungen, die von den Algorithmen übergeben werden
        /// </summary>
        /// <param name="msg">Eine hoffentlich gut formulierte Ausgabemeldung</param>
        public void EmptyMessage(string msg)
        {
        }

        /// <summary>
        /// Supplies nodes, elements, element ranges, the prepared building (gm.pm) and the building
        /// data (gm.build) used for loads.
        /// </summary>
        GenerateMesh gm;

        /// <summary>
        /// Material data for one building part, as written into a record 30; floor, wall and
        /// support stay -1 where they don't apply, so a slab entry has only floor set.
        /// </summary>
        private class bb_material
        {
            public double emodul;
            public double q;
            public double ro;
            public double alpha_t;
            public string desc = "";
            public string m_desc = "";
            public int floor = -1;
            public int wall = -1;
            public int support = -1;
            public GenerateMesh.PartOf partOf;
        }

        /// <summary>
        /// Cross-section data for one building part: area holds the slab or roof thickness, the
        /// wall width or the support area, each converted as shown in generateMaterialProfileList.
        /// </summary>
        private class bb_profile
        {
            public double area;
            public string desc = "";
            public string m_desc = "";
            public int floor = -1;
            public int wall = -1;
            public int support = -1;
            public GenerateMesh.PartOf partOf;
        }

        /// <summary>
        /// Both lists are filled together and always have the same length, so index i names the
        /// same building part in each; setMatProfId relies on this and uses one index for both
        /// material and profile number.
        /// </summary>
        List<bb_material> materialList = new List<bb_material>();
        List<bb_profile> profileList = new List<bb_profile>();

        /// <summary>
        /// Divisor applied to the raw Rohdichte value, e.g. 2500 becomes 25.0.
        /// </summary>
        private double bulkDensityFactor = 100.0d;

        /// <summary>
        /// Base folder; the executable path is _startpath + _bubpath, and the input files sit in
        /// _startpath\CalcTemp.
        /// </summary>
        private string _startpath = "";
        private string _bubpath = "";

        /// <summary>
        /// One process object shared by do_fe, do_fe_eigen and abort, so only one solver run can be
        /// tracked at a time.
        /// </summary>
        System.Diagnostics.Process pc = new System.Diagnostics.Process();

        /// <summary>
        /// Result of list building, static input-file writing and do_fe.
        /// </summary>
        public FeState feState = FeState.None;

        /// <summary>
        /// Result of writing fe_eigen.ein and of do_fe_eigen.
        /// </summary>
        public FeState feEigenState = FeState.None;

        /// <summary>
        /// Initialize this calculation object and read lists of buildingparts
        /// for mapping from these parts to the mesh parts.
        /// </summary>
        /// <param name="gm">GenerateMesh object for the calculation</param>
        public CalcFeMesh(GenerateMesh gm, MsgHandler Message)
        {
            // A null handler is replaced by the no-op EmptyMessage, so the rest of the class can
            // call Message without checking it.
            if (Message != null)
                this.Message = Message;
            else
                this.Message = new MsgHandler(this.EmptyMessage);
            
            this.gm = gm;
            // The lists must be filled before setMatProfId runs, because it takes element numbers
            // from positions in materialList.
            materialList.Clear();
            profileList.Clear();
            // A failure in either step only sets feState to Error; the object is still created,
            // and later calls then return early.
            if (!generateMaterialProfileList())
                feState = FeState.Error;
            if (!setMatProfId())
                feState = FeState.Error;
        }

        /// <summary>
        /// Walks the prepared floors and adds one material and one profile entry for the floor's
        /// slab or roof, then one per wall, then one per support, so the list order is floor by
        /// floor with slab first. Each part's material_id is looked up by Id in the matching
        /// material list and the raw values are converted. Any exception, including a lookup made
        /// with index -1 when no Id matched, makes it return false.
        /// </summary>
        private bool generateMaterialProfileList()
        {
            try
            {
                // Reads gm.pm.preparedBuilding.floors here, while the load section of
                // CreateBBInputFile reads gm.build.floors.
                foreach (PrepareMesh._floor fl in gm.pm.preparedBuilding.floors)
                {
                    bb_material p = new bb_material();
                    bb_profile l = new bb_profile();
                    int index = -1;
                    // A roof slab takes its data from materialsRoof and a normal slab from
                    // materialsSlab; both are cast to MaterialSlab to read the thickness.
                    if (fl.slab.isRoof)
                    {
                        index = -1;
                        p.desc = "Material für Dach ";
                        l.desc = "Dicke für Dach";
                        p.partOf = GenerateMesh.PartOf.Roof;
                        l.partOf = GenerateMesh.PartOf.Roof;
                        // The loop doesn't stop at a match, so if several entries share the Id the
                        // last one wins; with no match index stays -1.
                        foreach (Material m in Basics.matLists.materialsRoof)
                        {
                            if (m.Id == fl.slab.material_id)
                                index = Basics.matLists.materialsRoof.IndexOf(m);
                        }
                        // Elastizitätsmodul is multiplied by 1000, e.g. 30 becomes 30000.
                        p.emodul = Convert.ToDouble(Basics.matLists.materialsRoof[index]["Elastizitätsmodul"]) * 1000.0d;
                        p.alpha_t = Convert.ToDouble(Basics.matLists.materialsRoof[index]["Temperaturausdehnungskoeff."]);
                        p.q = Convert.ToDouble(Basics.matLists.materialsRoof[index]["Querkontraktionszahl"]);
                        p.ro = Convert.ToDouble(Basics.matLists.materialsRoof[index]["Rohdichte"]) / bulkDensityFactor;
                        p.m_desc = Basics.matLists.materialsRoof[index].Name;
                        l.m_desc = Basics.matLists.materialsRoof[index].Name;
                        // Thickness is divided by 10 and then by 100, so 200 becomes 0.2.
                        l.area = Convert.ToDouble(((MaterialSlab)Basics.matLists.materialsRoof[index]).Thickness) / 10.0d/100.0d;
                    }
                    else
                    {
                        index = -1;
                        // floornr is zero-based, so the text shows floornr + 1, e.g. floor 0 is
                        // labelled "Decke 1".
                        p.desc = "Material für Decke " + (fl.floornr + 1).ToString();
                        l.desc = "Dicke für Decke " + (fl.floornr + 1).ToString();
                        p.partOf = GenerateMesh.PartOf.Slab;
                        l.partOf = GenerateMesh.PartOf.Slab;
                        foreach (Material s in Basics.matLists.materialsSlab)
                        {
                            if (s.Id == fl.slab.material_id)
                                index = Basics.matLists.materialsSlab.IndexOf(s);
                        }
                        p.emodul = Convert.ToDouble(Basics.matLists.materialsSlab[index]["Elastizitätsmodul"]) * 1000.0d;
                        p.alpha_t = Convert.ToDouble(Basics.matLists.materialsSlab[index]["Temperaturausdehnungskoeff."]);
                        p.q = Convert.ToDouble(Basics.matLists.materialsSlab[index]["Querkontraktionszahl"]);
                        p.ro = Convert.ToDouble(Basics.matLists.materialsSlab[index]["Rohdichte"]) / bulkDensityFactor;
                        p.m_desc = Basics.matLists.materialsSlab[index].Name;
                        l.m_desc = Basics.matLists.materialsSlab[index].Name;
                        l.area = Convert.ToDouble(((MaterialSlab)Basics.matLists.materialsSlab[index]).Thickness) / 10.0d / 100.0d;
                    }
                    p.floor = fl.floornr;
                    l.floor = fl.floornr;

                    materialList.Add(p);
                    profileList.Add(l);

                    // Walls use the general materials list, cast to MaterialWall, and the wall
                    // width goes through the same /10/100 step as slab thickness.
                    foreach (PrepareMesh._wall wl in fl.walls)
                    {
                        index = -1;
                        p = new bb_material();
                        l = new bb_profile();
                        p.desc = "Material für Wand " + (wl.wallnr + 1).ToString() + " von Stockwerk " + (fl.floornr + 1).ToString();
                        l.desc = "Querschnitt für Wand " + (wl.wallnr + 1).ToString() + " von Stockwerk " + (fl.floornr + 1).ToString();
                        p.partOf = GenerateMesh.PartOf.Wall;
                        l.partOf = GenerateMesh.PartOf.Wall;
                        p.floor = fl.floornr;
                        l.floor = fl.floornr;
                        p.wall = wl.wallnr;
                        l.wall = wl.wallnr;
                        foreach (Material m in Basics.matLists.materials)
                        {
                            if (m.Id == wl.material_id)
                                index = Basics.matLists.materials.IndexOf(m);
                        }
                        p.emodul = Convert.ToDouble(Basics.matLists.materials[index]["Elastizitätsmodul"]) * 1000.0d;
                        p.alpha_t = Convert.ToDouble(Basics.matLists.materials[index]["Temperaturausdehnungskoeff."]);
                        p.q = Convert.ToDouble(Basics.matLists.materials[index]["Querkontraktionszahl"]);
                        p.ro = Convert.ToDouble(Basics.matLists.materials[index]["Rohdichte"]) / bulkDensityFactor;
                        p.m_desc = Basics.matLists.materials[index].Name;
                        l.m_desc = Basics.matLists.materials[index].Name;
                        // Width is divided by 1000 in total, e.g. 240 becomes 0.24.
                        l.area = Convert.ToDouble(((MaterialWall)Basics.matLists.materials[index]).Width) / 10.0d / 100.0d;
                        materialList.Add(p);
                        profileList.Add(l);
                    }
                    // Supports use materialsSupport, cast to MaterialSupport, and record the wall
                    // and support number so setMatProfId can tell them apart.
                    foreach (PrepareMesh._support sl in fl.supports)
                    {
                        index = -1;
                        p = new bb_material();
                        l = new bb_profile();
                        p.desc = "Material für Stütze " + (sl.supportnr + 1).ToString() + " von Stockwerk " + (fl.floornr + 1).ToString();
                        l.desc = "Querschnitt für Stütze " + (sl.supportnr + 1).ToString() + " von Stockwerk " + (fl.floornr + 1).ToString();
                        p.partOf = GenerateMesh.PartOf.Support;
                        l.partOf = GenerateMesh.PartOf.Support;
                        p.floor = fl.floornr;
                        l.floor = fl.floornr;
                        p.support = sl.supportnr;
                        l.support = sl.supportnr;
                        foreach (Material m in Basics.matLists.materialsSupport)
                        {
                            if (m.Id == sl.material_id)
                                index = Basics.matLists.materialsSupport.IndexOf(m);
                        }
                        p.emodul = Convert.ToDouble(Basics.matLists.materialsSupport[index]["Elastizitätsmodul"]) * 1000.0d;
                        p.alpha_t = Convert.ToDouble(Basics.matLists.materialsSupport[index]["Temperaturausdehnungskoeff."]);
                        p.q = Convert.ToDouble(Basics.matLists.materialsSupport[index]["Querkontraktionszahl"]);
                        p.ro = Convert.ToDouble(Basics.matLists.materialsSupport[index]["Rohdichte"]) / bulkDensityFactor;
                        p.m_desc = Basics.matLists.materialsSupport[index].Name;
                        l.m_desc = Basics.matLists.materialsSupport[index].Name;
                        // Area is divided by 1,000,000, e.g. 90000 becomes 0.09.
                        l.area = ((MaterialSupport)Basics.matLists.materialsSupport[index]).Area / 1000000.0d;
                        materialList.Add(p);
                        profileList.Add(l);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// For each mesh element it searches materialList for the first entry with the same part
        /// type and floor, and for walls and supports also the same wall or support number, and
        /// stores that index as both newMatNr and newProfNr. An element with no matching entry
        /// keeps the values it already had.
        /// </summary>
        private bool setMatProfId()
        {
            try
            {
                foreach (GenerateMesh.Element ele in gm.elementList)
                {
                    foreach (bb_material mat in materialList)
                    {
                        // Roof and slab entries are matched on floor alone, since each floor has
                        // just one slab or roof entry.
                        if (ele.partOf == GenerateMesh.PartOf.Roof)
                        {
                            if (ele.partOf == mat.partOf && ele.floorNr == mat.floor)
                            {
                                // The same index serves as profile number because profileList is
                                // built in step with materialList.
                                ele.newMatNr = materialList.IndexOf(mat);
                                ele.newProfNr = materialList.IndexOf(mat);
                                break;
                            }
                        }
                        else if(ele.partOf == GenerateMesh.PartOf.Slab)
                        {
                            if (ele.partOf == mat.partOf && ele.floorNr == mat.floor)
                            {
                                ele.newMatNr = materialList.IndexOf(mat);
                                ele.newProfNr = materialList.IndexOf(mat);
                                break;
                            }
                        }
                        else if (ele.partOf == GenerateMesh.PartOf.Support)
                        {
                            if (ele.partOf == mat.partOf && ele.floorNr == mat.floor && ele.supportNr == mat.support)
                            {
                                ele.newMatNr = materialList.IndexOf(mat);
                                ele.newProfNr = materialList.IndexOf(mat);
                                break;
                            }
                        }
                        else if (ele.partOf == GenerateMesh.PartOf.Wall)
                        {
                            if (ele.partOf == mat.partOf && ele.floorNr == mat.floor && ele.wallNr == mat.wall)
                            {
                                ele.newMatNr = materialList.IndexOf(mat);
                                ele.newProfNr = materialList.IndexOf(mat);
                                break;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Write-only; it must be set before CreateBBInputFile or the solver runs, or the paths
        /// start from an empty string.
        /// </summary>
        public string startpath
        {
            set { this._startpath = value; }
        }

        /// <summary>
        /// Appended to _startpath with no separator in between, so any separator has to be part of
        /// this value.
        /// </summary>
        public string bubpath
        {
            set { this._bubpath = value; }
        }

        /// <summary>
        /// Writes fe.ein when nonLinear is false and fe_eigen.ein when true; the two differ only in
        /// the trailing dynamics and eigenfrequency records. Every number in the file is one-based,
        /// so each zero-based index gets + 1. Any exception marks the matching state as Error and
        /// sends a message. Only feState is checked at entry, for either file.
        /// </summary>
        public void CreateBBInputFile(bool nonLinear)
        {
            try
            {
                if (this.feState == FeState.Error) return;

                string filename = "";
                if (!nonLinear)
                    filename = this._startpath + @"\" + "CalcTemp" + @"\" + "fe.ein";
                else
                    filename = this._startpath + @"\" + "CalcTemp" + @"\" + "fe_eigen.ein";

                // Overwrites any existing file, since append is false.
                TextWriter tw = new StreamWriter(filename, false);
                // The header and the fixed records 10 to 13 are written verbatim for every mesh.
                tw.WriteLine("$$ff");
                tw.WriteLine("");
                tw.WriteLine(" 10 Beschreibung");
                tw.WriteLine(" 11 weitere Beschreibung");
                tw.WriteLine(" 12 1");
                tw.WriteLine(" 13 9 0 2 s kN m 0 0 0 0 0 0 0 0");
                tw.WriteLine("   ");

                // The counts in these title lines come from the same lists written below, so they
                // match the number of records.
                tw.WriteLine("   Knotendaten: " + gm.nodeList.Count.ToString());
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");

                foreach (GenerateMesh.Node nod in gm.nodeList)
                {
                    // Record 23: node number in a 6-wide field and x, y, z divided by 100 in
                    // 14-wide fields with six decimals, e.g. x = 250 gives 2.500000. InvariantInfo
                    // keeps the decimal point a '.' under a German or any other culture.
                    tw.WriteLine(" 23 0 0 " + string.Format("{0,6}", nod.newNumber + 1)
                        + " " + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", nod.x / 100.0d)
                        + " " + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", nod.y / 100.0d)
                        + " " + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", nod.z / 100.0d));
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Freiheitsgrade: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Record 24, with all freedoms set to 0, is written only for nodes whose z equals
                // exactly 0.0, i.e. nodes on the base level.
                foreach (GenerateMesh.Node nod in gm.nodeList)
                {
                    if (nod.z == 0.0d)
                    {
                        tw.WriteLine(" 24 " + string.Format("{0,6}", nod.newNumber + 1) + " 0 0 0 0 0 0 0 0");
                    }
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Material: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Each material gets a description line and then record 30 with its one-based
                // number, E-modulus, Querkontraktionszahl, density with nine decimals and thermal
                // coefficient, followed by six fixed .0 fields.
                for (int i = 0; i < materialList.Count; i++)
                {
                    tw.WriteLine("   " + materialList[i].desc + "(" + materialList[i].m_desc + ")");
                    tw.WriteLine(" 30 0 " + (i + 1).ToString() + " "
                        + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", materialList[i].emodul) + " "
                        + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", materialList[i].q) + " "
                        + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000000}", materialList[i].ro) + " "
                        + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", materialList[i].alpha_t)
                        + "  .0 .0 .0 .0 .0 .0");
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Querschnitt: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Record 31 numbers cross-sections in the same order as materials, so number i+1
                // refers to the same building part in both sections.
                for (int i = 0; i < profileList.Count; i++)
                {
                    tw.WriteLine("   " + profileList[i].desc + "(" + profileList[i].m_desc + ")");
                    tw.WriteLine(" 31 0 " + (i + 1).ToString() + " "
                        + string.Format(NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", profileList[i].area));
                }
                tw.WriteLine("   ");

                tw.WriteLine("   Zwischenknotengruppen: ");
                tw.WriteLine("   -------------------------------------------------------");
                // These two record 35 lines are fixed and don't depend on the mesh.
                tw.WriteLine(" 35 1 1 1 2");
                tw.WriteLine(" 35 1 2 1 2 3 ");
                tw.WriteLine("   ");

                tw.WriteLine("   Material und Querschnittszuordnung: " + gm.elementList.Count.ToString());
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Record 36 uses the element's list position i + 1 as element number, while record
                // 37 below uses new_number + 1.
                for (int i = 0; i < gm.elementList.Count; i++)
                {
                    tw.WriteLine(" 36 " + string.Format("{0,6}", i + 1) + string.Format("{0,6}", gm.elementList[i].newMatNr + 1)
                        + " " + string.Format("{0,6}", gm.elementList[i].newProfNr + 1) + " 0 0 0 0 0 0");
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Elementdaten: " + gm.elementList.Count.ToString());
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // An element whose type is none of Quad, Triangle or Line gets no record 37.
                foreach (GenerateMesh.Element ele in gm.elementList)
                {
                    int ele_type = 0; // Typ des Elementes, Dreieck = 212 ,Q-Element=215
                    if (ele.eleType == GenerateMesh.ElementType.Quad)
		   				ele_type = 215;
		  			else if (ele.eleType == GenerateMesh.ElementType.Triangle)
		  				ele_type = 212;
                    else if (ele.eleType == GenerateMesh.ElementType.Line)
                        ele_type = 101;
		  			
		   			if (ele.eleType == GenerateMesh.ElementType.Triangle)
			  			tw.WriteLine(" 37 0 " + ele_type + " " + string.Format("{0,6}", ele.new_number + 1)
                            + " " + string.Format("{0,6}", ele.newNode1 + 1) 
                            + " " + string.Format("{0,6}", ele.newNode2 + 1) 
                            + " " + string.Format("{0,6}", ele.newNode3 + 1) + " 0 0 0 0");
              
		   			// Quads list four nodes, triangles three and lines two, each followed by four
		   			// zero fields.
		   			if (ele.eleType == GenerateMesh.ElementType.Quad)
			  			tw.WriteLine(" 37 0 " + ele_type +  " " + string.Format("{0,6}", ele.new_number + 1) 
                            + " " + string.Format("{0,6}", ele.newNode1 + 1) 
                            + " " + string.Format("{0,6}", ele.newNode2 + 1) 
                            + " " + string.Format("{0,6}", ele.newNode3 + 1) 
                            + " " + string.Format("{0,6}", ele.newNode4 + 1) + " 0 0 0 0");
                    
                    if (ele.eleType == GenerateMesh.ElementType.Line)
                        tw.WriteLine(" 37 0 " + ele_type + " " + string.Format("{0,6}", ele.new_number + 1)
                            + " " + string.Format("{0,6}", ele.newNode1 + 1)
                            + " " + string.Format("{0,6}", ele.newNode2 + 1) + " 0 0 0 0");
                }

                tw.WriteLine("   ");
                tw.WriteLine("    Lastfaelle: ");      
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Load cases are numbered in order: 1 self weight, 2 extra permanent loads, 3 live
                // loads, then combinations 4, 5 and 6.
                int loadcasenumber = 1;

                tw.WriteLine("   eigengewicht");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Record 43 gives case 1 a single entry covering elements 1 up to
                // elementList.Count.
                tw.WriteLine(" 43 " + loadcasenumber.ToString() + " 1 0 0 -1 " + gm.elementList.Count.ToString() + " 1 0 0");
                tw.WriteLine("   ");
                loadcasenumber++;

                tw.WriteLine("   zusaetzliche staendige lasten");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Only slab and roof ranges get a record 44; wall and support ranges are skipped
                // and leave the initial load of 1.0 unused.
                foreach (GenerateMesh.elementCountInfo ecI in gm.elementCountInfoList)
                {
                    double load = 1.0d;
                    if (ecI.partOf == GenerateMesh.PartOf.Slab || ecI.partOf == GenerateMesh.PartOf.Roof)
                    {
                        if (ecI.partOf == GenerateMesh.PartOf.Roof)
                        {
                            // A roof adds RoofSelfWeight, read through a cast to
                            // MaterialSlab_roof, to SelfWeight2.
                            load = gm.build.floors[ecI.floor].slab.Material.SelfWeight2;
                            load += ((MaterialSlab_roof)gm.build.floors[ecI.floor].slab.Material).RoofSelfWeight;
                        }
                        else
                        {
                            // With SingleFloorPlan set, every non-roof slab takes the values of
                            // floor 0.
                            if (gm.build.SingleFloorPlan)
                                load = gm.build.floors[0].slab.Material.SelfWeight2;
                            else
                                load = gm.build.floors[ecI.floor].slab.Material.SelfWeight2;
                        }
                        // Record 44 spans startElement + 1 to endElement + 1, and the load is
                        // negated, e.g. 3.5 is written as -3.50.
                        tw.WriteLine(" 44 " + loadcasenumber.ToString() + " 1 " + (ecI.startElement + 1).ToString() + " 0 0 " +
                            string.Format(NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -load) + " "
                            + (ecI.endElement + 1).ToString() + " 1 0 0");
                    }
                }
                // Raises the number to 3 for the live-load case; no increment follows that case,
                // so the one at the combination block gives 4.
                loadcasenumber++;

                tw.WriteLine("   ");
                tw.WriteLine("   verkehrslasten (+schnee)");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                foreach (GenerateMesh.elementCountInfo ecI in gm.elementCountInfoList)
                {
                    double load = 1.0d;
                    if (ecI.partOf == GenerateMesh.PartOf.Slab || ecI.partOf == GenerateMesh.PartOf.Roof)
                    {
                        if (ecI.partOf == GenerateMesh.PartOf.Roof)
                        {
                            // Live load is LiveLoad1 + LiveLoad2 of that floor's slab material,
                            // with the same SingleFloorPlan rule for non-roof slabs.
                            load = gm.build.floors[ecI.floor].slab.Material.LiveLoad1 + gm.build.floors[ecI.floor].slab.Material.LiveLoad2;
                        }
                        else
                        {
                            if (gm.build.SingleFloorPlan)
                                load = gm.build.floors[0].slab.Material.LiveLoad1 + gm.build.floors[0].slab.Material.LiveLoad2;
                            else
                                load = gm.build.floors[ecI.floor].slab.Material.LiveLoad1 + gm.build.floors[ecI.floor].slab.Material.LiveLoad2;
                        }
                        tw.WriteLine(" 44 " + loadcasenumber.ToString() + " 1 " + (ecI.startElement + 1).ToString() + " 0 0 " +
                            string.Format(NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -load) + " "
                            + (ecI.endElement + 1).ToString() + " 1 0 0");
                    }
                }

                tw.WriteLine("   ");
                tw.WriteLine("   linearkombinationen");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Traced: after the live-load case the counter is 3, so these three records are
                // written as cases 4, 5 and 6.
                loadcasenumber++;
                tw.WriteLine(" 49 " + loadcasenumber.ToString() + " 1 1 2 1");
                loadcasenumber++;
                tw.WriteLine(" 49 " + loadcasenumber.ToString() + " 1 1 3 1");
				loadcasenumber++;
                tw.WriteLine(" 49 " + loadcasenumber.ToString() + " 1 1 2 1 3 1"); // linearkombination lc 2 und 3

                // Only fe_eigen.ein gets the dynamics and eigenfrequency records; their values are
                // written verbatim.
                if (nonLinear)
                {
                    tw.WriteLine("   ");
                    tw.WriteLine("   dynamikdaten");
                    tw.WriteLine("   -------------------------------------------------------");
                    tw.WriteLine("   ");
                    tw.WriteLine("61 0 0 2 9.81 1");
                    tw.WriteLine("   ");
                    tw.WriteLine("   eigenfrequenzen");
                    tw.WriteLine("   -------------------------------------------------------");
                    tw.WriteLine("   ");
                    tw.WriteLine("62 12 8 1000 1.0e-05     0     0  +1.0000000");
                    tw.WriteLine("65     2       1     1     1     1  1.00000 +0.30000 +0.00000  +0.8000 +0.00000 +1.000   +2.500 +1.50000 +0.100 +0.300 +2.000 +1.00000 +1.000 +2.000 +0.05000");
                }

                // Close flushes the writer, so the file is complete only once this line has run.
                tw.Close();
            }
            catch (Exception)
            {
                // The failure goes to the state that belongs to the file being written, so the
                // other run is not blocked.
                if (!nonLinear)
                    feState = FeState.Error;
                else
                    feEigenState = FeState.Error;
                this.Message("Fehler beim Erstellen der bubrec Eingabedatei!");
            }
        }

        /// <summary>
        /// Starts the solver on fe.ein, relays its output line by line to Message and collects it.
        /// Success is decided only from that text: some line must contain both "Ende BUBREC (" and
        /// "(0 Fehler". The exit code is only reported. A start failure or any exception sets
        /// feState to Error.
        /// </summary>
        public void do_fe()
        {
            try
            {
                if (this.feState == FeState.Error) return;

                DateTime starttime = DateTime.Now;
                // The executable path is _startpath and _bubpath joined directly; the input path
                // is quoted so spaces in _startpath still give one argument.
                pc.StartInfo.FileName = this._startpath + this._bubpath;
                pc.StartInfo.Arguments = " \"" + this._startpath + @"\" + "CalcTemp" + @"\" + "fe.ein\"";
                // UseShellExecute must be false for standard output to be redirected and read
                // below.
                pc.StartInfo.UseShellExecute = false;
                pc.StartInfo.CreateNoWindow = true;
                pc.StartInfo.RedirectStandardError = true;
                pc.StartInfo.RedirectStandardOutput = true;

                if (!pc.Start())
                {
                    this.Message("Fehler beim Starten von bubrec.exe");
                    this.feState = FeState.Error;
                    return;
                }
                List<string> messages = new List<string>();
                string LineFromStdOut = "";
                // Polls until the process exits, so the calling thread is blocked for the whole
                // run.
                while (!pc.HasExited)
                {
                    System.Threading.Thread.Sleep(5);
                    // Lines are relayed while the solver runs; an empty line or the end of the
                    // output ends the inner loop and the outer loop waits 5 ms before reading again.
                    while (!pc.HasExited && !string.IsNullOrEmpty(LineFromStdOut = pc.StandardOutput.ReadLine()))
                    {
                        this.Message(LineFromStdOut);
                        messages.Add(LineFromStdOut.Trim());
                    }
                }

                // Picks up whatever output is still buffered after the process has ended.
                LineFromStdOut = pc.StandardOutput.ReadToEnd();

                // Split on '\n' leaves any '\r' on each piece, and Trim removes it before the line
                // is relayed or stored.
                string[] helpStringArray = LineFromStdOut.Split('\n');
                if (helpStringArray.GetLength(0) > 0)
                {
                    for (int i = 0; i < helpStringArray.GetLength(0); i++)
                    {
                        this.Message(helpStringArray[i].Trim());
                        messages.Add(helpStringArray[i].Trim());
                    }
                }

                // The exit code is reported but not used to decide success.
                this.Message("Exit code:" + pc.ExitCode.ToString());

                // Close releases the process resources so pc can be started again by the next run.
                pc.Close();
                bool berechnungsErfolg = false;
                // Every stored line is checked; one matching line is enough, however many lines
                // follow it.
                foreach (string message in messages)
                {
                    if (message.Contains("Ende BUBREC (") && message.Contains("(0 Fehler"))
                    {
                        berechnungsErfolg = true;
                    }
                }

                if(berechnungsErfolg)
                {
                    this.Message("Berechnung erfolgreich!");
                    DateTime endtime = DateTime.Now;
                    TimeSpan runtime = endtime - starttime;
                    // Parts are not zero-padded, e.g. 1 minute 5 seconds prints as "0:1:5h".
                    this.Message("Berechnungszeit: " + runtime.Hours.ToString() 
                        + ":" + runtime.Minutes.ToString() 
                        + ":" + runtime.Seconds.ToString() + "h");
                    this.feState = FeState.Ok;
                }
                else
                {
                    this.Message("Berechnung fehlgeschlagen!");
                    this.feState = FeState.Error;
                }                
            }
            catch (Exception)
            {
                // Any exception, including one from reading the output, closes the process handle
                // and marks the run as Error.
                pc.Close();
                this.feState = FeState.Error;
            }
        }

        /// <summary>
        /// Same flow as do_fe, but it runs fe_eigen.ein and checks and sets feEigenState instead of
        /// feState, except on a failed start, where feState is set.
        /// </summary>
        public void do_fe_eigen()
        {
            try
            {
                if (this.feEigenState == FeState.Error) return;

                DateTime starttime = DateTime.Now;
                pc.StartInfo.FileName = this._startpath + this._bubpath;
                pc.StartInfo.Arguments = " \"" + this._startpath + @"\" + "CalcTemp" + @"\" + "fe_eigen.ein\"";
                pc.StartInfo.UseShellExecute = false;
                pc.StartInfo.CreateNoWindow = true;
                pc.StartInfo.RedirectStandardError = true;
                pc.StartInfo.RedirectStandardOutput = true;

                if (!pc.Start())
                {
                    this.Message("Fehler beim Starten von bubrec.exe");
                    this.feState = FeState.Error;
                    return;
                }
                List<string> messages = new List<string>();
                string LineFromStdOut = "";
                while (!pc.HasExited)
                {
                    System.Threading.Thread.Sleep(5);
                    while (!pc.HasExited && !string.IsNullOrEmpty(LineFromStdOut = pc.StandardOutput.ReadLine()))
                    {
                        this.Message(LineFromStdOut);
                        messages.Add(LineFromStdOut.Trim());
                    }
                }

                // Reads the output left after exit, as in do_fe.
                LineFromStdOut = pc.StandardOutput.ReadToEnd();

                string[] helpStringArray = LineFromStdOut.Split('\n');
                if (helpStringArray.GetLength(0) > 0)
                {
                    for (int i = 0; i < helpStringArray.GetLength(0); i++)
                    {
                        this.Message(helpStringArray[i].Trim());
                        messages.Add(helpStringArray[i].Trim());
                    }
                }

                this.Message("Exit code:" + pc.ExitCode.ToString());

                pc.Close();
                bool berechnungsErfolg = false;
                foreach (string message in messages)
                {
                    // Uses the same end-line test as do_fe to decide success.
                    if (message.Contains("Ende BUBREC (") && message.Contains("(0 Fehler"))
                    {
                        berechnungsErfolg = true;
                    }
                }

                if (berechnungsErfolg)
                {
                    this.Message("Berechnung erfolgreich!");
                    DateTime endtime = DateTime.Now;
                    TimeSpan runtime = endtime - starttime;
                    this.Message("Berechnungszeit: " + runtime.Hours.ToString() 
                        + ":" + runtime.Minutes.ToString() 
                        + ":" + runtime.Seconds.ToString() + "h");
                    this.feEigenState = FeState.Ok;
                }
                else
                {
                    this.Message("Berechnung fehlgeschlagen!");
                    this.feEigenState = FeState.Error;
                }
            }
            catch (Exception)
            {
                pc.Close();
                this.feEigenState = FeState.Error;
            }
        }

        /// <summary>
        /// Kills the solver only while it still runs and then marks both runs as Error, so a later
        /// do_fe or do_fe_eigen result can replace them. Any exception is swallowed, e.g. HasExited
        /// throws when pc was never started.
        /// </summary>
        public void abort()
        {
            try
            {
                if (!pc.HasExited)
                {
                    pc.Kill();
                    this.feState = FeState.Error;
                    this.feEigenState = FeState.Error;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
