/*
 * Turns a Building's floor plans into per-floor polygons and points, then edits them so that
 * elements which meet share vertices. LoadData must run first. It checks segment lengths against
 * netWidth and copies each floor's slab outline, walls, supports and openings into the nested
 * _building structure. CheckFloors then edits that structure in place: it can snap points to a
 * netWidth grid, inserts a vertex wherever one element's point lies on another's edge or two walls
 * cross, copies upper-floor walls and supports into the floor below, and splits edges longer than
 * maxWallSize. The settings are read during those two calls, so set them beforehand; read results
 * from preparedBuilding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// An instance holds one source Building and one prepared result. LoadData clears and rebuilds
    /// the result, so calling it again discards every edit made by CheckFloors.
    /// </summary>
    public class PrepareMesh
    {
        /// <summary>
        /// Receives each progress and warning line. The constructor puts EmptyMessage in place of a
        /// null handler, so internal calls invoke Message without a null check.
        /// </summary>
        public delegate void MsgHandler(string msg);
        public MsgHandler Message;
        private Building b;
        /// <summary>
        /// Working copy built by LoadData and changed in place by CheckFloors; exposed through
        /// preparedBuilding.
        /// </summary>
        private PrepareMesh._building building = new PrepareMesh._building();
        /// <summary>
        /// Stays Error until LoadData runs. LoadData then sets Ok if no checked segment is shorter
        /// than netWidth, and Warning otherwise.
        /// </summary>
        public PrepareMesh.CheckState wallLengthCheck= PrepareMesh.CheckState.Error;
        /// <summary>
        /// Floor outline copied from the slab's edgePolygon. The edge checks and divide_slab treat
        /// it as closed, with an implied edge from the last point back to the first.
        /// </summary>
        public class _slab
        {
            public int floornr;
            public int material_id;
            /// <summary>
            /// Set only for the slab of the last floor.
            /// </summary>
            public bool isRoof;
            public Polygon poly = new Polygon();
        }
        /// <summary>
        /// A wall as an open polyline. It starts with the two points X1s/Y1s and X2s/Y2s filled by
        /// calcLine, and CheckFloors inserts junction, intersection and subdivision points between
        /// them in order.
        /// </summary>
        public class _wall
        {
            public int floornr;
            public int wallnr;
            public int material_id;
            /// <summary>
            /// Copied from the source wall's Width; no geometry step changes it.
            /// </summary>
            public double orgwidth;
            /// <summary>
            /// Distance between the first two polyline points, set by calc_new_wall_length after
            /// any grid snapping.
            /// </summary>
            public double newlength;
            public Polygon poly = new Polygon();
        }
        /// <summary>
        /// A support reduced to one point. Edges of other elements get a vertex where this point
        /// lies on them.
        /// </summary>
        public class _support
        {
            public PointF point;
            public int floornr;
            public int supportnr;
            public int material_id;
        }
        /// <summary>
        /// Used instead of _wall when simpleWalls is set. The wall is kept as its midpoint plus its
        /// start point as directionpoint, and the edge checks treat the midpoint like a support
        /// point.
        /// </summary>
        public class _simplewall
        {
            public PointF point;
            public PointF directionpoint;
            public int floornr;
            public int wallnr;
            public int material_id;
            /// <summary>
            /// For simple walls this holds the source wall's Length, not its Width.
            /// </summary>
            public double orgwidth;
        }
        /// <summary>
        /// Slab opening as a polygon, treated as closed like the slab outline.
        /// </summary>
        public class _hole
        {
            public int floornr;
            public int holenr;
            public Polygon poly = new Polygon();
        }
        public class _floor
        {
            public double height;
            /// <summary>
            /// Starts equal to height. CheckFloors turns it into the running sum of this floor's
            /// height and the heights of all lower floors.
            /// </summary>
            public double abs_height;
            public int floornr;
            /// <summary>
            /// Counts taken from the source floor at load time. They are not updated when
            /// push_walls or push_supports add entries from the floor above.
            /// </summary>
            public int nrwalls;
            public int nrsupports;
            public PrepareMesh._slab slab = new PrepareMesh._slab();
            /// <summary>
            /// Filled when simpleWalls is false, while simplewalls is filled when it is true. For
            /// one load, one of the two lists stays empty on every floor.
            /// </summary>
            public List<PrepareMesh._wall> walls=new List<PrepareMesh._wall>();
            public List<PrepareMesh._simplewall> simplewalls = new List<PrepareMesh._simplewall>();
            public List<PrepareMesh._support> supports = new List<PrepareMesh._support>();
            public List<PrepareMesh._hole> holes = new List<PrepareMesh._hole>();
        }
        public class _building
        {
            public List<PrepareMesh._floor> floors = new List<PrepareMesh._floor>();
        }

        
        /// <summary>
        /// LoadData sets only Ok or Warning; Error remains only until LoadData has run.
        /// </summary>
        public  enum CheckState{Ok,Warning,Error}

        /// <summary>
        /// Only stores the building. Nothing is read from it until LoadData, so changes made to the
        /// Building before that call are picked up.
        /// </summary>
        public PrepareMesh( Building b, MsgHandler Message){
            if (Message != null)
            this.Message = Message;
            else
            this.Message = new MsgHandler(EmptyMessage);
            this.b = b;
        }

        /// <summary>
        /// Default sink used when the constructor receives a null handler.
        /// </summary>
        public void EmptyMessage(string msg)
        {
            //write nothing
        }
        /// <summary>
        /// The source building passed to the constructor, unchanged except for calcLine being
        /// called on its walls during LoadData.
        /// </summary>
        public Building build
        {
            get { return b; }
        }
        /// <summary>
        /// The working structure. It is empty until LoadData and holds the edited polygons after
        /// CheckFloors.
        /// </summary>
        public PrepareMesh._building preparedBuilding
        {
            get { return building; }
        }
        /// <summary>
        /// Clears earlier results, so repeated calls rebuild from the source instead of appending.
        /// The length check reads netWidth and add_floor reads simpleWalls, so set both before this
        /// call.
        /// </summary>
        public void LoadData()
        {
            building.floors.Clear();
            Message("Starte Überprüfung der Wand/Polygonstücklängen");
            // A short segment only lowers the state to Warning, and loading goes on.
            // checkWallLength has already reported each short segment through Message.
            if(!checkWallLength())
            {wallLengthCheck=CheckState.Warning;}
            else
            {wallLengthCheck=CheckState.Ok;}
            Message("Überprüfung beendet");
            Message("Starte einlesen der Gebäudedaten");
            // One prepared floor per source floor. With SingleFloorPlan each of them is built from
            // floor 0's data.
            for (int i = 0; i < b.floors.Count; i++)
            {
                add_floor(i);
            }
            Message("Übernahme der Stockwerksdaten beendet");
        }
        /// <summary>
        /// Writes the midpoint of the segment into x and y; for (0,0) and (100,40) this gives
        /// (50,20).
        /// </summary>
        private void middle(float x1,float y1,float x2,float y2,ref float  x,ref float y)
        {
            x= x1+( x2-x1)/2;
            y= y1+( y2-y1)/2;
        }
        /// <summary>
        /// Finds the shortest wall, slab-outline and opening segment, and reports each one shorter
        /// than netWidth. Outline and opening segments are measured only between consecutive stored
        /// points, so the closing edge back to the first point is not measured. With netWidth 50, a
        /// 30 cm wall makes min 30 and the result false.
        /// </summary>
        private bool checkWallLength()
        {
            float min=1000;
            // min starts at 1000 and is replaced by the first wall's length when floor 0 has a
            // wall. With no segments at all, the result depends only on whether 1000 is below
            // netWidth.
            if(b.floors.Count>0 && b.floors[0].walls.Count>0)
            min=distance(new PointF((float)b.floors[0].walls[0].X1, (float)b.floors[0].walls[0].Y1), new PointF((float)b.floors[0].walls[0].X2, (float)b.floors[0].walls[0].Y2));
            int nr;
            // A single floor plan checks only floor 0, because add_floor copies that floor for
            // every level.
            if (b.SingleFloorPlan)
                nr = 1;
            else
                nr = b.floors.Count;

            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < b.floors[i].walls.Count; j++)
                {
                    float l = distance(new PointF((float)b.floors[i].walls[j].X1, (float)b.floors[i].walls[j].Y1), new PointF((float)b.floors[i].walls[j].X2, (float)b.floors[i].walls[j].Y2));
                    if (l<min ) min = l;
                    // The int cast cuts the reported length to whole units. Wall and floor numbers
                    // in the message count from 1.
                    if (l < (float)_netWidth) { Message(String.Format("Länge von Wand {0} in Stockwerk {1} ({2} cm) kleiner als Ziehraster",j+1,i+1,(int)l)); }
                }
                for (int j = 0; j < b.floors[i].slab.edgePolygon.Count-1; j++)
                {
                    float l = distance(b.floors[i].slab.edgePolygon[j],b.floors[i].slab.edgePolygon[j+1]);
                    if (l < min) min = l;
                    if (l < (float)_netWidth) { Message("Teilstück vom Außenpolygon kleiner als Ziehraster"); }
                }
                for (int j = 0; j < b.floors[i].slab.openings.Count; j++)
                {
                    for (int k = 0; k < b.floors[i].slab.openings[j].Count - 1; k++)
                    {
                        float l = distance(b.floors[i].slab.openings[j][k], b.floors[i].slab.openings[j][k + 1]);
                        if (l < min) min = l;
                        if (l < (float)_netWidth) { Message("Teilstück von Öffnung kleiner als Ziehraster"); }
                    }
                }
            }
            if (min < (float)_netWidth)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Euclidean distance, with exact shortcuts for equal points and axis-parallel pairs that
        /// skip the square root. (0,0) to (3,4) gives 5; (2,7) to (2,1) gives 6.
        /// </summary>
        public float distance(PointF p1, PointF p2)
        {
            if (p1 == p2)
                return 0;
            else if (p1.X == p2.X)
                return Math.Abs(p1.Y - p2.Y);
            else if (p1.Y == p2.Y)
                return Math.Abs(p1.X - p2.X);
            else
                return (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }
        /// <summary>
        /// Builds one _floor from source floor nr, or from floor 0 under SingleFloorPlan, and
        /// appends it. Calls must come in index order so that building.floors[i] matches index i.
        /// floornr always holds nr, even when the data comes from floor 0.
        /// </summary>
        private void add_floor(int nr)
        {
            PrepareMesh._floor f = new PrepareMesh._floor();
            Floor floor=null;
            if (b.SingleFloorPlan)
            {
                floor = b.floors[0];
            }
            else
            {
                floor = b.floors[nr];
            }
            f.height = floor.Height;
            // Same value as height for now; CheckFloors later makes abs_height cumulative.
            f.abs_height = floor.Height;
            f.nrwalls = floor.walls.Count;
            f.floornr = nr;
            f.nrsupports = floor.supports.Count;
           

            PrepareMesh._slab slab = new PrepareMesh._slab();

            slab.floornr = nr;
            // The top floor is the roof. Its material is read from that floor itself; other floors
            // take it from the floor the data came from, which differs only under SingleFloorPlan.
            if (nr == b.floors.Count-1)
            {
                slab.isRoof = true;
                slab.material_id = b.floors[nr].slab.MaterialType;
            }
            else
            {
                slab.isRoof = false;
                slab.material_id = floor.slab.MaterialType;
            }
            // Points are copied one at a time into the slab's own new Polygon, so later insertions
            // do not change the source edgePolygon list.
            for (int i = 0; i < floor.slab.edgePolygon.Count; i++)
            {
                slab.poly.Add(floor.slab.edgePolygon[i]);
            }
            f.slab = slab;

            for (int i = 0; i < floor.supports.Count; i++)
            {
                PrepareMesh._support s = new PrepareMesh._support();
                // point is a struct field of a class instance, so its X and Y can be set in place.
                s.point.X = (float)floor.supports[i].X;
                s.point.Y = (float)floor.supports[i].Y;
                s.floornr = nr;
                s.supportnr = i;
                s.material_id = floor.supports[i].MaterialType;
                f.supports.Add(s);
            }
            for (int i = 0; i < floor.walls.Count; i++)
            {
                // simpleWalls is read here, during LoadData, and decides whether each wall becomes
                // a two-point polyline or a single point.
                if (!_simpleWalls)
                {
                    // calcLine fills X1s, Y1s, X2s and Y2s, which are read just below. The
                    // simple-wall branch uses X1..Y2 directly and does not call it.
                    floor.walls[i].calcLine();
                    PrepareMesh._wall w = new PrepareMesh._wall();
                    w.poly.Add(new PointF((float)floor.walls[i].X1s, (float)floor.walls[i].Y1s));
                    w.poly.Add(new PointF((float)floor.walls[i].X2s, (float)floor.walls[i].Y2s));
                    w.floornr = nr;
                    w.wallnr = i;
                    w.material_id = floor.walls[i].MaterialType;
                    w.orgwidth = floor.walls[i].Width;
                    f.walls.Add(w);
                }
                else 
                {
                    //Just points are created not walls!
                    PrepareMesh._simplewall w = new _simplewall();
                    float x=0.0f, y=0.0f;
                    // The wall is reduced to its midpoint. The start point is kept as
                    // directionpoint, so the direction from the midpoint to the start is retained.
                    middle((float)floor.walls[i].X1, (float)floor.walls[i].Y1, (float)floor.walls[i].X2, (float)floor.walls[i].Y2, ref x, ref y);
                    w.point.X = x;
                    w.point.Y = y;
                    w.floornr = nr;
                    w.wallnr = i;
                    w.material_id = floor.walls[i].MaterialType;
                    w.directionpoint = new PointF((float)floor.walls[i].X1, (float)floor.walls[i].Y1);
                    w.orgwidth = floor.walls[i].Length;
                    f.simplewalls.Add(w);
                }
            }
            // Each opening becomes a hole with its own copied point list; holenr is the opening's
            // index in the source list.
            for (int i = 0; i < floor.slab.openings.Count; i++)
            {
                PrepareMesh._hole h = new PrepareMesh._hole();
                for (int j = 0; j < floor.slab.openings[i].Count; j++)
                {
                    h.poly.Add(floor.slab.openings[i][j]);
                }
                h.floornr = nr;
                h.holenr = i;
                f.holes.Add(h);
            }
            building.floors.Add(f);
        }
        /*
         * all functions for moving points and checking intersections
         *
         */
        float _netWidth=50.0f;
        /// <summary>
        /// Longest allowed edge after dividePoly; longer edges are split into equal pieces.
        /// </summary>
        float _maxWallSize = 100.0f;
        /// <summary>
        /// When true, CheckFloors snaps every point to the netWidth grid before any other step.
        /// </summary>
        bool _movePoints = false;
        /// <summary>
        /// Read by add_floor during LoadData; changing it afterwards has no effect until LoadData
        /// runs again.
        /// </summary>
        bool _simpleWalls = false;
        /// <summary>
        /// Tolerance for OnBorder. A point counts as lying on an edge when its distance is below
        /// this value, so with 0.001 it must be on the edge up to float rounding.
        /// </summary>
        double _distanceLimit = 0.001;
        public bool movePoints
        {
            get { return _movePoints;}
            set{_movePoints=value;}
        }
    
        /// <summary>
        /// Grid spacing, 50 by default. LoadData reports segments shorter than it, and move_point
        /// rounds coordinates to multiples of it.
        /// </summary>
        public float netWidth
        {
            get { return _netWidth;}
            set{_netWidth=value;}
        }
        public float maxWallSize
        {
            get { return _maxWallSize; }
            set { _maxWallSize = value; }
        }
        public bool simpleWalls
        {
            get { return _simpleWalls; }
            set { _simpleWalls = value; }
        }

        public double distanceLimit
        {
            get{ return _distanceLimit;}
            set { _distanceLimit = value; }
        }
        /// <summary>
        /// Rounds each coordinate to the nearest multiple of netWidth; an exact half rounds down.
        /// With netWidth 50, X 130 has remainder 30, which is above 25, so it becomes 150, and X
        /// 120 becomes 100. C# % keeps the sign of the dividend, so X -30 has remainder -30 and
        /// becomes 0.
        /// </summary>
        private void move_point(ref PointF p)
        {
            float ost = p.X % netWidth;
            if (ost > netWidth / 2.0f)
                p.X = p.X - ost + netWidth;
            else
                p.X = p.X - ost;
            ost = p.Y % netWidth;
            if (ost > netWidth / 2.0f)
                p.Y = p.Y - ost + netWidth;
            else
                p.Y = p.Y - ost;
        }
        /// <summary>
        /// PointF is a struct, and an indexer result cannot be passed by ref. Each point is
        /// therefore read into a local, changed through move_point and written back.
        /// </summary>
        private void move_points(PrepareMesh._floor f)
        {
            //move slab points
            for (int i = 0; i < f.slab.poly.Count; i++)
            {
                PointF d = f.slab.poly[i];
                move_point(ref d);
                f.slab.poly[i] = d;
            }
            //move wall points
            for (int i = 0; i < f.walls.Count; i++)
            {
                for (int j = 0; j < f.walls[i].poly.Count; j++)
                {
                    PointF d = f.walls[i].poly[j];
                    move_point(ref d);
                    f.walls[i].poly[j] = d;
                }
            }
            //move holepoints
            for (int i = 0; i < f.holes.Count; i++)
            {
                for (int j = 0; j < f.holes[i].poly.Count; j++)
                {
                    PointF d = f.holes[i].poly[j];
                    move_point(ref d);
                    f.holes[i].poly[j] = d;
                }
            }
            //move supports
            for (int i = 0; i < f.supports.Count; i++)
            {
                PointF d = f.supports[i].point;
                move_point(ref d);
                f.supports[i].point = d;
            }
            // move walls stored as points
            for (int i = 0; i < f.simplewalls.Count; i++)
            {
                // The midpoint and the direction point are both snapped, so both stay on the grid.
                PointF d = f.simplewalls[i].point;
                move_point(ref d);
                f.simplewalls[i].point = d;
                d=f.simplewalls[i].directionpoint;
                move_point(ref d);
                f.simplewalls[i].directionpoint = d;
            }
        }

        /// <summary>
        /// Uses only the first two points, so it must run before any vertex is inserted.
        /// CheckFloors calls it right after snapping, when every wall still has just its two end
        /// points.
        /// </summary>
        private void calc_new_wall_length(PrepareMesh._floor f)
        {
            for (int i = 0; i < f.walls.Count; i++)
            {
                f.walls[i].newlength = distance(f.walls[i].poly[0], f.walls[i].poly[1]);
            }
        }

        /// <summary>
        /// Distance from p1 to the segment g1-g2: the perpendicular distance when the foot point
        /// falls inside the segment, otherwise the distance to the nearer end point.
        /// </summary>
        private float distance(PointF g1, PointF g2, PointF p1)
        {
            //g1,g2 ... points of direction set p1 to point
            //return minimal distance according p1 to g1 or g2 or perpendicular according to g1,g2
            if (g1.Y == g2.Y)
            {
                // Horizontal edge: inside the X span the distance is the vertical offset. Outside
                // it, the end point on p1's side gives the distance.
                float min = 0, max = 0;
                PointF
                    mina, 
                    maxa;
                if (g1.X < g2.X)
                {
                    min = g1.X;
                    max = g2.X;
                    mina = g1;
                    maxa = g2;
                }
                else
                {
                    min = g2.X;
                    max = g1.X;
                    mina = g2;
                    maxa = g1;
                }
                if (min <= p1.X && p1.X <= max)
                {
                    return Math.Abs(p1.Y - g1.Y);
                }
                else
                {
                    if (p1.X > maxa.X)
                        return distance(maxa, p1);
                    else
                        return distance(mina, p1);
                }
            }
            else if (g1.X == g2.X)
            {

                // Vertical edge, same rule as above with X and Y swapped.
                float min = 0, max = 0;
                PointF
                    mina,
                    maxa;
                if (g1.Y < g2.Y)
                {
                    min = g1.Y;
                    max = g2.Y;
                    mina = g1;
                    maxa = g2;
                }
                else
                {
                    min = g2.Y;
                    max = g1.Y;
                    mina = g2;
                    maxa = g1;
                }
                if (min <= p1.Y && p1.Y <= max)
                {
                    return Math.Abs(g1.X - p1.X);
                }
                else
                {
                    if (p1.Y > maxa.Y)
                        return distance(maxa, p1);
                    else
                        return distance(mina, p1);
                }
            }
            else  // arbitrary case (not based on polygon)
            {
                //find normal distance
                float c = (g2.Y - g1.Y) / (g2.X - g1.X);
                // c and d describe the edge as y = c*x + d; m and n describe the perpendicular
                // through p1; s is where the two lines meet. For g1 (0,0), g2 (10,10) and p1
                // (10,0): c 1, d 0, m -1, n 10, s (5,5), distance about 7.07.
                float d = g1.Y - c * g1.X;
                float m = -1 / c;
                float n = p1.Y - m * p1.X;
                PointF s = new PointF();
                s.X = (n - d) / (c - m);
                s.Y = s.X * c + d;
                float min = 0, max = 0;
                if (g1.X < g2.X)
                {
                    min = g1.X;
                    max = g2.X;
                }
                else
                {
                    min = g2.X;
                    max = g1.X;
                }
                // The foot s lies on the edge when its X is within the edge's X span. Otherwise
                // the nearer of the two end points gives the distance.
                if (min <= s.X && s.X <= max)
                {
                    return distance(p1, s);
                }
                else
                {
                    float mind = 0, maxd = 0;
                    mind = distance(g1, p1);
                    maxd = distance(g2, p1);
                    float min2 = mind;
                    if (min2 > maxd)
                        min2 = maxd;
                    return min2;
                }
            }
        }
        private bool OnBorder(Polygon poly, PointF p)
        {
            // Tests p only against the edge formed by the first two points of poly; callers build
            // a fresh two-point Polygon for each edge.
            float d = distance(poly[0], poly[1], p);
            if (d < _distanceLimit)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Inserts p at index unless an exactly equal point is already anywhere in poly; add turns
        /// true when such a point is found. This stops a shared vertex from being inserted twice
        /// when several checks find the same point.
        /// </summary>
        private void PolyAddPoint(ref Polygon poly, PointF p,int index)
        {
            bool add=false;
            for (int i = 0; i < poly.Count; i++)
            {
                if (poly[i] == p)
                    add = true;
            }
            if(!add)
            poly.Insert(index, p);
        }

        /// <summary>
        /// Inserts each support point and simple-wall point of f1 into f's slab outline when it
        /// lies on one of its edges, including the closing edge. The point goes at j+1, between the
        /// edge's two points, and the search stops at the first matching edge, so each point is
        /// added at most once. A point equal to an existing vertex lies on a neighbouring edge, and
        /// PolyAddPoint then leaves the outline unchanged.
        /// </summary>
        private void check_supports_slab(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f1.supports.Count; i++)
            {
                for (int j = 0; j < f.slab.poly.Count; j++)
                {
                    Polygon wall = new Polygon();
                    // The first two branches take the same edge, j to j+1. The last index wraps to
                    // point 0 to close the outline.
                    if (j == 0)
                    {
                        wall.Add(f.slab.poly[j]);
                        wall.Add(f.slab.poly[j + 1]);
                    }
                    else if (j < f.slab.poly.Count - 1)
                    {
                        wall.Add(f.slab.poly[j]);
                        wall.Add(f.slab.poly[j + 1]);
                    }
                    else if (j == f.slab.poly.Count - 1)
                    {
                        wall.Add(f.slab.poly[j]);
                        wall.Add(f.slab.poly[0]);
                    }
                    if (OnBorder(wall, f1.supports[i].point))
                    {
                        PolyAddPoint(ref f.slab.poly, f1.supports[i].point,j+1);
                        // Stopping here also keeps the loop from running over the polygon that
                        // just grew.
                        break;
                    }
                }
            }

            for (int i = 0; i < f1.simplewalls.Count; i++)
            {
                for (int j = 0; j < f.slab.poly.Count; j++)
                {
                    Polygon wall = new Polygon();
                    if (j == 0)
                    {
                        wall.Add(f.slab.poly[j]);
                        wall.Add(f.slab.poly[j + 1]);
                    }
                    else if (j < f.slab.poly.Count - 1)
                    {
                        wall.Add(f.slab.poly[j]);
                        wall.Add(f.slab.poly[j + 1]);
                    }
                    else if (j == f.slab.poly.Count - 1)
                    {
                        wall.Add(f.slab.poly[j]);
                        wall.Add(f.slab.poly[0]);
                    }
                    if (OnBorder(wall, f1.simplewalls[i].point))
                    {
                        PolyAddPoint(ref f.slab.poly, f1.simplewalls[i].point,j+1);
                        break;
                    }
                }
            }


        }

        /// <summary>
        /// Same insertion as check_supports_slab, applied to each hole outline. The break ends only
        /// the search within the current hole, so a point on the border of two holes is added to
        /// both.
        /// </summary>
        private void check_supports_holes(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f1.supports.Count; i++)
            {
                for (int j = 0; j < f.holes.Count; j++)
                {
                    for (int k = 0; k < f.holes[j].poly.Count; k++)
                    {
                        Polygon wall = new Polygon();
                        if (k == 0)
                        {
                            wall.Add(f.holes[j].poly[k]);
                            wall.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k < f.holes[j].poly.Count - 1)
                        {
                            wall.Add(f.holes[j].poly[k]);
                            wall.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k == f.holes[j].poly.Count - 1)
                        {
                            wall.Add(f.holes[j].poly[k]);
                            wall.Add(f.holes[j].poly[0]);
                        }
                        if (OnBorder(wall, f1.supports[i].point))
                        {
                            PolyAddPoint(ref f.holes[j].poly, f1.supports[i].point,k+1);
                            break;
                        }
                    }
                }
            }
            for (int i = 0; i < f1.simplewalls.Count; i++)
            {
                for (int j = 0; j < f.holes.Count; j++)
                {
                    for (int k = 0; k < f.holes[j].poly.Count; k++)
                    {
                        Polygon wall = new Polygon();
                        if (k == 0)
                        {
                            wall.Add(f.holes[j].poly[k]);
                            wall.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k < f.holes[j].poly.Count - 1)
                        {
                            wall.Add(f.holes[j].poly[k]);
                            wall.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k == f.holes[j].poly.Count - 1)
                        {
                            wall.Add(f.holes[j].poly[k]);
                            wall.Add(f.holes[j].poly[0]);
                        }
                        if (OnBorder(wall, f1.simplewalls[i].point))
                        {
                            PolyAddPoint(ref f.holes[j].poly, f1.simplewalls[i].point,k+1);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Inserts each vertex of each f1 wall, the end points and any points inserted earlier,
        /// into f's slab outline on the first edge it lies on. CheckFloors calls this for one floor
        /// with itself and for adjacent floors, so wall points of the floor above or below also
        /// become outline vertices.
        /// </summary>
        private void check_walls_slab(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f1.walls.Count; i++)
            {
                for (int j = 0; j < f1.walls[i].poly.Count; j++)
                {
                    for (int k = 0; k < f.slab.poly.Count; k++)
                    {
                        Polygon wall = new Polygon();
                        if (k == 0)
                        {
                            wall.Add(f.slab.poly[k]);
                            wall.Add(f.slab.poly[k + 1]);
                        }
                        else if (k < f.slab.poly.Count - 1)
                        {
                            wall.Add(f.slab.poly[k]);
                            wall.Add(f.slab.poly[k + 1]);
                        }
                        else if (k == f.slab.poly.Count - 1)
                        {
                            wall.Add(f.slab.poly[k]);
                            wall.Add(f.slab.poly[0]);
                        }
                        if (OnBorder(wall, f1.walls[i].poly[j]))
                        {
                            PolyAddPoint(ref f.slab.poly, f1.walls[i].poly[j],k+1);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Walks each wall's segments and tests both end points of each against every edge of each
        /// hole of f. Interior wall points are tested twice, as the end of one segment and the
        /// start of the next; PolyAddPoint keeps them from being inserted twice.
        /// </summary>
        private void check_walls_holes(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f1.walls.Count; i++)
            {
                for (int j = 0; j < f.holes.Count; j++)
                {
                    for (int k = 0; k < f1.walls[i].poly.Count; k++)
                    {
                        // The last wall point was already tested as the second end of the previous
                        // segment.
                        if (k == f1.walls[i].poly.Count - 1)
                        { // last point has no connection to first point
                            //do nothing
                        }
                        else
                        {
                            for (int l = 0; l < f.holes[j].poly.Count; l++)
                            {
                                Polygon wall = new Polygon();
                                if (l == 0)
                                {
                                    wall.Add(f.holes[j].poly[l]);
                                    wall.Add(f.holes[j].poly[l + 1]);
                                }
                                else if (l < f.holes[j].poly.Count - 1)
                                {
                                    wall.Add(f.holes[j].poly[l]);
                                    wall.Add(f.holes[j].poly[l + 1]);
                                }
                                else if (l == f.holes[j].poly.Count - 1)
                                {
                                    wall.Add(f.holes[j].poly[l]);
                                    wall.Add(f.holes[j].poly[0]);
                                }
                                if (OnBorder(wall, f1.walls[i].poly[k]))
                                {
                                    PolyAddPoint(ref f.holes[j].poly, f1.walls[i].poly[k],l+1);
                                    break;
                                }
                            }
                            for (int l = 0; l < f.holes[j].poly.Count; l++)
                            {
                                Polygon wall = new Polygon();
                                if (l == 0)
                                {
                                    wall.Add(f.holes[j].poly[l]);
                                    wall.Add(f.holes[j].poly[l + 1]);
                                }
                                else if (l < f.holes[j].poly.Count - 1)
                                {
                                    wall.Add(f.holes[j].poly[l]);
                                    wall.Add(f.holes[j].poly[l + 1]);
                                }
                                else if (l == f.holes[j].poly.Count - 1)
                                {
                                    wall.Add(f.holes[j].poly[l]);
                                    wall.Add(f.holes[j].poly[0]);
                                }
                                if (OnBorder(wall, f1.walls[i].poly[k + 1]))
                                {
                                    PolyAddPoint(ref f.holes[j].poly, f1.walls[i].poly[k + 1],l+1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Intersection of the infinite lines through g1,g2 and k1,k2, computed in slope-intercept
        /// form, with separate branches when either line is vertical. For g (0,0)-(10,10) and k
        /// (0,10)-(10,0): m1 1, n1 0, m2 -1, n2 10, giving (5,5).
        /// </summary>
        private PointF intersect(PointF g1, PointF g2, PointF k1, PointF k2)
        {
            float m1 = 0, n1 = 0, m2 = 0, n2 = 0;
            PointF p;
            p = new PointF();
            if (g1.X == g2.X)// g ist Orthogonale
            {
                m2 = (k2.Y - k1.Y) / (k2.X - k1.X);
                n2 = k1.Y - m2 * k1.X;
                p.X = g1.X;
                p.Y = m2 * g1.X + n2;
                return p;
            }
            if (k1.X == k2.X)// k ist Orthogonale
            {
                m1 = (g2.Y - g1.Y) / (g2.X - g1.X);
                n1 = g1.Y - m1 * g1.X;
                p.X = k1.X;
                p.Y = m1 * k1.X + n1;
                return p;
            }
            m1 = (g2.Y - g1.Y) / (g2.X - g1.X);
            m2 = (k2.Y - k1.Y) / (k2.X - k1.X);
            // m1 == m2 kann ignoriert werden
            n1 = g1.Y - m1 * g1.X;
            n2 = k1.Y - m2 * k1.X;
            p.X = (n2 - n1) / (m1 - m2);
            p.Y = p.X * m1 + n1;
            // A NaN X, such as from 0/0, is only reported; the point is still returned and the
            // caller inserts it.
            if (float.IsNaN(p.X))
            {
                Message("not a number in intersect!");
            }
            return p;
        }
        /// <summary>
        /// Makes walls of f1 and f share vertices where they meet. When an end of an f segment lies
        /// on an f1 segment, that end is inserted into the f1 wall only. When Polygon.overlaps
        /// reports a crossing, the computed intersection goes into both walls. Insertions split the
        /// segment at k, and the loop bounds read poly.Count on every pass, so the new pieces are
        /// examined in later iterations.
        /// </summary>
        private void check_walls_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f1.walls.Count; i++)
            {
                for (int j = 0; j < f.walls.Count; j++)
                {
                    {
                        // A wall is skipped only against itself, which needs both the same index
                        // and the same floor object. On one floor each pair is also visited with
                        // the roles swapped, so both walls get end points inserted.
                        if (i == j && f1 == f)
                        {
                            //same wall -> do nothing
                        }
                        else
                        {
                            for (int k = 0; k < f1.walls[i].poly.Count - 1; k++)
                            {
                                for (int l = 0; l < f.walls[j].poly.Count - 1; l++)
                                {
                                    Polygon w1 = new Polygon();
                                    Polygon w2 = new Polygon();
                                    w1.Add(f1.walls[i].poly[k]);
                                    w1.Add(f1.walls[i].poly[k + 1]);
                                    w2.Add(f.walls[j].poly[l]);
                                    w2.Add(f.walls[j].poly[l + 1]);
                                    if (w1[0] == w2[0] && w1[1] == w2[1])
                                    {
                                    }
                                    else if (w1[1] == w2[0] && w1[0] == w2[1])
                                    {
                                    }
                                    else
                                    {
                                        // Both ends of the f segment are already vertices of this
                                        // wall, so the walls are taken as overlapping and no point
                                        // is added.
                                        if (f1.walls[i].poly.Contains(w2[0]) && f1.walls[i].poly.Contains(w2[1]))// Wände überlappen sich
                                        {
                                            //do nothing
                                        }
                                        else
                                        {
                                            if (OnBorder(w1, w2[0]) || OnBorder(w1, w2[1]))
                                            {
                                                // inOneLine marks that the first end was just
                                                // inserted, so a second end on the same segment
                                                // needs to be placed in order.
                                                bool inOneLine=false;
                                                if (OnBorder(w1, w2[0])&&!f1.walls[i].poly.Contains(w2[0]))
                                                {
                                                    f1.walls[i].poly.Insert(k + 1, w2[0]);
                                                    inOneLine = true;
                                                }
                                                if (!inOneLine && OnBorder(w1, w2[1]) && !f1.walls[i].poly.Contains(w2[1]))
                                                {
                                                    f1.walls[i].poly.Insert(k + 1, w2[1]);
                                                }
                                                else if (inOneLine && OnBorder(w1, w2[1]) && !f1.walls[i].poly.Contains(w2[1]))
                                                {
                                                    //two points are in one line this can happen, if a small wall is extended, which lies in the
                                                    // crossing area of the thick walls (if simple walls are used)
                                                    //therefore to prevent errors, insert the point in the right position according to the distance
                                                    // to point 0.
                                                    Polygon a = new Polygon();
                                                    a.Add(f1.walls[i].poly[k]);
                                                    a.Add(f1.walls[i].poly[k + 1]);
                                                    // Example: wall (0,0)-(100,0) and other segment
                                                    // (60,0)-(20,0). (60,0) goes in at k+1; a then spans
                                                    // (0,0)-(60,0), (20,0) lies on it and is inserted
                                                    // before (60,0). For (20,0)-(60,0) instead, a spans
                                                    // (0,0)-(20,0), (60,0) is not on it and goes in at
                                                    // k+2, after (20,0).
                                                    if (OnBorder(a, w2[1]))
                                                        f1.walls[i].poly.Insert(k + 1, w2[1]);
                                                    else
                                                        f1.walls[i].poly.Insert(k + 2, w2[1]); 
                                                }
                                            }

                                            else if (w1.overlaps(w2))
                                            {
                                                // The intersection goes into both walls right after
                                                // the current segment's start, so the two walls
                                                // share that vertex.
                                                PointF p = intersect(w1[0], w1[1], w2[0], w2[1]);
                                                f1.walls[i].poly.Insert(k + 1, p);
                                                f.walls[j].poly.Insert(l + 1, p);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts every vertex of f1's slab outline into the walls of f wherever it lies on a wall
        /// segment. There is no break, so after an insertion the loop meets the new point again as
        /// a segment end, and PolyAddPoint then adds nothing.
        /// </summary>
        private void check_slab_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f.walls.Count; i++)
            {
                
                for (int j = 0; j < f1.slab.poly.Count; j++)
                {
                    for (int k = 0; k < f.walls[i].poly.Count - 1; k++)
                    {
                        Polygon wall = new Polygon();
                        // Both branches take segment k to k+1. Walls are open polylines, so unlike
                        // the outline checks there is no wrap to point 0.
                        if (k == 0)
                        {
                            wall.Add(f.walls[i].poly[k]);
                            wall.Add(f.walls[i].poly[k + 1]);
                        }
                        else if (k < f.walls[i].poly.Count - 1)
                        {
                            wall.Add(f.walls[i].poly[k]);
                            wall.Add(f.walls[i].poly[k + 1]);
                        }
                        if (OnBorder(wall, f1.slab.poly[j]))
                        {
                            PolyAddPoint(ref f.walls[i].poly, f1.slab.poly[j],k+1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same as check_slab_walls, using the vertices of every hole outline of f1.
        /// </summary>
        private void check_holes_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f.walls.Count; i++)
            {

                for (int j = 0; j < f1.holes.Count; j++)
                {
                    for (int k = 0; k < f1.holes[j].poly.Count; k++)
                    {
                        for (int l = 0; l < f.walls[i].poly.Count - 1; l++)
                        {
                            Polygon wall = new Polygon();
                            if (l == 0)
                            {
                                wall.Add(f.walls[i].poly[l]);
                                wall.Add(f.walls[i].poly[l + 1]);
                            }
                            else if (l < f.walls[i].poly.Count - 1)
                            {
                                wall.Add(f.walls[i].poly[l]);
                                wall.Add(f.walls[i].poly[l + 1]);
                            }
                            if (OnBorder(wall, f1.holes[j].poly[k]))
                            {
                                PolyAddPoint(ref f.walls[i].poly, f1.holes[j].poly[k],l+1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Inserts support and simple-wall points of f1 into the walls of f. For each wall, the
        /// first segment the point lies on decides the outcome. If the point is already an end of
        /// that segment nothing changes; otherwise it is inserted between the two ends. The break
        /// ends only the current wall, so one point can be added to several walls.
        /// </summary>
        private void check_supports_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
       {
           for (int i = 0; i < f1.supports.Count; i++)
           {
               for (int j = 0; j < f.walls.Count; j++)
               {
                   for (int k = 0; k < f.walls[j].poly.Count - 1; k++)
                   {
                       Polygon wall = new Polygon();
                       if (k == 0)
                       {
                           wall.Add(f.walls[j].poly[k]);
                           wall.Add(f.walls[j].poly[k + 1]);
                       }
                       else if (k < f.walls[j].poly.Count - 1)
                       {
                           wall.Add(f.walls[j].poly[k]);
                           wall.Add(f.walls[j].poly[k + 1]);
                       }
                       if (OnBorder(wall, f1.supports[i].point))
                       {
                           if (f.walls[j].poly[k] == f1.supports[i].point || f.walls[j].poly[k + 1] == f1.supports[i].point)
                           {
                               break; //no check necessary - walls and supports are touching each other
                           }
                           else
                           {
                               f.walls[j].poly.Insert(k + 1, f1.supports[i].point);
                               break;
                           }
                       }
                   }
               }
           }
           for (int i = 0; i < f1.simplewalls.Count; i++)
           {
               for (int j = 0; j < f.walls.Count; j++)
               {
                   for (int k = 0; k < f.walls[j].poly.Count - 1; k++)
                   {
                       Polygon wall = new Polygon();
                       if (k == 0)
                       {
                           wall.Add(f.walls[j].poly[k]);
                           wall.Add(f.walls[j].poly[k + 1]);
                       }
                       else if (k < f.walls[j].poly.Count - 1)
                       {
                           wall.Add(f.walls[j].poly[k]);
                           wall.Add(f.walls[j].poly[k + 1]);
                       }
                       if (OnBorder(wall, f1.simplewalls[i].point))//trick pretend to be a support
                       {
                           if (f.walls[j].poly[k] == f1.simplewalls[i].point || f.walls[j].poly[k + 1] == f1.simplewalls[i].point)
                           {
                               break; //no check necessary - walls and supports are touching each other
                           }
                           else
                           {
                               f.walls[j].poly.Insert(k + 1, f1.simplewalls[i].point);
                               break;
                           }
                       }
                   }
               }
           }
       }
        /// <summary>
        /// Adds walls of f1 to f. l counts the segments of a wall that do not appear, in either
        /// direction, among the segments of f's walls. The same _wall object is added, so it is
        /// shared by both floors: later edits on either floor change it for both, and its floornr
        /// and wallnr stay those of f1.
        /// </summary>
        private void push_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
       {
           for (int i = 0; i < f1.walls.Count; i++)
           {
               int l = 0;
               for (int j = 0; j < f1.walls[i].poly.Count - 1; j++)
               {
                   PointF p1 = f1.walls[i].poly[j];
                   PointF p2 = f1.walls[i].poly[j + 1];
                   bool found = false;
                   for (int k = 0; k < f.walls.Count; k++)
                   {
                       for (int l2 = 0; l2 < f.walls[k].poly.Count - 1; l2++)
                       {
                           PointF k1 = f.walls[k].poly[l2];
                           PointF k2 = f.walls[k].poly[l2 + 1];
                           if ((p1 == k1 && p2 == k2) || (p1 == k2 && p2 == k1))
                           {
                               found = true;
                           }
                       }
                   }
                   if (!found)
                       l++;
               }
               // Both branches add the wall, so only a wall whose every segment is already in f (l
               // 0) is left out.
               if ( l == f1.walls[i].poly.Count-1)
               {
                   f.walls.Add(f1.walls[i]);
               }
               else if (l != 0)
               { //wall is simple wall
                   f.walls.Add(f1.walls[i]);
               }
           }
       }

        /// <summary>
        /// Adds each support and simple wall of f1 to f unless a support or simple wall of f sits
        /// at exactly the same point. As in push_walls, the added objects are shared with f1.
        /// </summary>
        private void push_supports(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f1.supports.Count; i++)
            {
                bool found = false;
                for (int j = 0; j < f.supports.Count; j++)
                {
                    // Exact PointF equality, so a point that is only nearly coincident counts as
                    // new.
                    if (f.supports[j].point == f1.supports[i].point)
                    {
                        found = true;
                    }
                }
                for (int j = 0; j < f.simplewalls.Count; j++)
                {
                    if (f.simplewalls[j].point == f1.supports[i].point)//SW
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    f.supports.Add(f1.supports[i]);
                }
            }
            // check for simple walls
            for (int i = 0; i < f1.simplewalls.Count; i++)
            {
                bool found = false;
                for (int j = 0; j < f.supports.Count; j++)
                {
                    if (f.supports[j].point == f1.simplewalls[i].point)
                    {
                        found = true;
                    }
                }
                for (int j = 0; j < f.simplewalls.Count; j++)
                {
                    if (f.simplewalls[j].point == f1.simplewalls[i].point)//SW
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    f.simplewalls.Add(f1.simplewalls[i]);
                }
            }
        }
        /// <summary>
        /// Walls are open polylines, so only their stored segments are divided and no closing edge
        /// is added, unlike divide_slab and divide_holes.
        /// </summary>
        private void divide_walls(PrepareMesh._floor f)
        {
            for (int i = 0; i < f.walls.Count; i++)
            {
                dividePoly(f.walls[i].poly, false);
            }
        }
        /// <summary>
        /// Splits each segment longer than maxWallSize by inserting anz points, which gives anz+1
        /// pieces. Axis-parallel segments use a whole-number step, so the last piece takes the
        /// remainder: length 200 with maxWallSize 100 gives anz 2, step 66, and pieces of 66, 66
        /// and 68. Other segments step a float distance along the unit direction. A length exactly
        /// equal to maxWallSize is left alone.
        /// </summary>
        public void dividePoly(Polygon poly,bool reverse)
        {
            if (!reverse)
            {
                for (int w = 0; w < poly.Count - 1; w++)
                {
                    float dis = 0;
                    dis = distance(poly[w], poly[w + 1]);
                    if (dis > maxWallSize)
                    {

                        int anz;
                        // anz is the truncated number of whole maxWallSize lengths; 250 with 100
                        // gives 2, so the segment gets 3 pieces of about 83.
                        anz = (int)(dis / maxWallSize);
                        int short_dis;
                        short_dis = (int)(dis / (anz + 1));
                        if (poly[w].Y == poly[w + 1].Y)
                        {
                            // A negative step walks toward an end point with a lower coordinate.
                            if (poly[w].X > poly[w + 1].X)
                                short_dis *= -1;
                            PointF t = new PointF();
                            t.Y = poly[w].Y;
                            t.X = poly[w].X;
                            for (int x = 0; x < anz; x++)
                            {
                                t.X += short_dis;
                                // ++w moves past each inserted point, so after the loop w sits on
                                // the last inserted point.
                                poly.Insert(++w, t);
                            }
                            w--; //otherwise the loop doesn't start at the beginning of an inserted piece
                        }
                        else if (poly[w].X == poly[w + 1].X)
                        {
                            if (poly[w].Y > poly[w + 1].Y)
                                short_dis *= -1;
                            PointF t = new PointF();
                            t.Y = poly[w].Y;
                            t.X = poly[w].X;
                            for (int x = 0; x < anz; x++)
                            {
                                t.Y += short_dis;
                                poly.Insert(++w, t);
                            }
                            w--; //otherwise the loop doesn't start at the beginning of an inserted piece
                        }
                        else
                        {
                            // Every piece here is dis/(anz+1) long, which is below maxWallSize. w
                            // is not stepped back, so the next test starts at the original end
                            // point.
                            PointF d = new PointF();
                            d.X = poly[w + 1].X - poly[w].X;
                            d.Y = poly[w + 1].Y - poly[w].Y;
                            float l = (float)Math.Sqrt(d.X * d.X + d.Y * d.Y);
                            d.X = d.X / l;
                            d.Y = d.Y / l;
                            float o = dis / (anz + 1);
                            PointF n = new PointF();
                            n.Y = poly[w].Y;
                            n.X = poly[w].X;
                            for (int x = 0; x < anz; x++)
                            {
                                n.X += d.X * o;
                                n.Y += d.Y * o;
                                poly.Insert(++w, n);
                            }
                        }
                    }
                }
            }
            else
            {
                // Walks from the last point toward the first. Each new point is inserted at index
                // w, in front of the ones inserted before it, so on axis-parallel segments they
                // end up ordered from poly[w-1] to the original poly[w].
                for (int w = poly.Count - 1; w > 0; w--)
                {
                    float dis = 0;
                    dis = distance(poly[w], poly[w - 1]);
                    if (dis > maxWallSize)
                    {

                        int anz;
                        anz = (int)(dis / maxWallSize);
                        int short_dis;
                        short_dis = (int)(dis / (anz + 1));
                        if (poly[w].Y == poly[w -1 ].Y)
                        {
                            if (poly[w-1].X > poly[w].X)
                                short_dis *= -1;
                            PointF t = new PointF();
                            t.Y = poly[w].Y;
                            t.X = poly[w].X;
                            for (int x = 0; x < anz; x++)
                            {
                                t.X -= short_dis;
                                poly.Insert(w, t);
                            }
                            w++; //otherwise the loop doesn't start at the beginning of an inserted piece
                        }
                        else if (poly[w-1].X == poly[w ].X)
                        {
                            if (poly[w-1].Y > poly[w ].Y)
                                short_dis *= -1;
                            PointF t = new PointF();
                            t.Y = poly[w ].Y;
                            t.X = poly[w ].X;
                            for (int x = 0; x < anz; x++)
                            {
                                t.Y -= short_dis;
                                poly.Insert(w, t);
                            }
                            w++; //otherwise the loop doesn't start at the beginning of an inserted piece
                        }
                        else
                        {
                            
                            PointF d = new PointF();
                            d.X = poly[w].X - poly[w - 1].X;
                            d.Y = poly[w].Y - poly[w - 1].Y;
                            float l = (float)Math.Sqrt(d.X * d.X + d.Y * d.Y);
                            d.X = d.X / l;
                            d.Y = d.Y / l;
                            float o = dis / (anz + 1);
                            PointF n = new PointF();
                            n.Y = poly[w].Y;
                            n.X = poly[w].X;
                            for (int x = 0; x < anz; x++)
                            {
                                n.X += d.X * -o;
                                n.Y += d.Y * -o;
                                poly.Insert(w+x, n);
                            }
                        }
                    }
                }
            }
        }
        private void divide_slab(PrepareMesh._floor f)
        {
            // Appends the first point so that the closing edge is divided too, then removes that
            // temporary copy. Points inserted on the closing edge sit before the copy and stay in
            // the outline.
            f.slab.poly.Add(f.slab.poly[0]);
            dividePoly(f.slab.poly,false);
            f.slab.poly.RemoveAt(f.slab.poly.Count - 1);
        }
        private void divide_holes(PrepareMesh._floor f)
        {
            for (int i = 0; i < f.holes.Count; i++)
            {
                // Same temporary closing point as in divide_slab, once for each hole.
                f.holes[i].poly.Add(f.holes[i].poly[0]);
                dividePoly(f.holes[i].poly, false);
                f.holes[i].poly.RemoveAt(f.holes[i].poly.Count - 1);
            }
        }
      
        /// <summary>
        /// Requires LoadData first, because it indexes building.floors by the source floor count.
        /// Each floor is first made consistent on its own. Then adjacent floors are matched in both
        /// directions, upper walls and supports are pushed into the floor below, and walls are
        /// divided last.
        /// </summary>
        public void CheckFloors()
        {
            //check slab, walls, holes per floor
            Message("Schnittpunkte pro Stockwerk bestimmen");
            for (int i = 0; i < b.floors.Count; i++)
            {
                PrepareMesh._floor f = building.floors[i];
                //move points, if movepoint is true
                if (movePoints == true)
                {
                    // Snapping runs before everything else, so every later equality and OnBorder
                    // test works on grid coordinates.
                    move_points(f);
                }
                // calculate new wallslength
                calc_new_wall_length(f);
                //check walls against slab
                check_supports_slab(f, f);
                check_supports_holes(f, f);
                check_walls_slab(f, f);
                check_walls_holes(f, f);
                check_walls_walls(f, f);
                check_slab_walls(f, f);
                check_holes_walls(f, f);
                // Dividing the outline and holes adds vertices, so slab and hole points are
                // inserted into the walls a second time afterwards.
                divide_slab(f);
                divide_holes(f);
                check_slab_walls(f, f);
                check_holes_walls(f, f);
            }
            Message("Fertig");
            //calculate absolute heights
            for (int i = 1; i < building.floors.Count; i++)
            {
                // Running sum: floor heights 300, 280 and 300 give abs_height 300, 580 and 880.
                building.floors[i].abs_height += building.floors[i - 1].abs_height;
            }
            //check all floors against all floors
            Message("Schnittpunkte zwischen Stockwerken bestimmen...");
            // The first pass fits the upper floor's walls and supports to the lower floor; the
            // next loop does the same from lower to upper.
            for (int i = 0; i < building.floors.Count - 1; i++)
            {
                check_walls_slab(building.floors[i + 1], building.floors[i]);
                check_walls_walls(building.floors[i + 1], building.floors[i]);
                check_supports_slab(building.floors[i + 1], building.floors[i]);
                check_supports_walls(building.floors[i + 1], building.floors[i]);
            }
            for (int i = 0; i < building.floors.Count - 1; i++)
            {
                check_walls_slab(building.floors[i], building.floors[i + 1]);
                check_walls_walls(building.floors[i], building.floors[i + 1]);
                check_supports_slab(building.floors[i], building.floors[i + 1]);
                check_supports_walls(building.floors[i], building.floors[i + 1]);
            }
            Message("Fertig!");
            // One more wall-to-wall pass from lower to upper, after both directions have inserted
            // points.
            for (int i = 0; i < building.floors.Count - 1; i++)
            {
                check_walls_walls(building.floors[i], building.floors[i + 1]);
           }
            // Pushed walls and supports carry every vertex inserted so far, because the pushed
            // objects are the ones edited above.
            for (int i = 0; i < building.floors.Count - 1; i++)
            {
                //wall is pushed into the floors
                push_walls(building.floors[i + 1], building.floors[i]);
                push_supports(building.floors[i + 1], building.floors[i]);
            }
            // Upper walls are matched again against the lower floor, whose wall list now also
            // holds the pushed walls.
            for (int i = 0; i < building.floors.Count - 1; i++)
            {
                check_walls_slab(building.floors[i + 1], building.floors[i]);
                check_walls_walls(building.floors[i + 1], building.floors[i]);
            }
           
            //divide walls
            Message("Wände unterteilen...");
            // Division comes after all matching, and the new points are then inserted into the
            // floor's slab outline and holes. Pushed walls are shared, so dividing them on the
            // lower floor also divides them for the floor above.
            for (int i = 0; i < building.floors.Count; i++)
            {
                PrepareMesh._floor f = building.floors[i];
                divide_walls(f);
                check_walls_slab(f, f);
                check_walls_holes(f, f);
            }
            Message("Fertig!");
            
        }
    }
}
