/*
 * Holds a building model made of customer details and a list of floors, each with walls, supports
 * and a slab outline with openings, and gives norm-specific derived classes shared persistence,
 * editing and checking. Save writes the model as a flat binary record headed by a format number.
 * Load reads that header and then takes one of several parsing branches by number, so files in
 * earlier formats still open. moveFloorPlan shifts every coordinate on every floor. The two
 * plausibility routines walk the floors, append German messages to a caller's string and raise a
 * severity level. The norm name given to the constructor goes into each file and is compared by
 * Load, though not by LoadBaseParts.
 */
using System;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// Derived classes set the norm name through the constructor and may override Save, Load,
    /// importNormParts and the two plausibility checks; the base versions handle the shared
    /// building data.
    /// </summary>
    public abstract class Building
    {
        /// <summary>
        /// Persisted as its integer value: Save writes it, and Load casts it back for formats 7 and
        /// 8. The declaration order is therefore part of the file format, and inserting or
        /// reordering members would change what existing files mean.
        /// </summary>
        public enum RoofLoadDistributionMode
        {
            unitLoad,
            linearLength,
            freely
        };
        /// <summary>
        /// Ordered from least to most severe, and maxStatus compares members by their underlying
        /// values, so this order decides which result wins when several checks fire. NoCalc ranks
        /// below MinorFlaw.
        /// </summary>
        public enum PlausibilityState
        {
            CheckPassed,
            NoCalc,
            MinorFlaw,
            SevereFlaw,
            CriticalFlaw
        };

        /// <summary>
        /// Written as the second header field and compared by Load, so a file saved by one derived
        /// class is rejected by another with a different name. Because it is readonly,
        /// importBaseParts leaves it as this instance's constructor set it.
        /// </summary>
        protected readonly string _normName;
        /// <summary>
        /// Stored from format 4 on; files in formats 2 and 3 leave it at the value already on the
        /// instance.
        /// </summary>
        protected bool _singleFloorPlan;
        /// <summary>
        /// Stored from format 7 on; older files leave the current value, which is unitLoad on a
        /// fresh instance.
        /// </summary>
        protected RoofLoadDistributionMode _roofLoadDistrMode;
        /// <summary>
        /// Save always writes this number first, and Load understands formats 2 to 8. Raising it
        /// means changing Save's layout and adding a matching Load branch together.
        /// </summary>
        protected static readonly int baseFileVersion = 8;

        /// <summary>
        /// Load replaces this with a new Customer instance once the header is accepted, so
        /// references taken before loading keep pointing at the old data.
        /// </summary>
        public Customer customer;
        /// <summary>
        /// List order matters: the plausibility checks report floor numbers from list positions,
        /// and SingleFPMode_isPlausible treats the last entry's slab as the roof.
        /// </summary>
        public List<Floor> floors;
        /// <summary>
        /// Every customer string starts empty rather than null, because BinaryWriter.Write throws
        /// ArgumentNullException for a null string and Save writes each field unchecked. The one
        /// default Floor means floors[0] exists at once, which SingleFPMode_isPlausible reads
        /// without checking the count. The capacity of 16 only presizes the list.
        /// </summary>
        public Building(string normName)
        {
            this.customer = new Customer();
            this.customer.name = string.Empty;
            this.customer.street = string.Empty;
            this.customer.city = string.Empty;
            this.customer.jobnr = string.Empty;
            // Notes start with one empty entry, so Save writes a notes count of 1, not 0, for a
            // new building.
            this.customer.notes = new string[] { string.Empty };
            this.floors = new List<Floor>(16);
            this.floors.Add(new Floor());
            this._normName = normName;
            this._singleFloorPlan = true;
            this._roofLoadDistrMode = RoofLoadDistributionMode.unitLoad;
        }
        public string NormName { get { return this._normName; } }
        public bool SingleFloorPlan
        {
            get { return this._singleFloorPlan; }
            set { this._singleFloorPlan = value; }
        }
        public RoofLoadDistributionMode RoofLoadDistrMode
        {
            get { return this._roofLoadDistrMode; }
            set { this._roofLoadDistrMode = value; }
        }
        public static int BaseFileVersion { get { return baseFileVersion; } }

        /// <summary>
        /// Copies customer fields, the single-plan flag and all floors from another building into
        /// this one. The norm name and roof load distribution mode stay as they are on this
        /// instance. importNormParts is the separate hook for norm-specific data.
        /// </summary>
        public void importBaseParts(Building orig)
        {
            this.customer.name = orig.customer.name;
            this.customer.street = orig.customer.street;
            this.customer.city = orig.customer.city;
            this.customer.jobnr = orig.customer.jobnr;
            // The notes are copied into a fresh array, so later edits to one building's notes
            // array do not show up in the other; the strings themselves are immutable and can be
            // shared.
            this.customer.notes = new string[orig.customer.notes.Length];
            orig.customer.notes.CopyTo(this.customer.notes, 0);

            this._singleFloorPlan = orig.SingleFloorPlan;

            // Existing floors, including the constructor's default one, are dropped before each
            // source floor goes through Floor's copy constructor. The result has exactly as many
            // floors as orig.
            this.floors.Clear();
            foreach (Floor origFloor in orig.floors)
                this.floors.Add(new Floor(origFloor));
        }
        /// <summary>
        /// Does nothing here; a derived class overrides it to take over the data that belongs to
        /// its own norm.
        /// </summary>
        public virtual void importNormParts(Building orig) { }

        /// <summary>
        /// Moves the whole model by the given offset on every floor and rounds each new coordinate
        /// to one decimal place. Example: a wall end at X1 = 2.34 moved by offsetX = 1.0 becomes
        /// 3.34 and is stored as 3.3. Repeated moves can therefore drift from the exact sum of
        /// offsets.
        /// </summary>
        public void moveFloorPlan(double offsetX, double offsetY)
        {
            foreach (Floor f in floors)
            {
                foreach (Wall w in f.walls)
                {
                    w.X1 = Math.Round(w.X1 + offsetX, 1);
                    w.Y1 = Math.Round(w.Y1 + offsetY, 1);
                    w.X2 = Math.Round(w.X2 + offsetX, 1);
                    w.Y2 = Math.Round(w.Y2 + offsetY, 1);
                    // Runs once all four endpoints hold their new values, the same step Load takes
                    // after reading a wall's coordinates.
                    w.calcLine();
                }

                // Slab polygons store float points, so the offset is narrowed to a SizeF once per
                // floor and added with PointF.Add.
                SizeF offset = new SizeF((float)offsetX, (float)offsetY);
                for (int i = 0; i < f.slab.edgePolygon.Count; i++)
                {
                    // PointF is a value type and the indexer returns a copy, so the shifted,
                    // rounded point has to be written back into the list. Without the write-back
                    // the polygon would keep its old vertex.
                    PointF p = PointF.Add(f.slab.edgePolygon[i], offset);
                    p.X = (float)Math.Round(p.X, 1);
                    p.Y = (float)Math.Round(p.Y, 1);
                    f.slab.edgePolygon[i] = p;
                }
                foreach (Polygon o in f.slab.openings)
                {
                    for (int i = 0; i < o.Count; i++)
                    {
                        // Opening vertices get the same copy, round and write-back treatment as
                        // the outline.
                        PointF p = PointF.Add(o[i], offset);
                        p.X = (float)Math.Round(p.X, 1);
                        p.Y = (float)Math.Round(p.Y, 1);
                        o[i] = p;
                    }
                }
                // Supports keep double coordinates and get the same one-decimal rounding as walls.
                foreach (Support s in f.supports)
                {
                    s.X = Math.Round(s.X + offsetX, 1);
                    s.Y = Math.Round(s.Y + offsetY, 1);
                }
                // Called once per floor after walls, slab and supports have all moved, so it sees
                // the shifted plan. Load keeps maxX and maxY up to date itself while reading
                // instead.
                f.findMaxValues();
            }
        }

        /// <summary>
        /// Writes format 8: the header, the customer block, then per floor the height and wind
        /// values, walls, supports, slab values, edge polygon and openings, each collection
        /// preceded by its Int32 count. Field order must match the format 8 branch of Load exactly.
        /// On success it returns true and leaves the writer and stream open for the caller; on any
        /// failure it closes them and throws.
        /// </summary>
        public virtual bool Save(FileStream outStream)
        {
            // Encoding.Unicode sets how the length-prefixed strings are encoded. Load builds its
            // reader with the same encoding, and the two must stay in step or every string in the
            // file would be misread.
            BinaryWriter writer = new BinaryWriter(outStream, Encoding.Unicode);

            try
            {
                // The format number comes first so Load can choose its parsing branch before
                // anything else; the norm name follows for Load's comparison.
                writer.Write(baseFileVersion);
                writer.Write(this._normName);
                writer.Write(this._singleFloorPlan);
                // Stored as the enum's integer value, read back by the format 7 and 8 branches.
                writer.Write((int)this._roofLoadDistrMode);

                writer.Write(this.customer.name);
                writer.Write(this.customer.street);
                writer.Write(this.customer.city);
                writer.Write(this.customer.jobnr);
                // Notes are written as a count followed by each string, so an empty array produces
                // only a 0.
                writer.Write(this.customer.notes.Length);
                foreach (string s in this.customer.notes) writer.Write(s);

                // Load's outer loop runs this many times, once per floor record.
                writer.Write(this.floors.Count);

                foreach (Floor f in this.floors)
                {
                    // The two wind points of application exist only in format 8; wind forces
                    // appear from format 6 on.
                    writer.Write(f.Height);
                    writer.Write(f.WindForceX);
                    writer.Write(f.WindForceY);
                    writer.Write(f.WindPointOfApplicationX);
                    writer.Write(f.WindPointOfApplicationY);

                    // Only the wall count is stored, not the walls' own numbers. Load reads this
                    // value into MaxWallName and creates the walls as 1, 2, 3 and so on in file
                    // order.
                    writer.Write(f.walls.Count);

                    foreach (Wall w in f.walls)
                    {
                        // The order is X1, X2, Y1, Y2, not X1, Y1, X2, Y2; every Load branch reads
                        // the coordinates in this same order.
                        writer.Write(w.X1);
                        writer.Write(w.X2);
                        writer.Write(w.Y1);
                        writer.Write(w.Y2);
                        writer.Write(w.MaterialType);
                        writer.Write(w.RoofLoadBearing);
                        writer.Write(w.RoofLoadDistrFactor);
                    }

                    // Supports are also stored without their numbers; Load renumbers them from 0
                    // in file order.
                    writer.Write(f.supports.Count);
                    foreach (Support s in f.supports)
                    {
                        writer.Write(s.X);
                        writer.Write(s.Y);
                        writer.Write(s.MaterialType);
                    }

                    // The slab block follows the supports: four load and bracing values, then the
                    // slab material type, which Load reads from format 5 on.
                    writer.Write(f.slab.SelfWeight);
                    writer.Write(f.slab.LiveLoad);
                    writer.Write(f.slab.CombinationCoefficient);
                    writer.Write(f.slab.IsBraced);
                    writer.Write(f.slab.MaterialType);

                    // Edge polygon vertices are written as float pairs; on load they also feed the
                    // floor's maxX and maxY.
                    writer.Write(f.slab.edgePolygon.Count);
                    foreach (PointF p in f.slab.edgePolygon)
                    {
                        writer.Write(p.X);
                        writer.Write(p.Y);
                    }

                    // Openings are nested: first the opening count, then for each opening its
                    // vertex count and vertices.
                    writer.Write(f.slab.openings.Count);
                    foreach (Polygon o in f.slab.openings)
                    {
                        // Each opening carries its own vertex count, so openings with different
                        // numbers of corners can follow one another.
                        writer.Write(o.Count);
                        foreach (PointF p in o)
                        {
                            writer.Write(p.X);
                            writer.Write(p.Y);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Closing the BinaryWriter also closes the FileStream it wraps, so the caller's
                // stream cannot be used after a failure.
                if (writer != null) writer.Close();
                // The original exception is kept as InnerException; callers always see an
                // IOException, whatever failed.
                throw new IOException("Fehler beim Schreiben der Gebäudedatei.", e);
            }
        }

        /// <summary>
        /// Full load including the norm-name comparison, so a file saved under another norm name is
        /// refused.
        /// </summary>
        public virtual bool Load(FileStream inStream) { return Load(inStream, true); }
        /// <summary>
        /// Same parse without comparing the norm name, so the shared data can come from a file
        /// written by a building of another norm. The name is still read to keep the stream
        /// position right.
        /// </summary>
        public bool LoadBaseParts(FileStream inStream) { return Load(inStream, false); }
        /// <summary>
        /// Reads the format number and norm name, then dispatches to one of seven branches for
        /// formats 2 to 8, each reading exactly the fields that format contains. Errors are shown
        /// in a message box, not thrown, and the method returns false. On each such path the
        /// reader, and with it the stream, is closed; on success both stay open.
        /// </summary>
        private bool Load(FileStream inStream, bool checkNormName)
        {
            // Loop counters are reused across nested loops, and m first holds the format number
            // and later each opening's vertex count.
            int i = 0, j = 0, l = 0, k = 0, m = 0;
            PointF p;
            Polygon o;
            Wall tempWall;
            int tempInt = 0;
            string nn = string.Empty;

            BinaryReader reader = new BinaryReader(inStream, Encoding.Unicode);

            try
            {
                // A format number of 0 counts as corrupt here; any other unknown number, such as 1
                // or 9, reaches the final else.
                m = reader.ReadInt32();
                nn = reader.ReadString();
                // With checkNormName false, as from LoadBaseParts, only the zero-format test
                // applies. Example: a file whose header names another norm passes LoadBaseParts
                // but is refused by Load at this point.
                if (m == 0 || (checkNormName && nn != this._normName))
                {
                    if (reader != null) reader.Close();
                    XtraMessageBox.Show("Die Gebäudedatei ist beschädigt.\n", "fehlerhafte Gebäudedatei",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // Format 2 has no single-plan flag, no supports and no slab material; walls carry
                // width, material, masonry type and stone strength. Fields missing from a format
                // keep the values the Floor, Wall and building constructors set.
                if (2 == m)
                {
                    // Each branch builds a fresh Customer before reading the four strings and the
                    // notes count, so no field of the previous customer survives a load that
                    // reaches this point.
                    this.customer = new Customer();
                    this.customer.name = reader.ReadString();
                    this.customer.street = reader.ReadString();
                    this.customer.city = reader.ReadString();
                    this.customer.jobnr = reader.ReadString();
                    tempInt = reader.ReadInt32();
                    this.customer.notes = new string[tempInt];
                    for (i = 0; i < tempInt; i++)
                        this.customer.notes[i] = reader.ReadString();

                    // i now holds the floor count; the notes loop has finished with it, so reusing
                    // the variable is harmless.
                    i = reader.ReadInt32();
                    for (j = 0; j < i; j++)
                    {
                        Floor tempFloor = new Floor();

                        tempFloor.Height = reader.ReadDouble();
                        // The stored wall count becomes MaxWallName, and walls are created with k
                        // + 1, so the last wall read is created with that same number.
                        tempFloor.MaxWallName = reader.ReadInt32();
                        for (k = 0; k < tempFloor.MaxWallName; k++)
                        {
                            tempWall = new Wall(k + 1);
                            tempWall.X1 = reader.ReadDouble();
                            tempWall.X2 = reader.ReadDouble();
                            tempWall.Y1 = reader.ReadDouble();
                            tempWall.Y2 = reader.ReadDouble();
                            tempWall.Width = reader.ReadInt32();
                            tempWall.MaterialType = reader.ReadInt32();
                            tempWall.MasonryType = reader.ReadInt32();
                            tempWall.StoneStrength = reader.ReadInt32();
                            tempWall.calcLine();

                            // maxX and maxY collect the largest coordinates of walls, supports and
                            // outline vertices while reading; opening vertices are not included.
                            // Example: wall ends at X = 4.0 and 7.5 and an outline vertex at 8.0
                            // leave maxX at 8.0, provided the floor's starting maxX is lower.
                            tempFloor.maxX = Math.Max(tempFloor.maxX, Math.Max(tempWall.X1, tempWall.X2));
                            tempFloor.maxY = Math.Max(tempFloor.maxY, Math.Max(tempWall.Y1, tempWall.Y2));
                            tempFloor.walls.Add(tempWall);
                        }

                        // Formats 2 to 4 store no slab material, so slab.MaterialType keeps its
                        // default after these four reads.
                        tempFloor.slab.SelfWeight = reader.ReadDouble();
                        tempFloor.slab.LiveLoad = reader.ReadDouble();
                        tempFloor.slab.CombinationCoefficient = reader.ReadDouble();
                        tempFloor.slab.IsBraced = reader.ReadBoolean();

                        // l is reused as the outline vertex count, and k walks the vertices.
                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            p = new PointF();
                            p.X = reader.ReadSingle();
                            p.Y = reader.ReadSingle();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, p.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, p.Y);
                            tempFloor.slab.edgePolygon.Add(p);
                        }

                        // k now holds the opening count while l walks the openings, the reverse of
                        // the outline loop just above.
                        k = reader.ReadInt32();
                        for (l = 0; l < k; l++)
                        {
                            o = new Polygon();
                            // m is overwritten with this opening's vertex count; the branch was
                            // chosen before, so dispatch is not affected.
                            m = reader.ReadInt32();
                            for (int n = 0; n < m; n++)
                            {
                                p = new PointF();
                                p.X = reader.ReadSingle();
                                p.Y = reader.ReadSingle();
                                o.Add(p);
                            }
                            tempFloor.slab.openings.Add(o);
                        }

                        // A floor is added only after all of its fields have been read.
                        this.floors.Add(tempFloor);
                    }
                    // Returning inside try leaves the reader and the stream open; closing them is
                    // up to the caller.
                    return true;
                }
                else if (3 == m)
                {
                    this.customer = new Customer();
                    this.customer.name = reader.ReadString();
                    this.customer.street = reader.ReadString();
                    this.customer.city = reader.ReadString();
                    this.customer.jobnr = reader.ReadString();
                    tempInt = reader.ReadInt32();
                    this.customer.notes = new string[tempInt];
                    for (i = 0; i < tempInt; i++)
                        this.customer.notes[i] = reader.ReadString();

                    i = reader.ReadInt32();
                    for (j = 0; j < i; j++)
                    {
                        Floor tempFloor = new Floor();

                        tempFloor.Height = reader.ReadDouble();
                        tempFloor.MaxWallName = reader.ReadInt32();
                        // Uses l instead of k as the wall index; the walls are numbered from 1 in
                        // the same way as in the other branches.
                        for (l = 0; l < tempFloor.MaxWallName; l++)
                        {
                            tempWall = new Wall(l + 1);
                            tempWall.X1 = reader.ReadDouble();
                            tempWall.X2 = reader.ReadDouble();
                            tempWall.Y1 = reader.ReadDouble();
                            tempWall.Y2 = reader.ReadDouble();
                            tempWall.Width = reader.ReadInt32();
                            tempWall.MaterialType = reader.ReadInt32();
                            tempWall.MasonryType = reader.ReadInt32();
                            tempWall.StoneStrength = reader.ReadInt32();
                            tempWall.calcLine();

                            tempFloor.maxX = Math.Max(tempFloor.maxX, Math.Max(tempWall.X1, tempWall.X2));
                            tempFloor.maxY = Math.Max(tempFloor.maxY, Math.Max(tempWall.Y1, tempWall.Y2));
                            tempFloor.walls.Add(tempWall);
                        }

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            // Supports are numbered from 0 through k, while walls start at 1.
                            Support tempSupport = new Support(k);
                            tempSupport.X = reader.ReadDouble();
                            tempSupport.Y = reader.ReadDouble();
                            tempSupport.Area = reader.ReadDouble();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, tempSupport.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, tempSupport.Y);
                            tempFloor.supports.Add(tempSupport);
                        }

                        tempFloor.slab.SelfWeight = reader.ReadDouble();
                        tempFloor.slab.LiveLoad = reader.ReadDouble();
                        tempFloor.slab.CombinationCoefficient = reader.ReadDouble();
                        tempFloor.slab.IsBraced = reader.ReadBoolean();

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            p = new PointF();
                            p.X = reader.ReadSingle();
                            p.Y = reader.ReadSingle();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, p.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, p.Y);
                            tempFloor.slab.edgePolygon.Add(p);
                        }

                        k = reader.ReadInt32();
                        for (l = 0; l < k; l++)
                        {
                            o = new Polygon();
                            m = reader.ReadInt32();
                            for (int n = 0; n < m; n++)
                            {
                                p = new PointF();
                                p.X = reader.ReadSingle();
                                p.Y = reader.ReadSingle();
                                o.Add(p);
                            }
                            tempFloor.slab.openings.Add(o);
                        }

                        this.floors.Add(tempFloor);
                    }
                    return true;
                }
                else if (4 == m)
                {
                    // From here on the flag sits between the norm name and the customer block,
                    // matching Save's third field.
                    this._singleFloorPlan = reader.ReadBoolean();

                    this.customer = new Customer();
                    this.customer.name = reader.ReadString();
                    this.customer.street = reader.ReadString();
                    this.customer.city = reader.ReadString();
                    this.customer.jobnr = reader.ReadString();
                    tempInt = reader.ReadInt32();
                    this.customer.notes = new string[tempInt];
                    for (i = 0; i < tempInt; i++)
                        this.customer.notes[i] = reader.ReadString();

                    i = reader.ReadInt32();
                    for (j = 0; j < i; j++)
                    {
                        Floor tempFloor = new Floor();

                        tempFloor.Height = reader.ReadDouble();
                        tempFloor.MaxWallName = reader.ReadInt32();
                        for (k = 0; k < tempFloor.MaxWallName; k++)
                        {
                            tempWall = new Wall(k + 1);
                            tempWall.X1 = reader.ReadDouble();
                            tempWall.X2 = reader.ReadDouble();
                            tempWall.Y1 = reader.ReadDouble();
                            tempWall.Y2 = reader.ReadDouble();
                            tempWall.Width = reader.ReadInt32();
                            tempWall.MaterialType = reader.ReadInt32();
                            tempWall.MasonryType = reader.ReadInt32();
                            tempWall.StoneStrength = reader.ReadInt32();
                            tempWall.calcLine();

                            tempFloor.maxX = Math.Max(tempFloor.maxX, Math.Max(tempWall.X1, tempWall.X2));
                            tempFloor.maxY = Math.Max(tempFloor.maxY, Math.Max(tempWall.Y1, tempWall.Y2));
                            tempFloor.walls.Add(tempWall);
                        }

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            Support tempSupport = new Support(k);
                            tempSupport.X = reader.ReadDouble();
                            tempSupport.Y = reader.ReadDouble();
                            tempSupport.Area = reader.ReadDouble();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, tempSupport.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, tempSupport.Y);
                            tempFloor.supports.Add(tempSupport);
                        }

                        tempFloor.slab.SelfWeight = reader.ReadDouble();
                        tempFloor.slab.LiveLoad = reader.ReadDouble();
                        tempFloor.slab.CombinationCoefficient = reader.ReadDouble();
                        tempFloor.slab.IsBraced = reader.ReadBoolean();

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            p = new PointF();
                            p.X = reader.ReadSingle();
                            p.Y = reader.ReadSingle();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, p.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, p.Y);
                            tempFloor.slab.edgePolygon.Add(p);
                        }

                        k = reader.ReadInt32();
                        for (l = 0; l < k; l++)
                        {
                            o = new Polygon();
                            m = reader.ReadInt32();
                            for (int n = 0; n < m; n++)
                            {
                                p = new PointF();
                                p.X = reader.ReadSingle();
                                p.Y = reader.ReadSingle();
                                o.Add(p);
                            }
                            tempFloor.slab.openings.Add(o);
                        }

                        this.floors.Add(tempFloor);
                    }
                    return true;
                }
                else if (5 == m)
                {
                    this._singleFloorPlan = reader.ReadBoolean();

                    this.customer = new Customer();
                    this.customer.name = reader.ReadString();
                    this.customer.street = reader.ReadString();
                    this.customer.city = reader.ReadString();
                    this.customer.jobnr = reader.ReadString();
                    tempInt = reader.ReadInt32();
                    this.customer.notes = new string[tempInt];
                    for (i = 0; i < tempInt; i++)
                        this.customer.notes[i] = reader.ReadString();

                    i = reader.ReadInt32();
                    for (j = 0; j < i; j++)
                    {
                        Floor tempFloor = new Floor();

                        tempFloor.Height = reader.ReadDouble();
                        tempFloor.MaxWallName = reader.ReadInt32();
                        for (k = 0; k < tempFloor.MaxWallName; k++)
                        {
                            tempWall = new Wall(k + 1);
                            tempWall.X1 = reader.ReadDouble();
                            tempWall.X2 = reader.ReadDouble();
                            tempWall.Y1 = reader.ReadDouble();
                            tempWall.Y2 = reader.ReadDouble();
                            // Width, masonry type and stone strength are no longer in the file;
                            // those wall properties keep their constructor defaults.
                            tempWall.MaterialType = reader.ReadInt32();
                            tempWall.calcLine();

                            tempFloor.maxX = Math.Max(tempFloor.maxX, Math.Max(tempWall.X1, tempWall.X2));
                            tempFloor.maxY = Math.Max(tempFloor.maxY, Math.Max(tempWall.Y1, tempWall.Y2));
                            tempFloor.walls.Add(tempWall);
                        }

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            Support tempSupport = new Support(k);
                            tempSupport.X = reader.ReadDouble();
                            tempSupport.Y = reader.ReadDouble();
                            tempSupport.MaterialType = reader.ReadInt32();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, tempSupport.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, tempSupport.Y);
                            tempFloor.supports.Add(tempSupport);
                        }

                        tempFloor.slab.SelfWeight = reader.ReadDouble();
                        tempFloor.slab.LiveLoad = reader.ReadDouble();
                        tempFloor.slab.CombinationCoefficient = reader.ReadDouble();
                        tempFloor.slab.IsBraced = reader.ReadBoolean();
                        // The slab material type now follows the bracing flag; the plausibility
                        // checks test it against -1.
                        tempFloor.slab.MaterialType = reader.ReadInt32();

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            p = new PointF();
                            p.X = reader.ReadSingle();
                            p.Y = reader.ReadSingle();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, p.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, p.Y);
                            tempFloor.slab.edgePolygon.Add(p);
                        }

                        k = reader.ReadInt32();
                        for (l = 0; l < k; l++)
                        {
                            o = new Polygon();
                            m = reader.ReadInt32();
                            for (int n = 0; n < m; n++)
                            {
                                p = new PointF();
                                p.X = reader.ReadSingle();
                                p.Y = reader.ReadSingle();
                                o.Add(p);
                            }
                            tempFloor.slab.openings.Add(o);
                        }

                        this.floors.Add(tempFloor);
                    }
                    return true;
                }
                else if (6 == m)
                {
                    this._singleFloorPlan = reader.ReadBoolean();

                    this.customer = new Customer();
                    this.customer.name = reader.ReadString();
                    this.customer.street = reader.ReadString();
                    this.customer.city = reader.ReadString();
                    this.customer.jobnr = reader.ReadString();
                    tempInt = reader.ReadInt32();
                    this.customer.notes = new string[tempInt];
                    for (i = 0; i < tempInt; i++)
                        this.customer.notes[i] = reader.ReadString();

                    i = reader.ReadInt32();
                    for (j = 0; j < i; j++)
                    {
                        Floor tempFloor = new Floor();

                        tempFloor.Height = reader.ReadDouble();
                        tempFloor.WindForceX = reader.ReadDouble();
                        tempFloor.WindForceY = reader.ReadDouble();
                        tempFloor.MaxWallName = reader.ReadInt32();
                        for (k = 0; k < tempFloor.MaxWallName; k++)
                        {
                            tempWall = new Wall(k + 1);
                            tempWall.X1 = reader.ReadDouble();
                            tempWall.X2 = reader.ReadDouble();
                            tempWall.Y1 = reader.ReadDouble();
                            tempWall.Y2 = reader.ReadDouble();
                            tempWall.MaterialType = reader.ReadInt32();
                            tempWall.calcLine();

                            tempFloor.maxX = Math.Max(tempFloor.maxX, Math.Max(tempWall.X1, tempWall.X2));
                            tempFloor.maxY = Math.Max(tempFloor.maxY, Math.Max(tempWall.Y1, tempWall.Y2));
                            tempFloor.walls.Add(tempWall);
                        }

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            Support tempSupport = new Support(k);
                            tempSupport.X = reader.ReadDouble();
                            tempSupport.Y = reader.ReadDouble();
                            tempSupport.MaterialType = reader.ReadInt32();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, tempSupport.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, tempSupport.Y);
                            tempFloor.supports.Add(tempSupport);
                        }

                        tempFloor.slab.SelfWeight = reader.ReadDouble();
                        tempFloor.slab.LiveLoad = reader.ReadDouble();
                        tempFloor.slab.CombinationCoefficient = reader.ReadDouble();
                        tempFloor.slab.IsBraced = reader.ReadBoolean();
                        tempFloor.slab.MaterialType = reader.ReadInt32();

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            p = new PointF();
                            p.X = reader.ReadSingle();
                            p.Y = reader.ReadSingle();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, p.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, p.Y);
                            tempFloor.slab.edgePolygon.Add(p);
                        }

                        k = reader.ReadInt32();
                        for (l = 0; l < k; l++)
                        {
                            o = new Polygon();
                            m = reader.ReadInt32();
                            for (int n = 0; n < m; n++)
                            {
                                p = new PointF();
                                p.X = reader.ReadSingle();
                                p.Y = reader.ReadSingle();
                                o.Add(p);
                            }
                            tempFloor.slab.openings.Add(o);
                        }

                        this.floors.Add(tempFloor);
                    }
                    return true;
                }
                else if (7 == m)
                {
                    this._singleFloorPlan = reader.ReadBoolean();
                    // Cast back from the integer Save wrote, so the member order of
                    // RoofLoadDistributionMode decides the result.
                    this._roofLoadDistrMode = (RoofLoadDistributionMode)reader.ReadInt32();

                    this.customer = new Customer();
                    this.customer.name = reader.ReadString();
                    this.customer.street = reader.ReadString();
                    this.customer.city = reader.ReadString();
                    this.customer.jobnr = reader.ReadString();
                    tempInt = reader.ReadInt32();
                    this.customer.notes = new string[tempInt];
                    for (i = 0; i < tempInt; i++)
                        this.customer.notes[i] = reader.ReadString();

                    i = reader.ReadInt32();
                    for (j = 0; j < i; j++)
                    {
                        Floor tempFloor = new Floor();

                        tempFloor.Height = reader.ReadDouble();
                        tempFloor.WindForceX = reader.ReadDouble();
                        tempFloor.WindForceY = reader.ReadDouble();
                        tempFloor.MaxWallName = reader.ReadInt32();
                        for (k = 0; k < tempFloor.MaxWallName; k++)
                        {
                            tempWall = new Wall(k + 1);
                            tempWall.X1 = reader.ReadDouble();
                            tempWall.X2 = reader.ReadDouble();
                            tempWall.Y1 = reader.ReadDouble();
                            tempWall.Y2 = reader.ReadDouble();
                            tempWall.MaterialType = reader.ReadInt32();
                            tempWall.RoofLoadBearing = reader.ReadBoolean();
                            tempWall.RoofLoadDistrFactor = reader.ReadDouble();
                            tempWall.calcLine();

                            tempFloor.maxX = Math.Max(tempFloor.maxX, Math.Max(tempWall.X1, tempWall.X2));
                            tempFloor.maxY = Math.Max(tempFloor.maxY, Math.Max(tempWall.Y1, tempWall.Y2));
                            tempFloor.walls.Add(tempWall);
                        }

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            Support tempSupport = new Support(k);
                            tempSupport.X = reader.ReadDouble();
                            tempSupport.Y = reader.ReadDouble();
                            tempSupport.MaterialType = reader.ReadInt32();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, tempSupport.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, tempSupport.Y);
                            tempFloor.supports.Add(tempSupport);
                        }

                        tempFloor.slab.SelfWeight = reader.ReadDouble();
                        tempFloor.slab.LiveLoad = reader.ReadDouble();
                        tempFloor.slab.CombinationCoefficient = reader.ReadDouble();
                        tempFloor.slab.IsBraced = reader.ReadBoolean();
                        tempFloor.slab.MaterialType = reader.ReadInt32();

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            p = new PointF();
                            p.X = reader.ReadSingle();
                            p.Y = reader.ReadSingle();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, p.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, p.Y);
                            tempFloor.slab.edgePolygon.Add(p);
                        }

                        k = reader.ReadInt32();
                        for (l = 0; l < k; l++)
                        {
                            o = new Polygon();
                            m = reader.ReadInt32();
                            for (int n = 0; n < m; n++)
                            {
                                p = new PointF();
                                p.X = reader.ReadSingle();
                                p.Y = reader.ReadSingle();
                                o.Add(p);
                            }
                            tempFloor.slab.openings.Add(o);
                        }

                        this.floors.Add(tempFloor);
                    }
                    return true;
                }
                else if (8 == m)
                {
                    this._singleFloorPlan = reader.ReadBoolean();
                    this._roofLoadDistrMode = (RoofLoadDistributionMode)reader.ReadInt32();

                    this.customer = new Customer();
                    this.customer.name = reader.ReadString();
                    this.customer.street = reader.ReadString();
                    this.customer.city = reader.ReadString();
                    this.customer.jobnr = reader.ReadString();
                    tempInt = reader.ReadInt32();
                    this.customer.notes = new string[tempInt];
                    for (i = 0; i < tempInt; i++)
                        this.customer.notes[i] = reader.ReadString();

                    i = reader.ReadInt32();
                    for (j = 0; j < i; j++)
                    {
                        Floor tempFloor = new Floor();

                        tempFloor.Height = reader.ReadDouble();
                        tempFloor.WindForceX = reader.ReadDouble();
                        tempFloor.WindForceY = reader.ReadDouble();
                        // Wind points of application exist only from format 8 on; files in older
                        // formats leave the Floor defaults.
                        tempFloor.WindPointOfApplicationX = reader.ReadDouble();
                        tempFloor.WindPointOfApplicationY = reader.ReadDouble();
                        tempFloor.MaxWallName = reader.ReadInt32();
                        for (k = 0; k < tempFloor.MaxWallName; k++)
                        {
                            tempWall = new Wall(k + 1);
                            tempWall.X1 = reader.ReadDouble();
                            tempWall.X2 = reader.ReadDouble();
                            tempWall.Y1 = reader.ReadDouble();
                            tempWall.Y2 = reader.ReadDouble();
                            tempWall.MaterialType = reader.ReadInt32();
                            tempWall.RoofLoadBearing = reader.ReadBoolean();
                            tempWall.RoofLoadDistrFactor = reader.ReadDouble();
                            tempWall.calcLine();

                            tempFloor.maxX = Math.Max(tempFloor.maxX, Math.Max(tempWall.X1, tempWall.X2));
                            tempFloor.maxY = Math.Max(tempFloor.maxY, Math.Max(tempWall.Y1, tempWall.Y2));
                            tempFloor.walls.Add(tempWall);
                        }

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            Support tempSupport = new Support(k);
                            tempSupport.X = reader.ReadDouble();
                            tempSupport.Y = reader.ReadDouble();
                            tempSupport.MaterialType = reader.ReadInt32();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, tempSupport.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, tempSupport.Y);
                            tempFloor.supports.Add(tempSupport);
                        }

                        tempFloor.slab.SelfWeight = reader.ReadDouble();
                        tempFloor.slab.LiveLoad = reader.ReadDouble();
                        tempFloor.slab.CombinationCoefficient = reader.ReadDouble();
                        tempFloor.slab.IsBraced = reader.ReadBoolean();
                        tempFloor.slab.MaterialType = reader.ReadInt32();

                        l = reader.ReadInt32();
                        for (k = 0; k < l; k++)
                        {
                            p = new PointF();
                            p.X = reader.ReadSingle();
                            p.Y = reader.ReadSingle();
                            tempFloor.maxX = Math.Max(tempFloor.maxX, p.X);
                            tempFloor.maxY = Math.Max(tempFloor.maxY, p.Y);
                            tempFloor.slab.edgePolygon.Add(p);
                        }

                        k = reader.ReadInt32();
                        for (l = 0; l < k; l++)
                        {
                            o = new Polygon();
                            m = reader.ReadInt32();
                            for (int n = 0; n < m; n++)
                            {
                                p = new PointF();
                                p.X = reader.ReadSingle();
                                p.Y = reader.ReadSingle();
                                o.Add(p);
                            }
                            tempFloor.slab.openings.Add(o);
                        }

                        this.floors.Add(tempFloor);
                    }
                    return true;
                }
                else
                {
                    // Reached for nonzero format numbers outside 2 to 8, for example 1 or 9.
                    if (reader != null) reader.Close();
                    XtraMessageBox.Show("Die Gebäudedatei ist beschädigt und kann deshalb nicht geladen werden.\n",
                        "fehlerhafte Gebäudedatei", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception e)
            {
                if (reader != null) reader.Close();
                XtraMessageBox.Show(e.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #region Plausibility check routines
        /// <summary>
        /// Returns the more severe of two states by comparing their enum values; equal inputs
        /// return s1. Example: maxStatus(NoCalc, MinorFlaw) gives MinorFlaw because MinorFlaw is
        /// declared later.
        /// </summary>
        protected static PlausibilityState maxStatus(PlausibilityState s1, PlausibilityState s2)
        {
            if (s1.CompareTo(s2) < 0)
                return s2;
            else
                return s1;
        }

        /// <summary>
        /// Public entry point that passes false for isSE, so the slab and roof material checks at
        /// the end are included.
        /// </summary>
        public virtual PlausibilityState SingleFPMode_isPlausible(ref string s) { return SingleFPMode_isPlausible(ref s, false); }
        /// <summary>
        /// Checks only floors[0], appends a message to s for each problem found and returns the
        /// highest severity. Zero height and an empty wall list are recorded and checking goes on.
        /// Every other problem is SevereFlaw and returns at once, so s then names only the first
        /// one. The order is walls, supports, outline, openings, then materials unless isSE is
        /// true.
        /// </summary>
        protected virtual PlausibilityState SingleFPMode_isPlausible(ref string s, bool isSE)
        {
            PlausibilityState pl = PlausibilityState.CheckPassed;
            Floor f = this.floors[0];

            // A zero height only raises the state to MinorFlaw; checking continues.
            if (0.0 == f.Height) { s += "Die Stockwerkshöhe beträgt 0.\n"; pl = maxStatus(pl, PlausibilityState.MinorFlaw); }

            // No walls gives NoCalc rather than a flaw and skips the wall loop. Support and
            // polygon checks still run and may raise the state further.
            if (f.walls.Count == 0) { s += "Es wurden keine Wandscheiben eingegeben.\n"; pl = maxStatus(pl, PlausibilityState.NoCalc); }
            else
                foreach (Wall w1 in f.walls)
                {
                    // A MaterialType of -1 marks a wall with no assigned type.
                    if (-1 == w1.MaterialType) { s += string.Format("Wandscheibe {0} ist kein Wandscheibentyp zugewiesen.\n", w1.NameText); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    // Each wall is tested against every other wall, so an overlapping pair can be
                    // reported in either order. Comparing names keeps a wall from being tested
                    // against itself.
                    foreach (Wall w2 in f.walls)
                        if (w1.Name != w2.Name && w1.overlaps(w2)) { s += string.Format("Die Wandscheiben {0} und {1} überlappen sich.\n", w1.NameText, w2.NameText); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    foreach (Support sup in f.supports)
                        if (w1.collidesWithSupport(sup)) { s += string.Format("Wandscheibe {1} und Stütze {0} überlappen sich.\n", sup.NameText, w1.NameText); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    // wallCheck is called with (true, true) against the outline here and with
                    // (false, true) against openings below, where the message asks for walls
                    // outside the opening.
                    if (!f.slab.edgePolygon.wallCheck(w1, true, true)) { s += string.Format("Wandscheibe {0} liegt nicht vollständig innerhalb des Randpolygons für die Decke.\n", w1.NameText); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                }

            // Support types are checked only after every wall has passed its checks.
            foreach (Support sup in f.supports) if (-1 == sup.MaterialType) { s += string.Format("Stütze {0} ist kein Stützentyp zugewiesen.\n", sup.NameText); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }

            // An outline with fewer than 3 vertices is refused before Area and isSimple are called
            // on it.
            if (f.slab.edgePolygon.Count < 3) { s += "Das eingegebene Randpolygon für die Decken hat weniger als 3 Eckpunkte und bildet daher kein echtes Polygon.\n"; pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
            // The area is compared exactly with 0.0, so a tiny but nonzero area passes.
            if (0.0 == f.slab.edgePolygon.Area()) { s += "Das eingegebene Randpolygon für die Decken schließt eine Fläche von 0 m² ein.\n"; pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
            if (!f.slab.edgePolygon.isSimple()) { s += "Das eingegebene Randpolygon für die Decken ist überschlagen.\n"; pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
            // Each opening is checked on its own, against the outline, against later openings, and
            // against walls and supports. The pairwise test uses only j > i, so each pair is
            // tested once: three openings give the pairs (1,2), (1,3) and (2,3).
            for (int i = 0; i < f.slab.openings.Count; i++)
            {
                // Messages number openings from 1, so the first opening in the list is reported as
                // the 1st.
                if (f.slab.openings[i].Count < 3) { s += string.Format("Das {0}. eingegebene Öffnungspolygon für die Decken hat weniger als 3 Eckpunkte und bildet daher kein echtes Polygon.\n", i + 1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                if (0.0 == f.slab.openings[i].Area()) { s += string.Format("Das {0}. eingegebene Öffnungspolygon schließt eine Fläche von 0 m² ein.\n", i + 1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                if (!f.slab.openings[i].isSimple()) { s += string.Format("Das {0}. eingegebene Öffnungspolygon ist überschlagen.\n", i + 1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                if (!(f.slab.edgePolygon.includes(f.slab.openings[i]))) { s += string.Format("Das {0}. eingegebene Öffnungpolygon liegt nicht vollständig innerhalb des Deckenpolygons.\n", i + 1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                for (int j = i + 1; j < f.slab.openings.Count; j++)
                {
                    if (f.slab.openings[i].overlaps(f.slab.openings[j])) { s += string.Format("Das {0}. und {1}. Öffnungspolygon überlappen sich.\n", i + 1, j + 1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                }
                foreach (Wall w in f.walls) if (!(f.slab.openings[i].wallCheck(w, false, true))) { s += string.Format("Wandscheibe {0} liegt nicht vollständig außerhalb des {1}. Öffnungspolygons.\n", w.NameText, i + 1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                // Only a support point classified as inside an opening fails; any other whereIs
                // result passes.
                foreach (Support sup in f.supports) if (Polygon.Point2PolyRelation.inside == f.slab.openings[i].whereIs(new PointF((float)sup.X, (float)sup.Y))) { s += string.Format("Stütze {0} liegt innerhalb des {1}. Öffnungspolygons.\n", sup.NameText, i + 1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
            }

            // With isSE true, the slab and roof material requirements are skipped entirely.
            if (!isSE)
            {
                // A slab material on floors[0] is required only when the building has more than
                // one floor.
                if (this.floors.Count > 1 && -1 == f.slab.MaterialType)
                {
                    //fehler
                    s += "Es wurde kein Deckentyp für die Zwischendecken angegeben.\n"; pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl;
                }
                // The last floor's slab is taken as the roof. With a single floor that is
                // floors[0] itself, so its slab material must be set even though the check above
                // did not apply.
                if (-1 == this.floors[this.floors.Count - 1].slab.MaterialType)
                {
                    //fehler
                    s += "Es wurde kein Dachtyp angegeben.\n"; pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl;
                }
            }

            // Reached with CheckPassed, NoCalc or MinorFlaw; every SevereFlaw returns earlier.
            return pl;
        }
        /// <summary>
        /// Runs the same kind of checks for every floor in list order and puts the floor number
        /// into each message. Unlike the single-plan check, a floor without walls is SevereFlaw and
        /// stops the check. Every floor, the last one included, must have a slab material, and
        /// there is no isSE switch.
        /// </summary>
        public virtual PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            PlausibilityState pl = PlausibilityState.CheckPassed;

            foreach (Floor f in this.floors)
            {
                // IndexOf gives the list position of f, made 1-based for the messages: the second
                // floor has position 1, so i is 2.
                int i = this.floors.IndexOf(f) + 1;
                // As in the single-plan check, zero height is only MinorFlaw and the checks for
                // this floor go on.
                if (0.0 == f.Height) { s += string.Format("Die Stockwerkshöhe von Stockwerk {0} beträgt 0.\n", i); pl = maxStatus(pl, PlausibilityState.MinorFlaw); }

                // Returning here means later floors are not checked, so s holds a single problem.
                if (f.walls.Count == 0) { s += string.Format("Für Stockwerk {0} wurden keine Wandscheiben eingegeben.\n", i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                else
                    foreach (Wall w1 in f.walls)
                    {
                        if (-1 == w1.MaterialType) { s += string.Format("Wandscheibe {0} in Stockwerk {1} ist kein Wandscheibentyp zugewiesen.\n", w1.NameText, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                        foreach (Wall w2 in f.walls)
                            if (w1.Name != w2.Name && w1.overlaps(w2)) { s += string.Format("Die Wandscheiben {0} und {1} in Stockwerk {2} überlappen sich.\n", w1.NameText, w2.NameText, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                        foreach (Support sup in f.supports)
                            if (w1.collidesWithSupport(sup)) { s += string.Format("Wandscheibe {1} und Stütze {0} in Stockwerk {2} überlappen sich.\n", sup.NameText, w1.NameText, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                        // Each wall must lie fully inside its own floor's slab outline; other
                        // floors' outlines play no part.
                        if (!f.slab.edgePolygon.wallCheck(w1, true, true)) { s += string.Format("Wandscheibe {0} in Stockwerk {1} liegt nicht vollständig innerhalb des Randpolygons für die Decke.\n", w1.NameText, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    }

                foreach (Support sup in f.supports) if (-1 == sup.MaterialType) { s += string.Format("Stütze {0} in Stockwerk {1} ist kein Stützentyp zugewiesen.\n", sup.NameText, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }

                if (f.slab.edgePolygon.Count < 3) { s += string.Format("Das eingegebene Randpolygon für die Decke von Stockwerk {0} hat weniger als 3 Eckpunkte und bildet daher kein echtes Polygon.\n", i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                if (0.0 == f.slab.edgePolygon.Area()) { s += string.Format("Das eingegebene Randpolygon für die Decke von Stockwerk {0} schließt eine Fläche von 0 m² ein.\n", i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                if (!f.slab.edgePolygon.isSimple()) { s += string.Format("Das eingegebene Randpolygon für die Decke von Stockwerk {0} ist überschlagen.\n", i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                // j1 is the opening's 1-based position, used in every message about it.
                foreach (Polygon op1 in f.slab.openings)
                {
                    int j1 = f.slab.openings.IndexOf(op1) + 1;
                    if (op1.Count < 3) { s += string.Format("Das {0}. eingegebene Öffnungspolygon in der Decke von Stockwerk {1} hat weniger als 3 Eckpunkte und bildet daher kein echtes Polygon.\n", j1, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    if (0.0 == op1.Area()) { s += string.Format("Das {0}. eingegebene Öffnungspolygon in der Decke von Stockwerk {1} schließt eine Fläche von 0 m² ein.\n", j1, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    if (!op1.isSimple()) { s += string.Format("Das {0}. eingegebene Öffnungspolygon in der Decke von Stockwerk {1} ist überschlagen.\n", j1, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    if (!(f.slab.edgePolygon.includes(op1))) { s += string.Format("Das {0}. eingegebene Öffnungspolygon in der Decke von Stockwerk {1} liegt nicht vollständig innerhalb des Deckenpolygons.\n", j1, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    foreach (Polygon op2 in f.slab.openings)
                    {
                        int j2 = f.slab.openings.IndexOf(op2) + 1;
                        if (op1.overlaps(op2)) { s += string.Format("Das {0}. und {1}. Öffnungspolygon in der Decke von Stockwerk {2} überlappen sich.\n", j1, j2, i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    }
                    // Walls must lie outside each opening and support points must not fall inside
                    // it, as in the single-plan check.
                    foreach (Wall w in f.walls) if (!(op1.wallCheck(w, false, true))) { s += string.Format("Wandscheibe {0} in Stockwerk {1} liegt nicht vollständig außerhalb des {2}. Öffnungspolygons.\n", w.NameText, i, j1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                    foreach (Support sup in f.supports) if (Polygon.Point2PolyRelation.inside == op1.whereIs(new PointF((float)sup.X, (float)sup.Y))) { s += string.Format("Stütze {0} in Stockwerk {1} liegt innerhalb des {2}. Öffnungspolygons.\n", sup.NameText, i, j1); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
                }

                // Checked last for each floor, only after all of that floor's geometry checks have
                // passed.
                if (-1 == f.slab.MaterialType) { s += string.Format("Es wurde kein Deckentyp für die Decke von Stockwerk {0} angegeben.\n", i); pl = maxStatus(pl, PlausibilityState.SevereFlaw); return pl; }
            }
            // Reached only when no SevereFlaw was found, so the result is CheckPassed or
            // MinorFlaw.
            return pl;
        }
        #endregion
    }
}
