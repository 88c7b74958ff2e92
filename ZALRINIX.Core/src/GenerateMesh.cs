/*
 * Meshes a prepared building for finite-element use by driving the native cm2quad library through
 * P/Invoke. Each floor slab is meshed in plan with its walls, supports and holes as constraints,
 * each wall is unfolded into a flat 2D strip and meshed, and each support becomes a two-node line
 * element. MeshInit must run first to bind the PrepareMesh data, clear results and call
 * cm_LicenseInit; MeshBuilding then meshes all floors, then all walls, then all supports. Each
 * mesher run collects 2D points and index chains in the cm_ lists, hands them to the library, and
 * reads nodes and elements back into the shared nodeList and elementList, merging wall and support
 * nodes with existing ones by coordinate. When enabled, each slab or wall run also writes a
 * node/element text file and a material file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace ZALRINIX
{
    public class GenerateMesh
    {
        /// <summary>
        /// Native mesher entry points. MeshFloor and MeshWall call them in a fixed order: cm_Init,
        /// cm_AddPoint for every point, the index chains, cm_ForceWallQuads, cm_Mesh, the cm_Get
        /// readers, and finally cm_Cleanup in a finally block.
        /// </summary>
        [DllImport("cm2quad.dll")]
        static extern void cm_Init();

        /// <summary>
        /// Called once per session from MeshInit, not per mesh run.
        /// </summary>
        [DllImport("cm2quad.dll")]
        static extern void cm_LicenseInit();

        /// <summary>
        /// The code treats a return value of 1 as success; any other value makes MeshFloor or
        /// MeshWall return false.
        /// </summary>
        [DllImport("cm2quad.dll")]
        static extern Int32 cm_Mesh();

        [DllImport("cm2quad.dll")]
        static extern void cm_AddPoint(double x, double y);

        /// <summary>
        /// Index chains are built with cm_ClearIndices, then cm_AddIndex once per point, then
        /// cm_RebuildIndices. Each index refers to the position of a point in the order it was
        /// passed to cm_AddPoint.
        /// </summary>
        [DllImport("cm2quad.dll")]
        static extern void cm_AddIndex(Int32 index);

        [DllImport("cm2quad.dll")]
        static extern void cm_ClearIndices();

        [DllImport("cm2quad.dll")]
        static extern void cm_RebuildIndices();

        [DllImport("cm2quad.dll")]
        static extern void cm_AddIsolatedNode(Int32 index);

        /// <summary>
        /// The node, quad and triangle counts are only meaningful between a successful cm_Mesh and
        /// cm_Cleanup. That is why every reader, including CreateAnsysFile, runs inside MeshFloor
        /// or MeshWall before the finally block.
        /// </summary>
        [DllImport("cm2quad.dll")]
        static extern Int32 cm_GetNumberOfNodes();

        [DllImport("cm2quad.dll")]
        static extern Int32 cm_GetNumberOfQuads();

        [DllImport("cm2quad.dll")]
        static extern Int32 cm_GetNumberOfTriangles();

        [DllImport("cm2quad.dll")]
        static extern void cm_Cleanup();

        /// <summary>
        /// Fills the caller's variables through ref. getSlabNodes passes a Node's fields directly;
        /// getWallNodes passes locals so it can map them to 3D first.
        /// </summary>
        [DllImport("cm2quad.dll")]
        static extern void cm_GetNode(Int32 node, ref double x, ref double y);

        [DllImport("cm2quad.dll")]
        static extern void cm_GetQuad(Int32 nr, ref Int32 node1, ref Int32 node2, ref Int32 node3, ref Int32 node4);

        [DllImport("cm2quad.dll")]
        static extern void cm_GetTriangle(Int32 nr, ref Int32 node1, ref Int32 node2, ref Int32 node3);

        /// <summary>
        /// MeshFloor always passes 0. MeshWall passes 1 or 0 depending on the forceWallQuads
        /// property.
        /// </summary>
        [DllImport("cm2quad.dll")]
        static extern void cm_ForceWallQuads(Int32 mode);

        const string dllname = "cm2quad.dll";

        /// <summary>
        /// Outcome of MeshBuilding. It stays None until a run finishes. It becomes Ok only when
        /// every floor, wall and support meshed without error, and Error on any failure, abort or
        /// exception. Error is also set when MeshInit throws, and MeshBuilding returns at once
        /// while it is Error.
        /// </summary>
        public enum MeshState
        {
            Ok,
            Error,
            None
        }
        public MeshState meshState = MeshState.None;

        /// <summary>
        /// Progress callback. MeshInit replaces a null handler with EmptyMessage, so MeshBuilding
        /// can call it without a null check.
        /// </summary>
        public MsgHandler Message;

        public void EmptyMessage(string msg) { }

        /// <summary>
        /// Prepared building data, set by MeshInit. It supplies floors, walls, supports, holes and
        /// the dividePoly helper used when wall edges are subdivided.
        /// </summary>
        PrepareMesh _pm;

        public PrepareMesh pm
        {
            get { return _pm; }
        }

        /// <summary>
        /// 2D points for the current mesher run. A point's index in this list is the index passed
        /// to cm_AddIndex, so points must be sent in list order (addPoints) and never reordered.
        /// </summary>
        List<PointF> cm_Points = new List<PointF>();
        /// <summary>
        /// Outer boundary chain of the current run: the slab outline for floors, or the unfolded
        /// wall outline for walls. It ends with index 0 to close the loop.
        /// </summary>
        List<Int32> cm_SlabIndices = new List<Int32>();
        /// <summary>
        /// Indices of support points that are passed as isolated fixed nodes.
        /// </summary>
        List<Int32> cm_HardNodes = new List<Int32>();
        /// <summary>
        /// Two-point constraint lines: wall segments inside a slab, or vertical junction lines
        /// inside a wall.
        /// </summary>
        List<cm_HardEdge> cm_HardEdges = new List<cm_HardEdge>();
        /// <summary>
        /// One closed index chain per slab hole.
        /// </summary>
        List<List<Int32>> cm_HoleEdges = new List<List<Int32>>();
 
        /// <summary>
        /// Appends every slab outline point to cm_Points and records its index. IndexOf returns the
        /// first equal point, so a vertex repeated in the outline reuses its earlier index. The
        /// trailing 0 closes the chain, which relies on cm_Points being empty on entry (MeshFloor
        /// clears it). Example: a four-point outline gives the chain 0,1,2,3,0.
        /// </summary>
        void addSlab(Int32 floor)
        {
            for (Int32 i = 0; i < _pm.preparedBuilding.floors[floor].slab.poly.Count; i++)
            {
                cm_Points.Add(_pm.preparedBuilding.floors[floor].slab.poly[i]);
                cm_SlabIndices.Add(cm_Points.IndexOf(_pm.preparedBuilding.floors[floor].slab.poly[i]));
            }
            cm_SlabIndices.Add(0);
        }

        /// <summary>
        /// Sends the whole boundary as one chain. It must run after addPoints so every index refers
        /// to a point the library already holds.
        /// </summary>
        void addSlabEdges()
        {
            cm_ClearIndices();
            foreach (Int32 i in cm_SlabIndices)
                cm_AddIndex(i);
            cm_RebuildIndices();
        }

        /// <summary>
        /// Passes all collected points in list order. It has to come after addSlab, addWalls,
        /// addSupports and addHoles (or addWallPoints), because those steps still append points.
        /// </summary>
        void addPoints()
        {
            foreach (PointF p in cm_Points)
            {
                    cm_AddPoint(p.X, p.Y);
            }
        }

        /// <summary>
        /// Turns wall segments into hard edges of the slab mesh. A segment between consecutive wall
        /// points is skipped only when both of its endpoints are slab outline vertices. Example:
        /// for a wall A,B,C with A and B on the outline and C inside, segment A-B is skipped, and
        /// B-C becomes an edge from B's existing index to C's newly appended index.
        /// </summary>
        void addWalls(Int32 floor)
        {
            foreach (PrepareMesh._wall wall in _pm.preparedBuilding.floors[floor].walls)
            {
                for (int i = 0; i < wall.poly.Count-1; i++)
                {
                    if (!_pm.preparedBuilding.floors[floor].slab.poly.Contains(wall.poly[i]) ||
                        !_pm.preparedBuilding.floors[floor].slab.poly.Contains(wall.poly[i + 1]))
                    {
                        cm_HardEdge hardWallEdge = new cm_HardEdge();
                        
                        // Reuses an existing index for a point already present (outline vertex or
                        // another wall's point), so walls that meet share one mesh node.
                        if (cm_Points.Contains(wall.poly[i]))
                        {
                            hardWallEdge.index1 = cm_Points.IndexOf(wall.poly[i]);
                        }
                        else
                        {
                            cm_Points.Add(wall.poly[i]);
                            hardWallEdge.index1 = cm_Points.IndexOf(wall.poly[i]);
                        }

                        if (cm_Points.Contains(wall.poly[i+1]))
                        {
                            hardWallEdge.index2 = cm_Points.IndexOf(wall.poly[i+1]);
                        }
                        else
                        {
                            cm_Points.Add(wall.poly[i+1]);
                            hardWallEdge.index2 = cm_Points.IndexOf(wall.poly[i + 1]);
                        }

                        cm_HardEdges.Add(hardWallEdge);
                    }
                }
            }
        }

        /// <summary>
        /// Each hard edge is sent as its own two-index chain, so each is a separate constraint line
        /// rather than one joined path.
        /// </summary>
        void addWallEdges()
        {
            foreach (cm_HardEdge e in cm_HardEdges)
            {
                cm_ClearIndices();
                cm_AddIndex(e.index1);
                cm_AddIndex(e.index2);
                cm_RebuildIndices();
            }
        }

        /// <summary>
        /// A support point is appended and marked as a hard node only if no equal point exists yet.
        /// A support lying on an outline or wall point is already a constrained node and is not
        /// added to cm_HardNodes.
        /// </summary>
        void addSupports(Int32 floor)
        {
            foreach (PrepareMesh._support support in _pm.preparedBuilding.floors[floor].supports)
            {
                if (!cm_Points.Contains(support.point))
                {
                    cm_Points.Add(support.point);
                    cm_HardNodes.Add(cm_Points.IndexOf(support.point));
                }
            }
        }

        void addIsolatedNodes()
        {
            foreach (Int32 index in cm_HardNodes)
                cm_AddIsolatedNode(index);
        }

        /// <summary>
        /// Shoelace-style sum of (x_i − x_next)(y_i + y_next)/2, wrapping from the last point to
        /// the first. Only the sign is used, by MeshFloor and addHoles. Example: the square
        /// (0,0),(1,0),(1,1),(0,1) gives 0+0+1+0 = 1, so counter-clockwise in a y-up frame is
        /// positive. An empty list gives 0.
        /// </summary>
        public double signedArea(List<PointF> poly)
        {
            double A = 0;
            for (int i = 0; i < poly.Count; i++)
            {
                A += (poly[i].X - poly[(i + 1) % poly.Count].X) * (poly[i].Y + poly[(i + 1) % poly.Count].Y) / 2;
            }

            return A;
        }

        /// <summary>
        /// Builds each hole chain with the opposite winding to the slab. It reads slabSign, so
        /// MeshFloor must set that before this runs.
        /// </summary>
        void addHoles(Int32 floor)
        {
            foreach (PrepareMesh._hole hole in _pm.preparedBuilding.floors[floor].holes)
            {
                Int32 signHole = Math.Sign(signedArea(hole.poly));
                List<Int32> holeEdge = new List<Int32>();

                // Winding already differs from the slab, so points keep their order and the chain
                // closes on poly[0]. A zero-area hole has sign 0, which never equals a ±1
                // slabSign, so it also takes this branch.
                if (signHole != slabSign)
                {
                    foreach(PointF p in hole.poly)
                    {
                        if (!cm_Points.Contains(p))
                            cm_Points.Add(p);

                        holeEdge.Add(cm_Points.IndexOf(p));
                    }
                    holeEdge.Add(cm_Points.IndexOf(hole.poly[0]));
                }
                else
                {
                    // Same winding as the slab, so points are walked backwards. The closing index
                    // is that of the last point, which is the start of the reversed walk. Example:
                    // with slab and hole both counter-clockwise (sign +1), hole points P0..P3
                    // produce the chain P3,P2,P1,P0,P3.
                    for (Int32 i = hole.poly.Count-1; i >= 0; i--)
                    {
                        if (!cm_Points.Contains(hole.poly[i]))
                            cm_Points.Add(hole.poly[i]);

                        holeEdge.Add(cm_Points.IndexOf(hole.poly[i]));
                    }
                    holeEdge.Add(cm_Points.IndexOf(hole.poly[hole.poly.Count-1]));
               
                }

                cm_HoleEdges.Add(holeEdge);
            }
        }

        /// <summary>
        /// Sends each hole as its own closed chain after the outline and hard edges.
        /// </summary>
        void addHoleEdges ()
        {
            foreach (List<Int32> holeEdges in cm_HoleEdges)
            {
                cm_ClearIndices();
                foreach (Int32 i in holeEdges)
                {
                    cm_AddIndex(i);
                }
                cm_RebuildIndices();
            }
        }

        //create a list of points of current slab
        void getSlabNodes(Int32 floor)
        {
            // Slab nodes are appended without any duplicate check. Global number = nodeList.Count
            // before the call + mesher index, which keeps newNumber equal to the node's position
            // in nodeList. getSlabQuads and getSlabTriangles rely on this when they add the same
            // offset. Every node gets the floor's abs_height as z, and the top floor is tagged
            // Roof.
            Int32 fromNumber = nodeList.Count;
            for (Int32 i = 0; i < cm_GetNumberOfNodes(); i++)
            {
                Node node = new Node();
                node.orgNumber = i;
                cm_GetNode(i, ref node.x, ref node.y);
                node.z = _pm.preparedBuilding.floors[floor].abs_height;
                node.newNumber = i + fromNumber;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                    node.partOf = PartOf.Roof;
                else
                    node.partOf = PartOf.Slab;
                node.floorNr = floor;
                nodeList.Add(node);
            }
        }

        /// <summary>
        /// Convenience overload that uses exact coordinate comparison.
        /// </summary>
        bool nodeExists(Node node)
        {
            return nodeExists(node, true);
        }

        /// <summary>
        /// Linear scan over all global nodes. In exact mode it compares doubles with ==. In
        /// tolerant mode it accepts a node when each axis differs by less than distLimit (a box
        /// test, not a distance). Example: (1.005, 2, 3) matches an existing (1, 2, 3) only in
        /// tolerant mode.
        /// </summary>
        bool nodeExists(Node node, bool exact)
        {
            foreach (Node n in nodeList)
            {
                if (exact)
                {
                    if ((n.x == node.x) && (n.y == node.y) && (n.z == node.z))
                        return true;
                }
                else
                {
                    if ((Math.Abs(n.x - node.x) < distLimit) && (Math.Abs(n.y - node.y) < distLimit) && (Math.Abs(n.z - node.z) < distLimit))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Convenience overload that uses exact coordinate comparison.
        /// </summary>
        Int32 nodeNumber(Node node)
        {
            return nodeNumber(node, true);
        }

        /// <summary>
        /// Returns the newNumber of the first node matching under the same rules as nodeExists, or
        /// −1 if none matches. Callers use it to resolve a coordinate to the global number of an
        /// already stored node.
        /// </summary>
        Int32 nodeNumber(Node node, bool exact)
        {
            foreach (Node n in nodeList)
            {
                if (exact)
                {
                    if ((n.x == node.x) && (n.y == node.y) && (n.z == node.z))
                        return n.newNumber;
                }
                else
                {
                    if ((Math.Abs(n.x - node.x) < distLimit) && (Math.Abs(n.y - node.y) < distLimit) && (Math.Abs(n.z - node.z) < distLimit))
                        return n.newNumber;
                }
            }
            return -1;
        }

        /// <summary>
        /// Per-axis tolerance for tolerant node matching, in the building's coordinate units.
        /// </summary>
        double distLimit = 0.01;

        /// <summary>
        /// 3D-mapped nodes of the current wall mesh, one per mesher node, including nodes that were
        /// merged with existing ones. getWallNodes rebuilds it for each wall, and wallNodeMapping
        /// reads it, so both must run within the same MeshWall call.
        /// </summary>
        List<Node> tmpWallNodes = new List<Node>();

        /// <summary>
        /// Converts each mesher node into 3D with mapTo3D. Only nodes with no match in nodeList are
        /// appended, so wall nodes on slab edges, on neighbouring walls or on junction nodes are
        /// shared. Appended nodes are numbered p + fromNumber, which equals their index in
        /// nodeList. Bevel walls match with the distLimit tolerance; their coordinates are computed
        /// through a scaled direction vector rather than copied from plan points.
        /// </summary>
        void getWallNodes(PrepareMesh._wall wall, Int32 floor, Int32 wallNr)
        {
            tmpWallNodes.Clear();
            Int32 p = 0;
            Int32 fromNumber = nodeList.Count;
            for (Int32 i = 0; i < cm_GetNumberOfNodes(); i++)
            {
                Node node = null;
                double x = 0;
                double y = 0;
                cm_GetNode(i, ref x, ref y);
                node = mapTo3D(wall, x, y);
                node.orgNumber = i;
                tmpWallNodes.Add(node);
                bool exact = true;
                if (isBevelWall(wall))
                    exact = false;
                if (!nodeExists(node,exact))
                {
                    {
                        node.newNumber = p + fromNumber;
                        node.partOf = PartOf.Wall;
                        node.floorNr = floor;
                        node.wallNr = wallNr;
                        nodeList.Add(node);
                        p++;
                    }
                }
            }
        }

        public List<Element> elementList = new List<Element>();

        /// <summary>
        /// nrNodes is nodeList.Count captured before getSlabNodes appended this mesh's nodes, so
        /// local mesher indices shift straight to global numbers. Example: with 120 earlier nodes,
        /// mesher quad (0,1,5,4) becomes (120,121,125,124). Element numbers continue from
        /// elementList.Count.
        /// </summary>
        void getSlabQuads(Int32 nrNodes, Int32 floor)
        {
            Int32 fromNumber = elementList.Count;
            for (Int32 i = 0; i < cm_GetNumberOfQuads(); i++)
            {
                Element element = new Element();
                element.eleType = ElementType.Quad;
                cm_GetQuad(i, ref element.node1, ref element.node2, ref element.node3, ref element.node4);
                element.org_number = i;
                element.newNode1 = nrNodes + element.node1;
                element.newNode2 = nrNodes + element.node2;
                element.newNode3 = nrNodes + element.node3;
                element.newNode4 = nrNodes + element.node4;
                element.new_number = fromNumber + i;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                    element.partOf = PartOf.Roof;
                else
                    element.partOf = PartOf.Slab;
                element.floorNr = floor;
                elementList.Add(element);
            }
        }

        /// <summary>
        /// Convenience overload that uses exact coordinate lookup.
        /// </summary>
        int wallNodeMapping(int orgNodeNr)
        {
            return wallNodeMapping(orgNodeNr, true);
        }

        /// <summary>
        /// Maps a mesher node number to a global node number in two steps: find the mapped node in
        /// tmpWallNodes by orgNumber, then look its coordinates up in nodeList. This way a merged
        /// node resolves to the existing node's number. Returns −1 if either step fails.
        /// </summary>
        int wallNodeMapping(int orgNodeNr, bool exact)
        {
            foreach (Node node in tmpWallNodes)
            {
                if (node.orgNumber == orgNodeNr)
                    return nodeNumber(node, exact);
            }
            return -1;
        }

        /// <summary>
        /// Uses the same bevel-based exactness as getWallNodes. Each lookup then matches under the
        /// same rule that decided whether the node was stored or merged.
        /// </summary>
        void getWallQuads(int floor, int wall)
        {
            Int32 fromNumber = elementList.Count;
            bool exact = true;
            if (isBevelWall(_pm.preparedBuilding.floors[floor].walls[wall]))
                exact = false;

            for (Int32 i = 0; i < cm_GetNumberOfQuads(); i++)
            {
                Element element = new Element();
                element.eleType = ElementType.Quad;
                cm_GetQuad(i, ref element.node1, ref element.node2, ref element.node3, ref element.node4);
                element.org_number = i;
                element.newNode1 = wallNodeMapping(element.node1, exact);
                element.newNode2 = wallNodeMapping(element.node2, exact);
                element.newNode3 = wallNodeMapping(element.node3, exact);
                element.newNode4 = wallNodeMapping(element.node4, exact);
                element.new_number = fromNumber + i;
                element.partOf = PartOf.Wall;
                element.floorNr = floor;
                element.wallNr = wall;
                elementList.Add(element);
            }
        }

        /// <summary>
        /// Same offset scheme as getSlabQuads. Triangles leave node4 and newNode4 at 0.
        /// </summary>
        void getSlabTriangles(Int32 nrNodes, Int32 floor)
        {
            Int32 fromNumber = elementList.Count;
            for (Int32 i = 0; i < cm_GetNumberOfTriangles(); i++)
            {
                Element element = new Element();
                element.eleType = ElementType.Triangle;
                cm_GetTriangle(i, ref element.node1, ref element.node2, ref element.node3);
                element.newNode1 = nrNodes + element.node1;
                element.newNode2 = nrNodes + element.node2;
                element.newNode3 = nrNodes + element.node3;
                element.org_number = i;
                element.new_number = fromNumber + i;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                    element.partOf = PartOf.Roof;
                else
                    element.partOf = PartOf.Slab;
                element.floorNr = floor;
                elementList.Add(element);
            }
        }

        /// <summary>
        /// Wall counterpart of getSlabTriangles. Like getWallQuads, it resolves nodes through
        /// tmpWallNodes and coordinates instead of a fixed offset.
        /// </summary>
        void getWallTriangles(int floor, int wall)
        {
            Int32 fromNumber = elementList.Count;
            bool exact = true;
            if (isBevelWall(_pm.preparedBuilding.floors[floor].walls[wall]))
                exact = false;
            for (Int32 i = 0; i < cm_GetNumberOfTriangles(); i++)
            {
                Element element = new Element();
                element.eleType = ElementType.Triangle;
                cm_GetTriangle(i, ref element.node1, ref element.node2, ref element.node3);
                element.newNode1 = wallNodeMapping(element.node1, exact);
                element.newNode2 = wallNodeMapping(element.node2, exact);
                element.newNode3 = wallNodeMapping(element.node3, exact);
                element.org_number = i;
                element.new_number = fromNumber + i;
                element.partOf = PartOf.Wall;
                element.floorNr = floor;
                element.wallNr = wall;
                elementList.Add(element);
            }
        }

        /// <summary>
        /// Meshes one floor slab. The steps are: fix the slab winding sign, collect the outline
        /// first so it starts at index 0, then wall edges, supports and holes; send the points;
        /// send the chains; mesh; then read nodes before elements. Returns false on mesher failure
        /// or any exception. cm_Cleanup runs in every case, after any file has been written.
        /// </summary>
        public bool MeshFloor(int floor, bool createAnsysFile, string ansysPath)
        {
           try
           {
                // Must precede addHoles, which compares each hole's sign against this value.
                slabSign = (int)(Math.Sign(signedArea(_pm.preparedBuilding.floors[floor].slab.poly)));

                cm_Init();
                cm_Points.Clear();
                cm_SlabIndices.Clear();
                cm_HardNodes.Clear();
                cm_HardEdges.Clear();
                cm_HoleEdges.Clear();
                addSlab(floor);
                addWalls(floor);
                addSupports(floor);
                addHoles(floor);

                addPoints();  
                addSlabEdges();
                addWallEdges();
                addIsolatedNodes ();
                addHoleEdges();

                cm_ForceWallQuads(0);
                if (cm_Mesh() == 1)
                {

                    // Captured before getSlabNodes grows nodeList; this is the offset added to
                    // every slab element's local indices.
                    Int32 nrNodes = nodeList.Count;
                    getSlabNodes(floor);
                    getSlabQuads(nrNodes, floor);
                    getSlabTriangles(nrNodes, floor);

                    if (createAnsysFile)
                    {
                        // Written while the mesher still holds this mesh, because CreateAnsysFile
                        // reads the native counts. nrSlabNodes then advances by this floor's node
                        // count, so wall files number their nodes after all slab nodes.
                        CreateAnsysFile(ansysPath + "\\floor_" + floor.ToString() + ".txt", true, floor, -1);
                        nrSlabNodes += cm_GetNumberOfNodes();
                    }
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                cm_Cleanup();
            }
        }

        /// <summary>
        /// Winding sign (−1, 0 or +1) of the current floor's slab outline, set at the start of
        /// MeshFloor.
        /// </summary>
        private Int32 slabSign = 0;
        bool createAnsysFiles = false;
      
        /// <summary>
        /// Prepares a meshing session. It stores the data source, handler and file options, calls
        /// cm_LicenseInit, and clears nodes, elements, range info and the wall-file node counter.
        /// If anything throws, meshState becomes Error and MeshBuilding later does nothing.
        /// meshState is written here only on failure.
        /// </summary>
        public void MeshInit(PrepareMesh pm, MsgHandler Message, bool createAnsysFiles, String ansysPath)
        {
            try
            {
                if (Message != null)
                    this.Message = Message;
                else
                    this.Message = new MsgHandler(EmptyMessage);
                _pm = pm;
                this.createAnsysFiles = createAnsysFiles;
                this.ansysPath = ansysPath;
                cm_LicenseInit();
                nodeList.Clear();
                elementList.Clear();
                elementCountInfoList.Clear();
                this.nrSlabNodes = 0;
            }
            catch (Exception)
            {
                meshState = MeshState.Error;
            }
        }

        public delegate void MsgHandler(String msg);

        List<PointF> wallIntersectPoints = new List<PointF>();

        /// <summary>
        /// Collects points where two different walls of a floor touch and the point is not an end
        /// point on at least one of them, as at a T-junction. A point that is an end of both walls,
        /// as at a plain corner, is skipped. Example: wall1 (0,0),(5,0),(10,0) and wall2
        /// (5,0),(5,4) share (5,0), which is interior to wall1, so it is added. MeshBuilding calls
        /// this once per floor before meshing that floor's walls.
        /// </summary>
        public void initWallIntersectPoints(Int32 floor)
        {
            wallIntersectPoints.Clear();
            foreach (PrepareMesh._wall wall1 in _pm.preparedBuilding.floors[floor].walls)
            {
                foreach (PointF p1 in wall1.poly)
                {
                    foreach (PrepareMesh._wall wall2 in _pm.preparedBuilding.floors[floor].walls)
                    {
                        if (!Object.ReferenceEquals(wall1, wall2))
                        {
                            foreach (PointF p2 in wall2.poly)
                            {
                                if (p1 == p2)
                                {
                                    Int32 p1_index = wall1.poly.IndexOf(p1);
                                    Int32 p2_index = wall2.poly.IndexOf(p2);
                                    // && binds tighter than ||, so this reads: interior on wall1,
                                    // or interior on wall2. IndexOf uses the first occurrence of a
                                    // repeated point.
                                    if ((p1_index != 0) && (p1_index != wall1.poly.Count - 1) ||
                                        (p2_index != 0) && (p2_index != wall2.poly.Count - 1))
                                    {
                                        if (!wallIntersectPoints.Contains(p1))
                                            wallIntersectPoints.Add(p1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when a node exists at exactly this plan point and height.
        /// </summary>
        Boolean pointExists(PointF point, double z)
        {
            foreach (Node node in nodeList)
            {
                if ((node.x == point.X) && (node.y == point.Y) && (node.z == z))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unfolds a plan point into the wall's own 2D frame: X becomes the height z, and Y becomes
        /// the coordinate that varies along the wall (y for a wall of constant x, x for a wall of
        /// constant y). If the end points differ in both coordinates, neither branch applies and
        /// (0, 0) is returned. addWallPoints passes bevel walls through newWall, whose points all
        /// share one X, so they take the first branch.
        /// </summary>
        PointF mapTo2D(PrepareMesh._wall wall, PointF point, double z)
        {
            Int32 bottomPoint = 0;
            Int32 topPoint = wall.poly.Count - 1;
            PointF p2d = new PointF();
            if (wall.poly[bottomPoint].X == wall.poly[topPoint].X)
            {
                p2d.X = (float)z;
                p2d.Y = point.Y;
            }
            else
                if (wall.poly[bottomPoint].Y == wall.poly[topPoint].Y)
                {
                    p2d.X = (float)z;
                    p2d.Y = point.X;
                }
            return p2d;
        }

        /// <summary>
        /// Inverse of the wall unfolding. The mesher's x is the height z, and the mesher's y is
        /// placed back along the wall. Example: for a wall at constant x = 2, mesher node (3.0,
        /// 7.5) becomes (2, 7.5, 3.0).
        /// </summary>
        Node mapTo3D(PrepareMesh._wall wall, double x, double y)
        {
            Node n = new Node();
            n.z = x;
            Int32 bottomPoint = 0;
            Int32 topPoint = wall.poly.Count - 1;
            if (wall.poly[bottomPoint].X == wall.poly[topPoint].X)
            {
                n.x = wall.poly[bottomPoint].X;
                n.y = y;
            }
            else
                if (wall.poly[bottomPoint].Y == wall.poly[topPoint].Y)
                {
                    n.x = y;
                    n.y = wall.poly[bottomPoint].Y;
                }
                else
                {
                    n.x = wall.poly[bottomPoint].X;
                    n.y = y;

                    // Bevel wall: the direction from the first to the last point is scaled by 1 /
                    // !vector. Here y − poly[0].Y is the distance addWallPoints unrolled along the
                    // wall by summing ! of each segment. Stepping that distance along the scaled
                    // direction from the first point gives the plan position.
                    Vector2D vbottomPoint2topPoint = new Vector2D(wall.poly[0], wall.poly[wall.poly.Count - 1]);
                    double lengthBottom2Top = 1 / !vbottomPoint2topPoint;
                    vbottomPoint2topPoint = lengthBottom2Top * vbottomPoint2topPoint;


                    // At the wall's first point the distance is zero, so the defaults set above
                    // already give that point.
                    if (y != wall.poly[0].Y)
                    {
                        n.x = (y - wall.poly[0].Y) * vbottomPoint2topPoint.v1 + wall.poly[0].X;
                        n.y = (y - wall.poly[0].Y) * vbottomPoint2topPoint.v2 + wall.poly[0].Y;
                    }
                }
            return n;
        }

        /// <summary>
        /// Classifies a wall only by its first and last points. Intermediate points are not
        /// inspected, so a wall whose ends share x or y counts as straight even if its middle
        /// points leave that line.
        /// </summary>
        Boolean isBevelWall(PrepareMesh._wall wall)
        {
            Int32 bottomPoint = 0;
            Int32 topPoint = wall.poly.Count - 1;
            if (wall.poly[bottomPoint].X == wall.poly[topPoint].X)
            {
                return false;
            }
            else
                if (wall.poly[bottomPoint].Y == wall.poly[topPoint].Y)
                {
                    return false;
                }
                else
                {
                    return true;
                }
        }

        /// <summary>
        /// Straightened copy of the current bevel wall, built in addWallPoints and reused further
        /// down the same call for its end points and junction lines.
        /// </summary>
        PrepareMesh._wall newWall;

        /// <summary>
        /// Builds the 2D outline of one wall as a single closed chain. It runs along the top edge
        /// at abs_height, down the far end (subdivided), back along the bottom edge at abs_height −
        /// height in reverse, and up the near end (subdivided), then closes on index 0. Points are
        /// appended without deduplication, and index 0 is valid because MeshWall clears cm_Points
        /// first. Hard edges are then added for vertical junction lines.
        /// </summary>
        void addWallPoints(PrepareMesh._floor floor, PrepareMesh._wall wall)
        {
            if (!isBevelWall(wall))
            {
                foreach (PointF p in wall.poly)
                {
                    {
                        cm_Points.Add(mapTo2D(wall, p, floor.abs_height));
                        cm_SlabIndices.Add(cm_Points.Count - 1);
                    }
                }
            }
            else
            {
                // A bevel wall is replaced by a copy that keeps the first point's X and moves Y
                // forward by ! of each original segment. This lays the wall out along a constant-x
                // line that mapTo2D can handle.
                newWall = new PrepareMesh._wall();
                newWall.floornr = wall.floornr;
                newWall.wallnr = wall.wallnr;
                newWall.poly.Add(wall.poly[0]);
                foreach (PointF p in wall.poly)
                {
                   // IndexOf gives the first occurrence, so each step pairs a point with its
                   // predecessor in the original list. newWall.poly[i − 1] already exists because
                   // points are added in order.
                   Int32 i = wall.poly.IndexOf(p);
                   if (i != 0)
                   {
                       Vector2D vector = new Vector2D(wall.poly[i - 1], wall.poly[i]);
                       double deltaHeight = !vector;
                       newWall.poly.Add(new PointF(newWall.poly[i - 1].X,newWall.poly[i-1].Y+(Single)deltaHeight));
                   }
                }

                foreach (PointF p in newWall.poly)
                {
                   {
                       cm_Points.Add(mapTo2D(newWall, p, floor.abs_height));
                       cm_SlabIndices.Add(cm_Points.Count - 1);
                   }
                }
            }

            // Two-point segment down the far end of the wall, from top to bottom. After
            // dividePoly, only the entries strictly between the first and last are appended,
            // because both end points already belong to the top and bottom edges.
            Polygon points = new Polygon();
            if (!isBevelWall(wall))
            {
                points.Add(mapTo2D(wall, wall.poly[wall.poly.Count - 1], floor.abs_height));
                points.Add(mapTo2D(wall, wall.poly[wall.poly.Count - 1], floor.abs_height - floor.height));
            }
            else
            {
                points.Add(mapTo2D(newWall, newWall.poly[newWall.poly.Count - 1], floor.abs_height));
                points.Add(mapTo2D(newWall, newWall.poly[newWall.poly.Count - 1], floor.abs_height - floor.height));
            }
           
            _pm.dividePoly(points, false);
            foreach (PointF p in points)
            {
               if ((points.IndexOf(p) != 0) && (points.IndexOf(p) != points.Count - 1))
               {
                   cm_Points.Add(new PointF(p.X, p.Y));
                   cm_SlabIndices.Add(cm_Points.Count - 1);
               }
            }

            //Add center wall and roof point vs wall 
            if (!isBevelWall(wall))
            {
                // Bottom edge walked from the far end back to the start, so the chain keeps
                // running in one direction around the outline.
                for (Int32 j = wall.poly.Count - 1; j >= 0; j--)
                {
                    cm_Points.Add(mapTo2D(wall, wall.poly[j], floor.abs_height - floor.height));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }
            else
            {
                for (Int32 j = newWall.poly.Count - 1; j >= 0; j--)
                {
                    cm_Points.Add(mapTo2D(newWall, newWall.poly[j], floor.abs_height - floor.height));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }
            // The list is reused for the near end, from bottom to top, closing the outline back
            // towards index 0.
            points.Clear();
            if (!isBevelWall(wall))
            {
                points.Add(mapTo2D(wall, wall.poly[0], floor.abs_height - floor.height));
                points.Add(mapTo2D(wall, wall.poly[0], floor.abs_height));
            }
            else
            {
                points.Add(mapTo2D(newWall, newWall.poly[0], floor.abs_height - floor.height));
                points.Add(mapTo2D(newWall, newWall.poly[0], floor.abs_height));
            }


           
            _pm.dividePoly(points, true);
            foreach (PointF p in points)
            {
                if ((points.IndexOf(p) != 0) && (points.IndexOf(p) != points.Count - 1))
                {
                    cm_Points.Add(new PointF(p.X, p.Y));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }

            // Closes the boundary chain on the first top-edge point.
            cm_SlabIndices.Add(0);

            // At each interior wall point that another wall meets, a vertical line from top to
            // bottom is subdivided and added as consecutive hard edges. The mesh then gets nodes
            // where the crossing wall will connect. Points already present reuse their index.
            foreach (PointF p in wall.poly)
            {
                Int32 i = wall.poly.IndexOf(p);
                if ((i != 0) && (i != wall.poly.Count - 1) && (wallIntersectPoints.Contains(p)))
                {
                    points.Clear();

                    if (!isBevelWall(wall))
                    {
                        points.Add(mapTo2D(wall, p, floor.abs_height));
                        points.Add(mapTo2D(wall, p, floor.abs_height - floor.height));
                        _pm.dividePoly(points, false);
                        foreach (PointF p1 in points)
                        {
                            if (!cm_Points.Contains(p1))
                            {
                                cm_Points.Add(p1);
                            }
                        }
                        for (Int32 k = 0; k < points.Count - 1; k++)
                        {
                            cm_HardEdge hardEdge = new cm_HardEdge();
                            hardEdge.index1 = cm_Points.IndexOf(points[k]);
                            hardEdge.index2 = cm_Points.IndexOf(points[k + 1]);
                            cm_HardEdges.Add(hardEdge);
                        }
                    }
                    else
                    {
                        // The bevel copy has the same point order, so the junction's index in the
                        // original wall selects its position in newWall.
                        Int32 j = wall.poly.IndexOf(p);

                        points.Add(mapTo2D(newWall, newWall.poly[j], floor.abs_height));
                        points.Add(mapTo2D(newWall, newWall.poly[j], floor.abs_height - floor.height));
                        _pm.dividePoly(points, false);
                        foreach (PointF p1 in points)
                        {
                            if (!cm_Points.Contains(p1))
                            {
                                cm_Points.Add(p1);
                            }
                        }
                        for (Int32 k = 0; k < points.Count - 1; k++)
                        {
                            cm_HardEdge hardEdge = new cm_HardEdge();
                            hardEdge.index1 = cm_Points.IndexOf(points[k]);
                            hardEdge.index2 = cm_Points.IndexOf(points[k + 1]);
                            cm_HardEdges.Add(hardEdge);
                        }

                        // For bevel walls, nodes are also placed directly into nodeList at each
                        // subdivided height of the junction, tagged as wall nodes, unless
                        // nodeExists finds one with identical coordinates. Their numbers equal
                        // their nodeList index.
                        points.Clear();
                        points.Add(new PointF(p.X, (Single)floor.abs_height));
                        points.Add(new PointF(p.X, (Single)(floor.abs_height - floor.height)));
                        _pm.dividePoly(points, false);
                        foreach (PointF p1 in points)
                        {
                            Node n = new Node();
                            n.floorNr = wall.floornr;
                            n.wallNr = wall.wallnr;
                            n.partOf = PartOf.Wall;
                            n.z = p1.Y;
                            n.y = p.X;
                            n.x = p.Y;
                            if (!nodeExists(n))
                            {
                                n.newNumber = nodeList.Count;
                                n.orgNumber = nodeList.Count;
                                nodeList.Add(n);
                            }
                        }
                    }

                }
            }
        }

        public Building build
        {
            get { return _pm.build; }
        } 

        /// <summary>
        /// Running node offset for wall text files. MeshFloor adds each slab's node count when
        /// files are written, and each wall file adds its full mesher node count. Numbers in wall
        /// files therefore follow one another, independent of how nodes were merged in nodeList.
        /// </summary>
        int nrSlabNodes;

        /// <summary>
        /// Meshes one wall in its unfolded frame. It has no holes or supports, only the outline
        /// chain and junction hard edges; forceWallQuads selects the quad mode. getWallNodes must
        /// run before the quad and triangle readers, since they resolve nodes through tmpWallNodes.
        /// A mesher failure shows a blocking message box and returns false. cm_Cleanup always runs.
        /// </summary>
        public bool MeshWall(int floor, int wall)
        {
            try
            {
                cm_Init();
                cm_Points.Clear();
                cm_SlabIndices.Clear();
                cm_HardNodes.Clear();
                cm_HardEdges.Clear();
                cm_HoleEdges.Clear();

                addWallPoints(_pm.preparedBuilding.floors[floor], _pm.preparedBuilding.floors[floor].walls[wall]);

                addPoints();
                addSlabEdges();
                addWallEdges();
                if (forceWallQuads)
                    cm_ForceWallQuads(1);
                else
                    cm_ForceWallQuads(0);
                
                if (cm_Mesh() == 1)
                {
                    getWallNodes(_pm.preparedBuilding.floors[floor].walls[wall], floor, wall);
                    getWallQuads(floor, wall);
                    getWallTriangles(floor, wall);
                    if (createAnsysFiles)
                    {
                        CreateAnsysFile(this.ansysPath + "\\wall_" + floor.ToString() + "_" + wall.ToString() + ".txt", false, floor, wall);
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show("wall meshing failed");
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                cm_Cleanup();
            }
        }

        /// <summary>
        /// Creates a vertical line element for one support, from the floor's abs_height down to
        /// abs_height − height. Each end reuses a node at exactly those coordinates if one exists
        /// (for example the slab node that addSupports fixed at this point); otherwise a new node
        /// is appended. Example: abs_height 6.0 and height 3.0 give ends at z 6.0 and 3.0. Returns
        /// false only on an exception.
        /// </summary>
        public bool MeshSupport(int floor, int support)
        {
            try
            {

                List<Node> nodes = new List<Node>();

                Node n = new Node();
                n.floorNr = floor;
                n.supportNr = support;
                n.partOf = PartOf.Support;
                n.z = _pm.preparedBuilding.floors[floor].abs_height;
                n.x = _pm.preparedBuilding.floors[floor].supports[support].point.X;
                n.y = _pm.preparedBuilding.floors[floor].supports[support].point.Y;
                if (!nodeExists(n))
                {
                    n.newNumber = nodeList.Count;
                    n.orgNumber = nodeList.Count;
                    nodeList.Add(n);
                }
                nodes.Add(n);

                n = new Node();
                n.floorNr = floor;
                n.supportNr = support;
                n.partOf = PartOf.Support;
                n.z = _pm.preparedBuilding.floors[floor].abs_height - _pm.preparedBuilding.floors[floor].height;
                n.x = _pm.preparedBuilding.floors[floor].supports[support].point.X;
                n.y = _pm.preparedBuilding.floors[floor].supports[support].point.Y;
                if (!nodeExists(n))
                {
                    n.newNumber = nodeList.Count;
                    n.orgNumber = nodeList.Count;
                    nodeList.Add(n);
                }
                nodes.Add(n);

                Element element = new Element();
                element.eleType = ElementType.Line;
                element.floorNr = floor;
                element.supportNr = support;
                element.partOf = PartOf.Support;
                // Ends are resolved by coordinate rather than read from n. When a node already
                // existed, n was never given a newNumber.
                element.newNode1 = nodeNumber(nodes[0]);
                element.newNode2 = nodeNumber(nodes[1]);
                element.new_number = elementList.Count;
                elementList.Add(element);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Runs the whole building in three passes: all slabs, then all walls per floor, then all
        /// supports. This order lets wall and support nodes merge with slab nodes that already
        /// exist. abort is cleared at the start and checked before each item; an abort sets Error
        /// and stops. Failures are counted, and any failure or exception leaves meshState at Error.
        /// </summary>
        public void MeshBuilding()
        {
            try
           {
                if (meshState == MeshState.Error)
                    return;

                // Resetting here means an Abort() call made before MeshBuilding starts has no
                // effect.
                abort = false;
                Int32 nodesBefore = 0;
                Int32 elementsBefore = 0;
                Int32 meshErrors = 0;

                for (Int32 ifloor = 0; ifloor < _pm.preparedBuilding.floors.Count; ifloor++)
                {
                    if (abort)
                    {
                        meshState = MeshState.Error;
                        return;
                    }
                    
                    Message("Vernetze Decke " + (ifloor + 1).ToString());
                    if (!MeshFloor(ifloor, createAnsysFiles, ansysPath))
                    {
                        meshErrors++;

                        Message("Fehlgeschlagen!");
                    }
                    else
                    {   
                        // Records this part's inclusive element range. Example: if floor 0
                        // produced 200 elements and floor 1 produced 150, the ranges are 0..199
                        // and 200..349. elementsBefore advances only on success.
                        elementCountInfo info = new elementCountInfo();
                        info.floor = ifloor;
                        if (ifloor == _pm.preparedBuilding.floors.Count - 1)
                            info.partOf = PartOf.Roof;
                        else
                            info.partOf = PartOf.Slab;
                        info.startElement = elementsBefore;
                        info.endElement = elementList.Count - 1;
                        elementCountInfoList.Add(info);

                        Message("Erfolgreich - " + (nodeList.Count - nodesBefore).ToString() + " Nodes und " +
                                (elementList.Count - elementsBefore).ToString() + " Elemente");

                        nodesBefore = nodeList.Count;
                        elementsBefore = elementList.Count;
                    }
                }


                for (Int32 ifloor = 0; ifloor < _pm.preparedBuilding.floors.Count; ifloor++)
                {
                    // Junction points must be known before addWallPoints runs for any wall of this
                    // floor.
                    initWallIntersectPoints(ifloor);
                    // Bounded by the floor's nrwalls count, not by the length of its walls list.
                    for (Int32 iwall = 0; iwall < _pm.preparedBuilding.floors[ifloor].nrwalls; iwall++)
                    {
                        if (abort)
                        {
                            meshState = MeshState.Error;
                            return;
                        }

                        Message("Vernetze Wand " + (iwall + 1).ToString() + " von Stockwerk " + (ifloor + 1).ToString());
                        if (!MeshWall(ifloor, iwall))
                        {
                            meshErrors++;

                            Message("Fehlgeschlagen!");
                        }
                        else
                        {
                            elementCountInfo info = new elementCountInfo();
                            info.floor = ifloor;
                            info.wall = iwall;
                            info.partOf = PartOf.Wall;
                            info.startElement = elementsBefore;
                            info.endElement = elementList.Count - 1;
                            elementCountInfoList.Add(info);

                            Message("Erfolgreich - " + (nodeList.Count - nodesBefore).ToString() + " Nodes und " +
                                    (elementList.Count - elementsBefore).ToString() + " Elemente");

                            nodesBefore = nodeList.Count;
                            elementsBefore = elementList.Count;
                        }
                    }
                }

                // Supports are not announced one by one. Only failures are counted, and their
                // ranges are recorded as for slabs and walls.
                Message("Vernetze Stützen");

                for (Int32 ifloor = 0; ifloor < _pm.preparedBuilding.floors.Count; ifloor++)
                {
                    for (Int32 isupport = 0; isupport < _pm.preparedBuilding.floors[ifloor].nrsupports; isupport++)
                    {
                        if (abort)
                        {
                            meshState = MeshState.Error;
                            return;
                        }

                        if (!MeshSupport(ifloor, isupport))
                            meshErrors++;
                        else
                        {
   
                            elementCountInfo info = new elementCountInfo();
                            info.floor = ifloor;
                            info.support = isupport;
                            info.partOf = PartOf.Support;
                            info.startElement = elementsBefore;
                            info.endElement = elementList.Count - 1;
                            elementCountInfoList.Add(info);

                            nodesBefore = nodeList.Count;
                            elementsBefore = elementList.Count;
                        }
                    }
                }   
                Message("Fertig");
                if (meshErrors == 0)
                {
                    Message("Keine Fehler beim vernetzen aufgetreten");
                    Message(nodeList.Count.ToString() + " Nodes und " + elementList.Count.ToString() + " Elemente");
                    meshState = MeshState.Ok;
                }
                else
                {
                    Message("Es sind " + meshErrors.ToString() + " Fehler beim vernetzen aufgetreten");
                    meshState = MeshState.Error;
                }
            }
            catch (Exception)
            {
                meshState = MeshState.Error;
            }
        }

        /// <summary>
        /// Writes a material file next to the mesh file, with the extension changed to .mt. The
        /// material is chosen by id from the roof or slab list for floors (by slab.isRoof) and from
        /// the general list for walls. Values are written one per line in invariant culture: three
        /// keyed properties, then thickness or width divided by 10 (200 is written as 20). Walls
        /// add a fifth line, stone strength for common masonry and "0" otherwise. If no material
        /// matches, the file is left empty. All exceptions are swallowed.
        /// </summary>
        private void CreateAnsysMatFile(String filename, Boolean isFloor, Int32 floor, Int32 wallNr)
        {
            try
            {
                IFormatProvider culture = CultureInfo.InvariantCulture.NumberFormat;
                TextWriter writer = new StreamWriter(Path.ChangeExtension(filename, ".mt"), false);
                Material mat = null;
                if (isFloor)
                {
                    if (_pm.preparedBuilding.floors[floor].slab.isRoof)
                    {
                        foreach (Material m in Basics.matLists.materialsRoof)
                        {
                            if (m.Id == _pm.preparedBuilding.floors[floor].slab.material_id)
                            {
                                mat = m;
                                break;
                            }
                        }
                    }
                    else
                        foreach (Material m in Basics.matLists.materialsSlab)
                        {
                            if (m.Id == _pm.preparedBuilding.floors[floor].slab.material_id)
                            {
                                mat = m;
                                break;
                            }
                        }
                }
                else
                {
                    foreach (Material m in Basics.matLists.materials)
                    {
                        if (m.Id == _pm.preparedBuilding.floors[floor].walls[wallNr].material_id)
                        {
                            mat = m;
                            break;
                        }
                    }
                }
                if (mat != null)
                {
                    if (isFloor)
                    {
                        writer.WriteLine(((Double)mat["Elastizitätsmodul"]).ToString(culture));
                        writer.WriteLine(((Double)mat["Querkontraktionszahl"]).ToString(culture));
                        writer.WriteLine(((Double)mat["Rohdichte"]).ToString(culture));
                        writer.WriteLine((((MaterialSlab)mat).Thickness / 10d).ToString(culture));
                    }
                    else
                    {
                        writer.WriteLine(((Double)mat["Elastizitätsmodul"]).ToString(culture));
                        writer.WriteLine(((Double)mat["Querkontraktionszahl"]).ToString(culture));
                        writer.WriteLine(((Double)mat["Rohdichte"]).ToString(culture));
                        writer.WriteLine((((MaterialWall)mat).Width / 10d).ToString(culture));

                        MaterialCommonMasonry mCom = mat as MaterialCommonMasonry;
                        if (mCom == null)
                            writer.WriteLine("0");
                        else
                            writer.WriteLine(mCom.Stonestrength.ToString());
                    }
                }
                writer.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the current mesh as text, with "!nodes" lines "n , number , x , y , z" followed
        /// by "!elements" lines of four node numbers, all 1-based. It must run before cm_Cleanup
        /// because it reads the native counts. The material file is written first. Exceptions are
        /// swallowed, so a failed write does not fail the mesh run.
        /// </summary>
        private void CreateAnsysFile(String filename, Boolean isFloor, Int32 floor, Int32 wallNr)
        {
            try
            {
                CreateAnsysMatFile(filename, isFloor, floor, wallNr);
                
                Int32 nrNodes = cm_GetNumberOfNodes();
                Int32 nrQuads = cm_GetNumberOfQuads();
                Int32 nrTri = cm_GetNumberOfTriangles();
                IFormatProvider culture = CultureInfo.InvariantCulture.NumberFormat;
                TextWriter writer = new StreamWriter(filename, false);

                if (isFloor)          
                {
                    writer.WriteLine("!nodes");
                    // The slab nodes just appended are the last nrNodes entries of nodeList. Since
                    // newNumber equals the nodeList index, i + 1 is the 1-based global number that
                    // the element lines refer to.
                    Int32 lastSlabNodeIndex = nodeList.Count - nrNodes;
                    for (Int32 i = lastSlabNodeIndex; i < nodeList.Count; i++)
                    {
                        writer.WriteLine("n , " + (i + 1).ToString() + " , " + nodeList[i].x.ToString(culture) + " , " + nodeList[i].y.ToString(culture) + " , " + nodeList[i].z.ToString(culture));
                    }
                    Int32 lastElementIndex = elementList.Count - nrQuads - nrTri;
                    writer.WriteLine("!elements");
                    for (Int32 i = lastElementIndex; i < elementList.Count; i++)
                    {
                        if (elementList[i].eleType == ElementType.Quad)
                        {
                            writer.WriteLine("e , " + (elementList[i].newNode1 + 1).ToString() + " , " +
                                (elementList[i].newNode2 + 1).ToString() + " , " +
                                (elementList[i].newNode3 + 1).ToString() + " , " +
                                (elementList[i].newNode4 + 1).ToString());
                        }
                        else if(elementList[i].eleType == ElementType.Triangle)
                        {
                            // Triangles are written in the four-node layout with the third node
                            // repeated. Example: zero-based (4, 9, 10) becomes "e , 5 , 10 , 11 ,
                            // 11".
                            writer.WriteLine("e , " + (elementList[i].newNode1 + 1).ToString() + " , " +
                                (elementList[i].newNode2 + 1).ToString() + " , " +
                                (elementList[i].newNode3 + 1).ToString() + " , " +
                                (elementList[i].newNode3 + 1).ToString());
                        }
                    }
                }
                else
                {           
                    // Wall files are rebuilt from the mesher output instead of nodeList. Every
                    // mesher node gets nrSlabNodes + local index, so merged nodes are written
                    // again under new numbers. Example: with nrSlabNodes 500 and 40 wall nodes,
                    // the file holds nodes 501..540 and the next wall starts at 541.
                    List<Node> locWallNodes = new List<Node>();

                    PrepareMesh._wall _wall = _pm.preparedBuilding.floors[floor].walls[wallNr];
                    for (Int32 i = 0; i < cm_GetNumberOfNodes(); i++)
                    {
                        Node node = null;
                        Double x = 0;
                        Double y = 0;
                        cm_GetNode(i, ref x, ref y);
                        node = mapTo3D(_wall, x, y);
                        node.newNumber = nrSlabNodes + i;
                        node.orgNumber = i;
                        locWallNodes.Add(node);
                    }

                    // These elements exist only for the file and are not added to elementList.
                    List<Element> localElementList = new List<Element>();
                    Int32 fromNumber = elementList.Count;
                    for (Int32 i = 0; i < cm_GetNumberOfQuads(); i++)
                    {
                        Element element = new Element();
                        element.eleType = ElementType.Quad;
                        cm_GetQuad(i, ref element.node1, ref element.node2, ref element.node3, ref element.node4);
                        element.org_number = i;
                        element.newNode1 = nrSlabNodes + element.node1;
                        element.newNode2 = nrSlabNodes + element.node2;
                        element.newNode3 = nrSlabNodes + element.node3;
                        element.newNode4 = nrSlabNodes + element.node4;
                        element.new_number = fromNumber + i;
                        element.partOf = PartOf.Wall;
                        element.floorNr = floor;
                        element.wallNr = wallNr;

                        localElementList.Add(element);
                    }

                    fromNumber = elementList.Count;
                    for (Int32 i = 0; i < cm_GetNumberOfTriangles(); i++)
                    {
                        Element element = new Element();
                        element.eleType = ElementType.Triangle;
                        cm_GetTriangle(i, ref element.node1, ref element.node2, ref element.node3);
                        element.newNode1 = nrSlabNodes + element.node1;
                        element.newNode2 = nrSlabNodes + element.node2;
                        element.newNode3 = nrSlabNodes + element.node3;
                        element.org_number = i;
                        element.new_number = fromNumber + i;
                        element.partOf = PartOf.Wall;
                        element.floorNr = floor;
                        element.wallNr = wallNr;
                        localElementList.Add(element);
                    }

                    writer.WriteLine("!nodes");
                    for (Int32 i = 0; i < locWallNodes.Count; i++)
                    {
                        writer.WriteLine("n , " + (nrSlabNodes + i + 1).ToString() + " , " + locWallNodes[i].x.ToString(culture) + " , " + locWallNodes[i].y.ToString(culture) + " , " + locWallNodes[i].z.ToString(culture));
                    }
                    writer.WriteLine("!elements");
                    for (Int32 i = 0; i < localElementList.Count; i++)
                    {
                        if (localElementList[i].eleType == ElementType.Quad)
                        {
                            writer.WriteLine("e , " + (localElementList[i].newNode1 + 1).ToString() + " , " +
                                (localElementList[i].newNode2 + 1).ToString() + " , " +
                                (localElementList[i].newNode3 + 1).ToString() + " , " +
                                (localElementList[i].newNode4 + 1).ToString());
                        }
                        else if (localElementList[i].eleType == ElementType.Triangle)
                        {
                            writer.WriteLine("e , " + (localElementList[i].newNode1 + 1).ToString() + " , " +
                             (localElementList[i].newNode2 + 1).ToString() + " , " +
                             (localElementList[i].newNode3 + 1).ToString() + " , " +
                             (localElementList[i].newNode3 + 1).ToString());
                        }
                    }
                    // Advances the offset by the full mesher node count so the next wall file
                    // continues numbering after this one.
                    nrSlabNodes += cm_GetNumberOfNodes();
                }
                writer.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Backing field for forceWallQuads; MeshWall reads it on every wall.
        /// </summary>
        bool _forceWallQuads = false;

        public bool forceWallQuads
        {
            get { return _forceWallQuads; }
            set { _forceWallQuads = value; }
        }

        /// <summary>
        /// Polled by MeshBuilding between parts, so a slab or wall already being meshed finishes
        /// before the abort takes effect.
        /// </summary>
        public bool abort = false;
       
        public void Abort()
        {
            try
            {
                abort = true;
            }
            catch (Exception)
            {
            }
        }

        public enum ElementType
        {
            None,
            Line,
            Triangle,
            Quad
        }

        public enum PartOf
        {
            None,
            Slab,
            Roof,
            Wall,
            Support
        }

        /// <summary>
        /// Constraint line between two cm_Points indices. −1 marks an index that has not been set.
        /// </summary>
        private class cm_HardEdge
        {
            public Int32 index1 = -1;
            public Int32 index2 = -1;
        }

        /// <summary>
        /// A global mesh node. newNumber is its index in nodeList. orgNumber is the mesher-local
        /// index for slab and wall nodes, and the nodeList index for nodes created directly. The
        /// floor, wall and support numbers default to −1 when they do not apply.
        /// </summary>
        public class Node
        {
            public Double x;
            public Double y;
            public Double z;
            public Int32 orgNumber;
            public Int32 newNumber;
            public PartOf partOf;
            public Int32 floorNr = -1;
            public Int32 wallNr = -1;
            public Int32 supportNr = -1;
        }

        /// <summary>
        /// A global element. node1..node4 are mesher-local indices and newNode1..newNode4 are
        /// global node numbers. Triangles leave the fourth pair at 0, and support lines set only
        /// newNode1 and newNode2.
        /// </summary>
        public class Element
        {
            public ElementType eleType;
            public Int32 node1;
            public Int32 node2;
            public Int32 node3;
            public Int32 node4;
            public Int32 org_number;
            public Int32 new_number;
            public Int32 newNode1;
            public Int32 newNode2;
            public Int32 newNode3;
            public Int32 newNode4;
            public PartOf partOf;
            public Int32 floorNr = -1;
            public Int32 wallNr = -1;
            public Int32 supportNr = -1;
            public Int32 newMatNr = -1;
            public Int32 newProfNr = -1;

            /// <summary>
            /// Returns the element's corners in plan (x, y), with z dropped, as a closed ring that
            /// repeats the first corner. Lines and None give an empty list. It indexes nodeList by
            /// newNode, which relies on each newNumber equalling the node's position in that list.
            /// </summary>
            public List<PointF> points(List<Node> nodeList)
            {
                List<PointF> retValue = new List<PointF>();
                if (eleType == ElementType.Triangle)
                {
                    retValue.Add(new PointF((Single)nodeList[this.newNode1].x, (Single)nodeList[this.newNode1].y));
                    retValue.Add(new PointF((Single)nodeList[this.newNode2].x, (Single)nodeList[this.newNode2].y));
                    retValue.Add(new PointF((Single)nodeList[this.newNode3].x, (Single)nodeList[this.newNode3].y));
                    retValue.Add(new PointF((Single)nodeList[this.newNode1].x, (Single)nodeList[this.newNode1].y));
                }
                if (eleType == ElementType.Quad)
                {
                    retValue.Add(new PointF((Single)nodeList[this.newNode1].x, (Single)nodeList[this.newNode1].y));
                    retValue.Add(new PointF((Single)nodeList[this.newNode2].x, (Single)nodeList[this.newNode2].y));
                    retValue.Add(new PointF((Single)nodeList[this.newNode3].x, (Single)nodeList[this.newNode3].y));
                    retValue.Add(new PointF((Single)nodeList[this.newNode4].x, (Single)nodeList[this.newNode4].y));
                    retValue.Add(new PointF((Single)nodeList[this.newNode1].x, (Single)nodeList[this.newNode1].y));
                }
                return retValue;
            }
        }

        /// <summary>
        /// All nodes of the building, shared by every mesher run. Positions must never be
        /// reordered, since elements refer to nodes by index.
        /// </summary>
        public List<Node> nodeList = new List<Node>();

        /// <summary>
        /// Inclusive range of elementList indices produced by one successful slab, wall or support
        /// run, tagged with the part it belongs to. Fields that do not apply stay at −1.
        /// </summary>
        public class elementCountInfo
        {
            public PartOf partOf;
            public Int32 startElement = -1;
            public Int32 endElement = -1;
            public Int32 floor = -1;
            public Int32 wall = -1;
            public Int32 support = -1;
        }

        /// <summary>
        /// Folder for the text files. Names are built as floor_N.txt and wall_N_M.txt with a
        /// backslash separator.
        /// </summary>
        String ansysPath = "";
        public List<elementCountInfo> elementCountInfoList = new List<elementCountInfo>();

    }
}
