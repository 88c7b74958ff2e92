/*
 * Turns finite-element results read through BubAccess into per-load-case lists, then maps them
 * onto the building's walls and supports and picks rows of wall elements for evaluation. The
 * expected order of calls is ReadLinearResults to fill lastfallList, then GetRawResults to build a
 * LoadCase tree of FloorResult, WallResult and SupportResult, then GetRelevantResults.
 * GetRawResults slices each case's element results by the element ranges in
 * gm.elementCountInfoList. GetRelevantResults selects top, middle and bottom rows of wall elements
 * by height, copies stress and section force values into them, sorts each row along the wall and
 * stores each element's length. ReadNonLinearResults fills eigenwertList separately. Every lookup
 * indexes the mesh held in gm (nodeList, elementList, pm.preparedBuilding), so the result file
 * must belong to that same mesh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using System.Drawing;


namespace ZALRINIX
{
    /// <summary>
    /// Holds the result lists and nested result classes; it reads only the shared mesh in gm and
    /// never modifies it.
    /// </summary>
    public class MeshResults
    {
        /// <summary>
        /// Callback type for status text; callers may pass null to the constructor.
        /// </summary>
        public delegate void MsgHandler(string msg);
        public MsgHandler Message;
        private GenerateMesh gm;

        /// <summary>
        /// No-op target installed by the constructor when no handler is given.
        /// </summary>
        public void EmptyMessage(string msg)
        { 
        }

        /// <summary>
        /// Vertical distances, in the building's height units, that place the three sample rows in
        /// GetRelevantResults. For a floor with abs_height 300 and height 250, the top row lies at
        /// 300 - 10 = 290, the bottom row at 300 - 250 + 10 = 60, and the middle row at 300 - 125 -
        /// 5 = 170.
        /// </summary>
        private double top_dist = 10.0f;
        private double middle_offset = -5.0f;
        private double bottom_dist = 10.0f;

        /// <summary>
        /// Filled by ReadNonLinearResults, one entry per record in the file's eigenvalue list.
        /// </summary>
        public List<Eigenwert> eigenwertList = new List<Eigenwert>();
        /// <summary>
        /// One Lastfall per load case, in file order; GetRawResults uses the same position to build
        /// loadCaseList.
        /// </summary>
        public List<Lastfall> lastfallList = new List<Lastfall>();
        /// <summary>
        /// Built by GetRawResults, which appends and never clears it, so a second call adds a
        /// second full set of load cases.
        /// </summary>
        public List<LoadCase> loadCaseList = new List<LoadCase>();

        /// <summary>
        /// After construction Message is never null unless the public field is reassigned, so it
        /// can be invoked without a check.
        /// </summary>
        public MeshResults(MsgHandler Message, GenerateMesh gm)
        {
            if (Message != null)
                this.Message = Message;
            else
                this.Message = new MsgHandler(EmptyMessage);
            this.gm = gm;
        }

        /// <summary>
        /// Clears eigenwertList before reading, so on a false return the list may be empty or
        /// partly filled. Any exception from opening or reading the file is turned into false.
        /// </summary>
        public bool ReadNonLinearResults(string filename)
        {
            try
            {
                eigenwertList.Clear();
                BubAccess bub = new BubAccess();
                if (!bub.BubInit(filename))
                    return false;

                // BubInit must succeed before BubGetData fills the lists that are copied below.
                bub.BubGetData();
                for (int i = 0; i < bub.Eigenwert_list.Count; i++)
                {
                    Eigenwert ew = new Eigenwert(bub.Eigenwert_list[i]);
                    eigenwertList.Add(ew);
                }
                bub.BubCleanup();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads all important result data from bub file created by Dolphin
        /// </summary>
        /// <param name="filename">name of the bubfile</param>
        public bool ReadLinearResults(string filename)
        {
            // Clears lastfallList first and returns false if the file cannot be opened, if any
            // exception is thrown, or if the six result lists disagree on the number of load
            // cases.
            try
            {
                lastfallList.Clear();
                BubAccess bub = new BubAccess();
                if (!bub.BubInit(filename))
                    return false;

                bub.BubGetData();
                // The displacement list sets the case count; each of the other five lists must
                // have exactly the same count, otherwise index lf below would not line up across
                // them.
                int nrOfCases = bub.Verformung_list.Count;
                if (nrOfCases != bub.Auflagerkraft_list.Count)
                    return false;
                if (nrOfCases != bub.Schnittkraft_list.Count)
                    return false;
                if (nrOfCases != bub.EleSpann_list.Count)
                    return false;
                if (nrOfCases != bub.KnotSpann_list.Count)
                    return false;
                if (nrOfCases != bub.StabKraft_list.Count)
                    return false;

                Lastfall lastfall;
                // For each case lf, the inner lists hold one entry per node or element. Each entry
                // is wrapped in its own result class and added in file order, so list position is
                // the node or element number.
                for (int lf = 0; lf < nrOfCases; lf++)
                {
                    lastfall = new Lastfall();
                    for (int i = 0; i < bub.Verformung_list[lf].Count; i++)
                    {
                        Verformung verf = new Verformung(bub.Verformung_list[lf][i]);
                        lastfall.verformungList.Add(verf);
                    }

                    for (int i = 0; i < bub.Auflagerkraft_list[lf].Count; i++)
                    {
                        Auflagerkraft knot = new Auflagerkraft(bub.Auflagerkraft_list[lf][i]);
                        lastfall.auflagerkraftList.Add(knot);
                    }

                    for (int i = 0; i < bub.Schnittkraft_list[lf].Count; i++)
                    {
                        Schnittkraft schnitt = new Schnittkraft(bub.Schnittkraft_list[lf][i]);
                        lastfall.schnittkraftList.Add(schnitt);
                    }

                    for (int i = 0; i < bub.EleSpann_list[lf].Count; i++)
                    {
                        ElementSpannung knot = new ElementSpannung(bub.EleSpann_list[lf][i]);
                        lastfall.elementspannungList.Add(knot);
                    }

                    for (int i = 0; i < bub.KnotSpann_list[lf].Count; i++)
                    {
                        KnotenSpannung knot = new KnotenSpannung(bub.KnotSpann_list[lf][i]);
                        lastfall.knotenspannungList.Add(knot);
                    }

                    for (int i = 0; i < bub.StabKraft_list[lf].Count; i++)
                    {
                        StabKraft knot = new StabKraft(bub.StabKraft_list[lf][i]);
                        lastfall.stabkraftList.Add(knot);
                    }
                    // The case is appended only after all six lists are copied, so lastfallList
                    // index equals the case index in the file.
                    lastfallList.Add(lastfall);
                }
                bub.BubCleanup();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region start and end in elementlist

        /// <summary>
        /// Searches Elements belonging to floor, wall and support and returns their index in the FEM elementlist.
        /// Returns -1 if not found
        /// </summary>
        
        private void GetEleInfo(GenerateMesh.PartOf partOf, int floorNr, int wallNr, int supportNr, ref int startEle, ref int endEle)
        {
            // Returns the first entry that matches all four keys exactly. Callers pass -1 for the
            // key that does not apply (wall for supports, support for walls), so it matches only
            // entries stored with that same -1. When nothing matches, both outputs are set to -1,
            // and callers test for that before indexing.
            foreach (GenerateMesh.elementCountInfo eci in gm.elementCountInfoList)
            {
                if (eci.partOf == partOf && eci.floor == floorNr && eci.wall == wallNr && eci.support == supportNr)
                {
                    startEle = eci.startElement;
                    endEle = eci.endElement;
                    return;
                }
            }
            startEle = -1;
            endEle = -1;
        }
        #endregion start and end in elementlist

        /// <summary>
        /// Results of one load case, each list indexed by node or element number as read from the
        /// file.
        /// </summary>
        public class Lastfall
        {
            public List<Verformung> verformungList = new List<Verformung>();
            public List<Auflagerkraft> auflagerkraftList = new List<Auflagerkraft>();
            public List<Schnittkraft> schnittkraftList = new List<Schnittkraft>();
            public List<ElementSpannung> elementspannungList = new List<ElementSpannung>();
            public List<KnotenSpannung> knotenspannungList = new List<KnotenSpannung>();
            public List<StabKraft> stabkraftList = new List<StabKraft>();
        }

        /// <summary>
        /// Builds one LoadCase per Lastfall, one FloorResult per floor and one WallResult or
        /// SupportResult per wall or support. A wall or support is always added, but it gets
        /// elements only when its range was found. For a wall with startEle 40 and endEle 43,
        /// elements 40, 41, 42 and 43 (inclusive) are copied with their section forces and
        /// stresses.
        /// </summary>
        public void GetRawResults()
        {
            int startEle = -1;
            int endEle = -1;

            //loop all loadcases
            for (int loadcase = 0; loadcase < lastfallList.Count; loadcase++)
            {
                LoadCase lc = new LoadCase();
                //loop all floors
                for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
                {
                    FloorResult fr = new FloorResult();
                    fr.floor = floor;
                    //loop all walls
                    for (int wall = 0; wall < gm.pm.preparedBuilding.floors[floor].nrwalls; wall++)
                    {
                        WallResult wr = new WallResult();
                        wr.floor = floor;
                        wr.wall = wall;
                        //get startelement and endelement of the wall
                        GetEleInfo(GenerateMesh.PartOf.Wall, floor, wall, -1, ref startEle, ref endEle);
                        //check if all results are avilable
                        if (lastfallList[loadcase].schnittkraftList.Count == gm.elementList.Count &&
                            lastfallList[loadcase].elementspannungList.Count == gm.elementList.Count &&
                            startEle != -1 && endEle != -1)
                        {
                            wr.startEle = startEle;
                            wr.endEle = endEle;
                            for (int e = startEle; e <= endEle; e++)
                            {
                                ElementResult er = new ElementResult();
                                er.element = gm.elementList[e];
                                er.schnittkraft = lastfallList[loadcase].schnittkraftList[e];
                                er.elementSpannung = lastfallList[loadcase].elementspannungList[e];
                                er.eleNr = e;
                                wr.elementResultList.Add(er);
                            }
                        }
                        fr.wallResultList.Add(wr);
                    }
                    //loop all support
                    for (int support = 0; support < gm.pm.preparedBuilding.floors[floor].nrsupports; support++)
                    {
                        SupportResult sr = new SupportResult();
                        sr.floor = floor;
                        sr.support = support;
                        //get startelement and endelement of the support
                        GetEleInfo(GenerateMesh.PartOf.Support, floor, -1, support, ref startEle, ref endEle);
                        //check if all results are avilable
                        if (lastfallList[loadcase].schnittkraftList.Count == gm.elementList.Count &&
                            lastfallList[loadcase].elementspannungList.Count == gm.elementList.Count &&
                            startEle != -1 && endEle != -1)
                        {
                            sr.startEle = startEle;
                            sr.endEle = endEle;
                            for (int e = startEle; e <= endEle; e++)
                            {
                                ElementResult er = new ElementResult();
                                er.element = gm.elementList[e];
                                er.schnittkraft = lastfallList[loadcase].schnittkraftList[e];
                                er.elementSpannung = lastfallList[loadcase].elementspannungList[e];
                                er.eleNr = e;
                                sr.elementResultList.Add(er);
                            }
                        }
                        fr.supportResultList.Add(sr);
                    }
                    lc.florrResultList.Add(fr);
                }
                loadCaseList.Add(lc);
            }
        }

        /// <summary>
        /// True when the height lies strictly between the lowest and highest z of the element's
        /// corners, using four corners for Quad and three for Triangle. Corners at z 280 and 300
        /// with height 290 give true; height 280 gives false, so a row line that falls exactly on a
        /// node level selects none of the elements meeting there. For any other element type only
        /// node1 is read, the span is zero and the result is false.
        /// </summary>
        private bool isOnRow(GenerateMesh.Element ele, double height)
        {
            double highElement = gm.nodeList[ele.newNode1].z;
            double lowerElement = gm.nodeList[ele.newNode1].z;
            if (ele.eleType == GenerateMesh.ElementType.Quad)
            {
                if (gm.nodeList[ele.newNode1].z > highElement)
                    highElement = gm.nodeList[ele.newNode1].z;
                if (gm.nodeList[ele.newNode2].z > highElement)
                    highElement = gm.nodeList[ele.newNode2].z;
                if (gm.nodeList[ele.newNode3].z > highElement)
                    highElement = gm.nodeList[ele.newNode3].z;
                if (gm.nodeList[ele.newNode4].z > highElement)
                    highElement = gm.nodeList[ele.newNode4].z;

                if (gm.nodeList[ele.newNode1].z < lowerElement)
                    lowerElement = gm.nodeList[ele.newNode1].z;
                if (gm.nodeList[ele.newNode2].z < lowerElement)
                    lowerElement = gm.nodeList[ele.newNode2].z;
                if (gm.nodeList[ele.newNode3].z < lowerElement)
                    lowerElement = gm.nodeList[ele.newNode3].z;
                if (gm.nodeList[ele.newNode4].z < lowerElement)
                    lowerElement = gm.nodeList[ele.newNode4].z;
            }
            else if (ele.eleType == GenerateMesh.ElementType.Triangle)
            {
                if (gm.nodeList[ele.newNode1].z > highElement)
                    highElement = gm.nodeList[ele.newNode1].z;
                if (gm.nodeList[ele.newNode2].z > highElement)
                    highElement = gm.nodeList[ele.newNode2].z;
                if (gm.nodeList[ele.newNode3].z > highElement)
                    highElement = gm.nodeList[ele.newNode3].z;

                if (gm.nodeList[ele.newNode1].z < lowerElement)
                    lowerElement = gm.nodeList[ele.newNode1].z;
                if (gm.nodeList[ele.newNode2].z < lowerElement)
                    lowerElement = gm.nodeList[ele.newNode2].z;
                if (gm.nodeList[ele.newNode3].z < lowerElement)
                    lowerElement = gm.nodeList[ele.newNode3].z;
            }
            if (height > lowerElement && height < highElement)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the midpoint of the element's extent in y and, as a side effect, stores on rei
        /// which corner (1 to 4) has the smallest y in node1 and which has the largest in node2.
        /// Ties keep the earlier corner. Corners with y 2, 6, 4 and 2 give 6 - (6 - 2) / 2 = 4,
        /// with node1 = 1 and node2 = 2.
        /// </summary>
        private double getElementYValue(RowElementInfo rei)
        {
            double highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
            rei.node1 = 1;
            double lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
            rei.node2 = 1;

            // Quad elements compare four corners and Triangle elements three; for other types both
            // corner indices stay 1.
            if (gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Quad)
            {
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].y > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
                    rei.node2 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].y > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
                    rei.node2 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].y > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
                    rei.node2 = 3;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode4].y > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode4].y;
                    rei.node2 = 4;
                }

                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].y < highElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
                    rei.node1 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].y < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
                    rei.node1 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].y < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
                    rei.node1 = 3;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode4].y < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode4].y;
                    rei.node1 = 4;
                }
            }
            else if (gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Triangle)
            {
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].y > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
                    rei.node2 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].y > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
                    rei.node2 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].y > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
                    rei.node2 = 3;
                }

                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].y < highElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
                    rei.node1 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].y < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
                    rei.node1 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].y < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
                    rei.node1 = 3;
                }
            }
            return highElement - (highElement - lowerElement) / 2;
        }

        /// <summary>
        /// Same as getElementYValue but along x; callers rely on it to set node1 and node2 for the
        /// length calculation as well as for sorting.
        /// </summary>
        private double getElementXValue(RowElementInfo rei)
        {
            double highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
            rei.node1 = 1;
            double lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
            rei.node2 = 1;

            if (gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Quad)
            {
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].x > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
                    rei.node2 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].x > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;
                    rei.node2 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].x > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;
                    rei.node2 = 3;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode4].x > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode4].x;
                    rei.node2 = 4;
                }

                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].x < highElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
                    rei.node1 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].x < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;
                    rei.node1 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].x < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;
                    rei.node1 = 3;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode4].x < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode4].x;
                    rei.node1 = 4;
                }
            }
            else if (gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Triangle)
            {
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].x > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
                    rei.node2 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].x > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;
                    rei.node2 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].x > highElement)
                {
                    highElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;
                    rei.node2 = 3;
                }

                if (gm.nodeList[gm.elementList[rei.elementNr].newNode1].x < highElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
                    rei.node1 = 1;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode2].x < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;
                    rei.node1 = 2;
                }
                if (gm.nodeList[gm.elementList[rei.elementNr].newNode3].x < lowerElement)
                {
                    lowerElement = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;
                    rei.node1 = 3;
                }
            }
            return highElement - (highElement - lowerElement) / 2;
        }

        /// <summary>
        /// Comparison for List.Sort by y midpoint. It recomputes both midpoints on every call and
        /// rewrites the node indices of both entries each time.
        /// </summary>
        private int compareYElement(RowElementInfo rei1, RowElementInfo rei2)
        {
            double valueRei1 = getElementYValue(rei1);
            double valueRei2 = getElementYValue(rei2);

            if (valueRei1 < valueRei2)
            {
                return -1;
            }
            else if (valueRei1 > valueRei2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Comparison for List.Sort by x midpoint, with the same side effect on node1 and node2.
        /// </summary>
        private int compareXElement(RowElementInfo rei1, RowElementInfo rei2)
        {
            double valueRei1 = getElementXValue(rei1);
            double valueRei2 = getElementXValue(rei2);

            if (valueRei1 < valueRei2)
            {
                return -1;
            }
            else if (valueRei1 > valueRei2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// coding wall: left, right, up, down
        /// </summary>
        private void sortWallElements(WallResult wr)
        {
            // Decides the wall's direction from its polygon: when the first and last points have
            // exactly the same X (float equality), the wall is taken to run along y and the rows
            // are sorted by y; otherwise they are sorted by x.
            PointF startPoint = gm.pm.preparedBuilding.floors[wr.floor].walls[wr.wall].poly[0];

            Boolean isXEquals = startPoint.X ==
                            gm.pm.preparedBuilding.floors[wr.floor].walls[wr.wall].poly[(gm.pm.preparedBuilding.floors[wr.floor].walls[wr.wall].poly.Count - 1)].X;


            if (isXEquals)
            {

                wr.topRow.Sort(compareYElement);
                wr.middleRow.Sort(compareYElement);
                wr.bottomRow.Sort(compareYElement);
            }
            else
            {
                wr.topRow.Sort(compareXElement);
                wr.middleRow.Sort(compareXElement);
                wr.bottomRow.Sort(compareXElement);
            }

            // List.Sort does not call the comparer for a row with fewer than two entries, so this
            // pass sets node1 and node2 for every entry. calcElementLength depends on those
            // fields, and the pass uses the same axis as the sort.
            foreach (List<RowElementInfo> row in new List<RowElementInfo>[] { wr.topRow, wr.middleRow, wr.bottomRow })
                foreach (RowElementInfo rei in row)
                    if (isXEquals) getElementYValue(rei); else getElementXValue(rei);
        }

        /// <summary>
        /// Stress values for one element: the l_ fields come from the first stress row chosen in
        /// addRelevantResultData and the r_ fields from the second.
        /// </summary>
        public class spann_results
        {
            public double l_s11;
            public double l_s22;
            public double l_s12;
            public double l_middle;
            public double r_s11;
            public double r_s22;
            public double r_s12;
            public double r_middle;
            public double area;
            public double q_area;

        }

        /// <summary>
        /// The three section force values copied from the element's first section force row.
        /// </summary>
        public class schnittk_results
        {
            public double n11;
            public double n22;
            public double n12;
        }



        /// <summary>
        /// Joins one mesh element with its results for one load case. eleNr is the global element
        /// index, length is set by calcElementLength, and spannRes and schnittRes are set by
        /// addRelevantResultData only for elements that lie on a row.
        /// </summary>
        public class ElementResult
        {
            public Schnittkraft schnittkraft;
            public ElementSpannung elementSpannung;
            public GenerateMesh.Element element;
            public double length;
            public int eleNr = -1;
            public spann_results spannRes = new spann_results();
            public schnittk_results schnittRes = new schnittk_results();

        }

        /// <summary>
        /// Points a row entry back to its element: index is the position in the wall's
        /// elementResultList and elementNr is the global element number. node1 and node2 are
        /// 1-based corner numbers of the element's two extreme corners along the wall; they stay -1
        /// until getElementYValue or getElementXValue runs.
        /// </summary>
        public class RowElementInfo
        {
            public int index = -1;
            public int elementNr = -1;
            public int node1 = -1;
            public int node2 = -1;
        }



        /// <summary>
        /// Results for one wall; startEle and endEle are the inclusive element range, and the three
        /// row lists are filled and sorted by GetRelevantResults.
        /// </summary>
        public class WallResult
        {
            public List<ElementResult> elementResultList = new List<ElementResult>();
            public int floor = -1;
            public int wall = -1;
            public int startEle = -1;
            public int endEle = -1;

            public List<RowElementInfo> topRow = new List<RowElementInfo>();
            public List<RowElementInfo> middleRow = new List<RowElementInfo>();
            public List<RowElementInfo> bottomRow = new List<RowElementInfo>();
        }

        /// <summary>
        /// Results for one support; GetRawResults fills it but GetRelevantResults does not use it.
        /// </summary>
        public class SupportResult
        {
            public List<ElementResult> elementResultList = new List<ElementResult>();
            public int floor = -1;
            public int support = 1;
            public int startEle = -1;
            public int endEle = -1;
        }

        public class FloorResult
        {
            public List<WallResult> wallResultList = new List<WallResult>();
            public List<SupportResult> supportResultList = new List<SupportResult>();
            public int floor = -1;
        }

        /// <summary>
        /// One FloorResult per floor, in floor-index order.
        /// </summary>
        public class LoadCase
        {
            public List<FloorResult> florrResultList = new List<FloorResult>();
        }

        /// <summary>
        /// Copies stress and section force values into er. A true flag reads stress rows 1 and 2 of
        /// ds5 and false reads rows 3 and 4; the first row goes to the l_ fields and the second to
        /// the r_ fields. Columns 7, 8 and 9 of each row feed s11, s22 and s12, and row 0 of dsk5
        /// supplies n11, n22 and n12.
        /// </summary>
        private void addRelevantResultData(ElementResult er, bool topRow)
        {
            int side_one = 0; //left or up
            int side_two = 0; //right or down

            if (topRow)
            {
                side_one = 1;
                side_two = 2;

            }
            else
            {
                side_one = 3;
                side_two = 4;
            }

            er.spannRes.l_s11 = er.elementSpannung.ds5[side_one][7];
            er.spannRes.l_s22 = er.elementSpannung.ds5[side_one][8];
            er.spannRes.l_s12 = er.elementSpannung.ds5[side_one][9];


            er.spannRes.r_s11 = er.elementSpannung.ds5[side_two][7];
            er.spannRes.r_s22 = er.elementSpannung.ds5[side_two][8];
            er.spannRes.r_s12 = er.elementSpannung.ds5[side_two][9];

            er.schnittRes.n11 = er.schnittkraft.dsk5[0][0];
            er.schnittRes.n22 = er.schnittkraft.dsk5[0][1];
            er.schnittRes.n12 = er.schnittkraft.dsk5[0][2];

        }

        /// <summary>
        /// Sets er.length to the plan distance (x and y only, cast to float) between the two
        /// corners named by rei.node1 and rei.node2, which are the extremes along the wall axis. A
        /// node value outside 1 to 4 leaves that point at the origin.
        /// </summary>
        private void calcElementLength(ElementResult er, RowElementInfo rei)
        {
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            
            
            if (rei.node1 == 1)
            {
                p1.X = (float)gm.nodeList[er.element.newNode1].x;
                p1.Y = (float)gm.nodeList[er.element.newNode1].y;
            }
            else if (rei.node1 == 2)
            {
                p1.X = (float)gm.nodeList[er.element.newNode2].x;
                p1.Y = (float)gm.nodeList[er.element.newNode2].y;
            }
            else if (rei.node1 == 3)
            {
                p1.X = (float)gm.nodeList[er.element.newNode3].x;
                p1.Y = (float)gm.nodeList[er.element.newNode3].y;
            }
            else if (rei.node1 == 4)
            {
                p1.X = (float)gm.nodeList[er.element.newNode4].x;
                p1.Y = (float)gm.nodeList[er.element.newNode4].y;
            }

            if (rei.node2 == 1)
            {
                p2.X = (float)gm.nodeList[er.element.newNode1].x;
                p2.Y = (float)gm.nodeList[er.element.newNode1].y;
            }
            else if (rei.node2 == 2)
            {
                p2.X = (float)gm.nodeList[er.element.newNode2].x;
                p2.Y = (float)gm.nodeList[er.element.newNode2].y;
            }
            else if (rei.node2 == 3)
            {
                p2.X = (float)gm.nodeList[er.element.newNode3].x;
                p2.Y = (float)gm.nodeList[er.element.newNode3].y;
            }
            else if (rei.node2 == 4)
            {
                p2.X = (float)gm.nodeList[er.element.newNode4].x;
                p2.Y = (float)gm.nodeList[er.element.newNode4].y;
            }
            // The distance itself is computed by pm.distance.
            er.length = gm.pm.distance(p1, p2);
        }
        /// <summary>
        /// Works on the tree built by GetRawResults, so that method must run first. Row lists are
        /// appended to and never cleared, so running this twice on the same loadCaseList adds every
        /// row entry again.
        /// </summary>
        public void GetRelevantResults()
        {
            foreach (LoadCase lc in loadCaseList)
            {
                foreach (FloorResult fr in lc.florrResultList)
                {
                    foreach (WallResult wr in fr.wallResultList)
                    {
                        // Row heights come from the floor's absolute height and storey height
                        // together with top_dist, middle_offset and bottom_dist; see the worked
                        // numbers at those fields.
                        double topYValue = gm.pm.preparedBuilding.floors[wr.floor].abs_height - top_dist;
                        double btmYValue = gm.pm.preparedBuilding.floors[wr.floor].abs_height -
                                                                        gm.pm.preparedBuilding.floors[wr.floor].height + bottom_dist;
                        double midYValue = gm.pm.preparedBuilding.floors[wr.floor].abs_height -
                                                                (gm.pm.preparedBuilding.floors[wr.floor].height / 2) + middle_offset;

                        // An element that spans more than one row height is added to each of those
                        // rows. Its spannRes is then overwritten in the order top, middle, bottom,
                        // so the last matching row's values remain.
                        foreach (ElementResult er in wr.elementResultList)
                        {
                            if (isOnRow(er.element, topYValue))
                            {
                                RowElementInfo rei = new RowElementInfo();
                                // IndexOf finds er's position in the list being iterated; it is
                                // stored so the length step can find the same ElementResult again
                                // after the row is sorted.
                                rei.index = wr.elementResultList.IndexOf(er);
                                rei.elementNr = wr.elementResultList[rei.index].eleNr;
                                wr.topRow.Add(rei);
                                addRelevantResultData(er, true);
                                
                            }
                            if (isOnRow(er.element, midYValue))
                            {
                                RowElementInfo rei = new RowElementInfo();
                                rei.index = wr.elementResultList.IndexOf(er);
                                rei.elementNr = wr.elementResultList[rei.index].eleNr;
                                wr.middleRow.Add(rei);
                                addRelevantResultData(er, true);
                            }
                            if (isOnRow(er.element, btmYValue))
                            {
                                RowElementInfo rei = new RowElementInfo();
                                rei.index = wr.elementResultList.IndexOf(er);
                                rei.elementNr = wr.elementResultList[rei.index].eleNr;
                                wr.bottomRow.Add(rei);
                                addRelevantResultData(er, false);
                            }
                        }

                        // Sorting must come before the length step, because sortWallElements is
                        // what sets node1 and node2 on every row entry, and calcElementLength
                        // reads them.
                        sortWallElements(wr);

                        //store lenght in element results
                        foreach (RowElementInfo rei in wr.topRow)
                        {                            
                            // Each row entry stores the length on the ElementResult it points to.
                            // An element in several rows is measured once per row, and the result
                            // is the same each time.
                            calcElementLength(wr.elementResultList[rei.index], rei);                            
                        }

                        foreach (RowElementInfo rei in wr.middleRow)
                        {                            
                            calcElementLength(wr.elementResultList[rei.index], rei);
                        }

                        foreach (RowElementInfo rei in wr.bottomRow)
                        {
                            calcElementLength(wr.elementResultList[rei.index], rei);
                        }
                    }
                }
            }
        }

    }
}
