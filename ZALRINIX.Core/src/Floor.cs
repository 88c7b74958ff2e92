/*
 * Models one storey as walls, a slab and supports, together with height, wind values and an opaque
 * calculation-values object, and derives coordinate bounds and a weight-based centre of gravity
 * from them. findMaxValues scans wall endpoints, slab edge points and support positions for the
 * largest coordinates. findMinValues then starts from those maxima, so it must run after
 * findMaxValues. Centroid asks the slab for its centroid and areas, turns slab, wall and support
 * geometry into weights, and returns the weighted mean position. The copy constructor gives the
 * copy its own slab, wall list, support list and calculation-value object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// Geschoss.
    /// </summary>
    public class Floor
    {
        /// <summary>
        /// Geschosshöhe.
        /// </summary>
        protected double _height;

        /// <summary>
        /// Maximale Wandbezeichnung.
        /// </summary>
        protected int _maxWallName;

        /// <summary>
        /// Obere Gebäudekante.
        /// </summary>
        protected double _maxX;

        /// <summary>
        /// Rechte Gebäudekante.
        /// </summary>
        protected double _maxY;

        /// <summary>
        /// Untere Gebäudekante.
        /// </summary>
        protected double _minX;

        /// <summary>
        /// Linke Gebäudekante.
        /// </summary>
        protected double _minY;

        /// <summary>
        /// Liste der Wände.
        /// </summary>
        public List<Wall> walls;

        /// <summary>
        /// Decke.
        /// </summary>
        public Slab slab;

        /// <summary>
        /// Liste der Stützen.
        /// </summary>
        public List<Support> supports;

        /// <summary>
        /// Angenommene Windkraft in X-Richtung.
        /// </summary>
        protected double _windForceX;

        /// <summary>
        /// Angenommene Windkraft in Y-Richtung.
        /// </summary>
        protected double _windForceY;

        /// <summary>
        /// Angenommener Windkraft-Angriffspunkt in X-Richtung.
        /// </summary>
        protected double _windPointOfApplicationX;

        /// <summary>
        /// Angenommener Windkraft-Angriffspunkt in Y-Richtung.
        /// </summary>
        protected double _windPointOfApplicationY;

        /// <summary>
        /// Opaque per-storey calculation results of any type; the copy constructor clones it by
        /// calling a constructor of its runtime type that takes the original instance.
        /// </summary>
        protected object _calcVals;

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public Floor()
        {
            // The minimum bounds are left at the default 0 of double; they only get real values
            // through findMinValues or the setters.
            _height = 0;
            _maxWallName = 0;
            _maxX = 0;
            _maxY = 0;
            walls = new List<Wall>();
            slab = new Slab();
            supports = new List<Support>();
            _windForceX = _windForceY = 0;
            _windPointOfApplicationX = _windPointOfApplicationY = 0;
            _calcVals = null;
        }

        /// <summary>
        /// Kopierkonstruktor.
        /// </summary>
        /// <param name="orgFloor">Das zu kopierende Floor.</param>
        public Floor(Floor orgFloor)
        {
            _height = orgFloor._height;
            _maxWallName = orgFloor._maxWallName;
            _maxX = orgFloor._maxX;
            _maxY = orgFloor._maxY;
            _minX = orgFloor._minX;
            _minY = orgFloor._minY;
            // Each wall and support is passed through its own copy constructor into new lists, so
            // adding or removing elements on the copy does not change the original floor's lists.
            slab = new Slab(orgFloor.slab);
            walls = new List<Wall>(orgFloor.walls.Count);
            for (int i = 0; i < orgFloor.walls.Count; i++) {
                walls.Add(new Wall(orgFloor.walls[i]));
            }
            supports = new List<Support>(orgFloor.supports.Count);
            for (int i = 0; i < orgFloor.supports.Count; i++) {
                supports.Add(new Support(orgFloor.supports[i]));
            }
            _windForceX = orgFloor._windForceX;
            _windForceY = orgFloor._windForceY;
            _windPointOfApplicationX = orgFloor._windPointOfApplicationX;
            _windPointOfApplicationY = orgFloor._windPointOfApplicationY;
            if (orgFloor._calcVals != null) {
                // Activator.CreateInstance looks for a constructor of the value's runtime type
                // that accepts the original as its argument; if that type has none, a
                // MissingMethodException is thrown and the copy fails.
                _calcVals = Activator.CreateInstance(orgFloor._calcVals.GetType(), orgFloor._calcVals);
            } else {
                _calcVals = null;
            }
        }
        
        /// <summary>
        /// Geschosshöhe.
        /// </summary>
        public double Height {
            get {
                return _height;
            } set {
                _height = value;
            }
        }

        /// <summary>
        /// Maximale Wandbezeichnung.
        /// </summary>
        public int MaxWallName {
            get {
                return _maxWallName;
            } set {
                _maxWallName = value;
            }
        }

        /// <summary>
        /// Obere Gebäudekante (maximaler X-Wert).
        /// </summary>
        public double maxX {
            get {
                return _maxX;
            } set {
                _maxX = value;
            }
        }

        /// <summary>
        /// Rechte Gebäudekante (maximaler Y-Wert).
        /// </summary>
        public double maxY {
            get {
                return _maxY;
            } set {
                _maxY = value;
            }
        }

        /// <summary>
        /// Untere Gebäudekante (minimaler X-Wert).
        /// </summary>
        public double minX {
            get {
                return _minX;
            } set {
                _minX = value;
            }
        }

        /// <summary>
        /// Linke Gebäudekante (minimaler Y-Wert).
        /// </summary>
        public double minY {
            get {
                return _minY;
            } set {
                _minY = value;
            }
        }

        /// <summary>
        /// Angenommene Windkraft in X-Richtung.
        /// </summary>
        public double WindForceX {
            get {
                return _windForceX;
            } set {
                _windForceX = value;
            }
        }

        /// <summary>
        /// Angenommene Windkraft in Y-Richtung.
        /// </summary>
        public double WindForceY {
            get {
                return _windForceY;
            } set {
                _windForceY = value;
            }
        }

        /// <summary>
        /// Angenommener Windangriffspunkt in X-Richtung.
        /// </summary>
        public double WindPointOfApplicationX {
            get {
                return _windPointOfApplicationX;
            } set {
                _windPointOfApplicationX = value;
            }
        }

        /// <summary>
        /// Angenommener Windangriffspunkt in Y-Richtung.
        /// </summary>
        public double WindPointOfApplicationY {
            get {
                return _windPointOfApplicationY;
            } set {
                _windPointOfApplicationY = value;
            }
        }

        /// <summary>
        /// Findet die maximalen X- und Y-Werte in der Geometrie.
        /// </summary>
        public void findMaxValues()
        {
            // Starting at 0 instead of at the first coordinate keeps the maxima from going below
            // 0. A floor drawn entirely at negative coordinates reports maxX = maxY = 0, and so
            // does an empty floor.
            maxX = maxY = 0;
            foreach (Wall wall in walls) {
                maxX = Math.Max(Math.Max(maxX, wall.X1), wall.X2);
                maxY = Math.Max(Math.Max(maxY, wall.Y1), wall.Y2);
            }
            // Only the slab's outer edge counts here; the points of opening polygons are not
            // scanned.
            foreach (PointF edgePoint in slab.edgePolygon) {
                maxX = Math.Max(maxX, edgePoint.X);
                maxY = Math.Max(maxY, edgePoint.Y);
            }
            foreach (Support support in supports) {
                maxX = Math.Max(maxX, support.X);
                maxY = Math.Max(maxY, support.Y);
            }
        }

        /// <summary>
        /// Findet die minimalen X- und Y-Werte in der Geometrie.
        /// </summary>
        public void findMinValues()
        {
            // Seeding the minima with the current maxima makes this depend on findMaxValues having
            // run first. For example, with maxX still 0 and all x values between 200 and 800, minX
            // stays 0 instead of 200. With no walls, edge points or supports, the minima equal the
            // maxima.
            minX = maxX;
            minY = maxY;
            foreach (Wall wall in walls) {
                minX = Math.Min(Math.Min(minX, wall.X1), wall.X2);
                minY = Math.Min(Math.Min(minY, wall.Y1), wall.Y2);
            }
            foreach (PointF edgePoint in slab.edgePolygon) {
                minX = Math.Min(minX, edgePoint.X);
                minY = Math.Min(minY, edgePoint.Y);
            }
            foreach (Support support in supports) {
                minX = Math.Min(minX, support.X);
                minY = Math.Min(minY, support.Y);
            }
        }
        
        /// <summary>
        /// Berechnet den Schwerpunkt des Geschosses.
        /// </summary>
        /// <returns>Geschossschwerpunkt.</returns>
        public PointF Centroid()
        {
            // Decke
            float areaEdge;
            List<float> areaOpenings;
            // The slab returns its geometric centroid and the signed areas of its outer edge and
            // openings; absolute values are used because each sign depends only on that polygon's
            // winding.
            PointF centroidSlab = slab.Centroid(out areaEdge, out areaOpenings);
            double areaSlab = Math.Abs(areaEdge);
            foreach (float v in areaOpenings) {
                float areaOpening = (float)v;
                areaSlab -= Math.Abs(areaOpening);
            }
            // The net area is divided by 98.1 and scaled by the slab self weight to give the
            // slab's weight term. Example: edge area 100, one opening of area 20, SelfWeight 5
            // gives (100 − 20) / 98.1 × 5 ≈ 4.08.
            areaSlab = areaSlab / (9.81 * 10);
            areaSlab = areaSlab * slab.SelfWeight;
            double mSumX = (areaSlab) * centroidSlab.X;
            double mSumY = (areaSlab) * centroidSlab.Y;
            double mSumV = (areaSlab);
            // Wände
            double wallWeight;
            foreach (Wall wall in walls) {
                // A wall's weight is length/100 × width/1000 × storey height/100 × the material's
                // Rohdichte entry. For example, length 500, width 240, Height 250 and Rohdichte 18
                // give 5 × 0.24 × 2.5 × 18 = 54. Height 0 gives every wall zero weight.
                wallWeight = ((wall.Length / 100) * (wall.Width / 1000.0) * (Height / 100)) * Convert.ToDouble(wall.Material["Rohdichte"]);
                // The wall acts at the midpoint of its X1s/Y1s–X2s/Y2s coordinates, not of the
                // X1/Y1–X2/Y2 values used for the bounds.
                mSumX += (wall.X1s + (wall.X2s - wall.X1s) / 2) * wallWeight;
                mSumY += (wall.Y1s + (wall.Y2s - wall.Y1s) / 2) * wallWeight;
                mSumV += wallWeight;
            }
            // Stützen
            double supportWeight;
            foreach (Support support in supports) {
                // Support area is divided by 1,000,000 and Height by 100 before multiplying by
                // Rohdichte. For example, Area 90000, Height 250 and Rohdichte 25 give 0.09 × 2.5
                // × 25 = 5.625.
                supportWeight = (support.Area / 1000000) * (Height / 100) * Convert.ToDouble(support.Material["Rohdichte"]);
                mSumX += support.X * supportWeight;
                mSumY += support.Y * supportWeight;
                mSumV += supportWeight;
            }
            // The result is the weight-weighted mean of the slab centroid, wall midpoints and
            // support positions. If all weights sum to 0, for example with Height 0 and SelfWeight
            // 0, both coordinates become NaN. An empty slab polygon has a NaN centroid, which also
            // makes the whole result NaN.
            return new PointF((float)(mSumX / mSumV), (float)(mSumY / mSumV));
        }

        /// <summary>
        /// Holds whatever the caller stores; within this class only the copy constructor reads it.
        /// </summary>
        public object CalcVals {
            get {
                return _calcVals;
            } set {
                _calcVals = value;
            }
        }
    }
}
