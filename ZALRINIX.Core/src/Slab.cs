/*
 * Describes a floor slab by an outer edge polygon with polygonal openings, its load values and an
 * optional slab material, and computes the slab's area centroid. The load getters return the
 * material's values whenever a material is assigned and fall back to the locally stored fields
 * otherwise. Centroid applies the shoelace formulas to the edge and subtracts each opening. It
 * reverses an opening's traversal when its winding differs from the edge's, so holes are removed
 * regardless of point order. Floor.Centroid uses the out-parameter overload to get both the
 * centroid and the areas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// Decke im ZALRINIX-Umfeld.
    /// </summary>
    public class Slab
    {
        /// <summary>
        /// Eigenlast in kN/m².
        /// </summary>
        protected double _selfWeight;

        /// <summary>
        /// Verkehrslast in kN/m².
        /// </summary>
        protected double _liveLoad;

        /// <summary>
        /// Kombinationsbeiwert für die Verkehrslast.
        /// </summary>
        protected double _combinationCoefficient;

        /// <summary>
        /// Außenkante.
        /// </summary>
        public Polygon edgePolygon;

        /// <summary>
        /// Liste der Aussparungen.
        /// </summary>
        public List<Polygon> openings;

        /// <summary>
        /// Ist die Decke Scheibenartig angenommen?
        /// </summary>
        protected bool _isBraced;

        /// <summary>
        /// Deckentyp, und damit automatische Bestimmung von Lasten und weiteren Parametern.
        /// </summary>
        protected int _materialType;

        /// <summary>
        /// Zeiger auf das entsprechende Material.
        /// </summary>
        protected MaterialSlab _material;
        
        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public Slab()
        {
            // With a null material the load properties return these zeroed fields and Thickness
            // returns 0.
            _selfWeight = _liveLoad = _combinationCoefficient = 0;
            edgePolygon = new Polygon();
            openings = new List<Polygon>();
            _isBraced = false;
            _materialType = -1;
            _material = null;
        }

        /// <summary>
        /// Kopierkonstruktor.
        /// </summary>
        public Slab(Slab orgSlab)
        {
            _selfWeight = orgSlab._selfWeight;
            _liveLoad = orgSlab._liveLoad;
            _combinationCoefficient = orgSlab._combinationCoefficient;
            // Edge and opening points are copied point by point into new polygons, so editing the
            // copy's geometry leaves the original's polygons unchanged.
            edgePolygon = new Polygon(orgSlab.edgePolygon.Count);
            for (int j = 0; j < orgSlab.edgePolygon.Count; j++) {
                edgePolygon.Add(new PointF(orgSlab.edgePolygon[j].X, orgSlab.edgePolygon[j].Y));
            }
            openings = new List<Polygon>(orgSlab.openings.Count);
            for (int j = 0; j < orgSlab.openings.Count; j++) {
                openings.Add(new Polygon(orgSlab.openings[j].Count));
                for (int k = 0; k < orgSlab.openings[j].Count; k++) {
                    openings[j].Add(new PointF(orgSlab.openings[j][k].X, orgSlab.openings[j][k].Y));
                }
            }
            _isBraced = orgSlab._isBraced;
            _materialType = orgSlab._materialType;
            // MaterialSlab accepts null, so it is a reference type, and both slabs now share the
            // same material object.
            _material = orgSlab._material;
        }

        /// <summary>
        /// Berechnet den Schwerpunkt der Decke.
        /// </summary>
        /// <returns>Schwerpunkt der Decke.</returns>
        public PointF Centroid()
        {
            // Overload for callers that need only the centroid; the computed areas are discarded.
            float ea;
            List<float> oas;
            return Centroid(out ea, out oas);
        }
        
        /// <summary>
        /// Berechnet den Schwerpunkt der Decke.
        /// </summary>
        public PointF Centroid(out float areaEdge, out List<float> areaOpenings)
        {
            // The signed areas use (x[i+1]·y[i] − x[i]·y[i+1]) / 2 with wrap-around via modulo. A
            // polygon listed counter-clockwise in a y-up system therefore gets a negative area:
            // the square (0,0),(10,0),(10,10),(0,10) gives −100. Only the sign comparison below,
            // and callers taking absolute values, use these areas.
            areaEdge = 0f;
            areaOpenings = new List<float>(openings.Count);
            for (int i = 0; i < edgePolygon.Count; i++) {
                areaEdge += (edgePolygon[(i+1)%edgePolygon.Count].X*edgePolygon[i].Y - edgePolygon[i].X*edgePolygon[(i+1)%edgePolygon.Count].Y)/2;
            }
            foreach (Polygon o in openings) {
                float sumV = 0f;
                for (int i = 0; i < o.Count; i++) {
                    sumV += (o[(i+1)%o.Count].X*o[i].Y - o[i].X*o[(i+1)%o.Count].Y)/2;
                }
                areaOpenings.Add(sumV);
            }
            PointF centroid = new PointF(0f, 0f);
            float sumX = 0f;
            float sumY = 0f;
            float sumArea = 0f;
            int edgePolyCount = edgePolygon.Count;
            PointF edgePolyPoint;
            // Shoelace centroid sums use the cross term v = x[i]·y[i+1] − x[i+1]·y[i], so sumArea
            // ends as twice the signed area. For the 10×10 square the nonzero terms are v = 100
            // twice, giving sumX = 3000 and sumArea = 200.
            for (int i = 0; i < edgePolygon.Count; i++) {
                edgePolyPoint = edgePolygon[i];
                float v = edgePolyPoint.X * edgePolygon[(i + 1) % edgePolyCount].Y - edgePolygon[(i + 1) % edgePolyCount].X * edgePolygon[i].Y;
                sumX += (edgePolygon[(i + 1) % edgePolyCount].X + edgePolygon[i].X) * v;
                sumY += (edgePolygon[(i + 1) % edgePolyCount].Y + edgePolygon[i].Y) * v;
                sumArea += v;
            }
            float v2;
            PointF openingsPoint;
            int opsPolyCount;
            for (int i = 0; i < openings.Count; i++) {
                opsPolyCount = openings[i].Count;
                // An opening wound like the outer edge is subtracted in forward order. Otherwise
                // the else branch walks it backwards, so its terms carry the edge's sign and still
                // reduce the area instead of adding to it. Math.Sign throws on a NaN area.
                if (Math.Sign(areaEdge) == Math.Sign(areaOpenings[i])) {
                    for (int j = 0; j < openings[i].Count; j++) {
                        openingsPoint = openings[i][j];
                        v2 = openingsPoint.X * openings[i][(j + 1) % opsPolyCount].Y - openings[i][(j + 1) % opsPolyCount].X * openings[i][j].Y;
                        sumX -= (openings[i][(j + 1) % opsPolyCount].X + openings[i][j].X) * v2;
                        sumY -= (openings[i][(j + 1) % opsPolyCount].Y + openings[i][j].Y) * v2;
                        sumArea -= v2;
                    }
                } else {
                    // Reverse walk: j runs from Count down to 1, pairing point j mod Count with
                    // point j−1, which visits every edge of the opening once in the opposite
                    // direction. An empty opening skips both loops.
                    for (int j = openings[i].Count; j > 0; j--) {
                        openingsPoint = openings[i][j % opsPolyCount];
                        v2 = openingsPoint.X * openings[i][j - 1].Y - openings[i][j - 1].X * openings[i][j % opsPolyCount].Y;
                        sumX -= (openings[i][j - 1].X + openings[i][j % opsPolyCount].X) * v2;
                        sumY -= (openings[i][j - 1].Y + openings[i][j % opsPolyCount].Y) * v2;
                        sumArea -= v2;
                    }
                }
            }
            // Multiplying twice the area by 3 gives the 6·A divisor of the centroid formula, so
            // the square yields 3000 / 600 = 5. An empty edge polygon or a net area of 0 leads to
            // NaN or infinite coordinates.
            sumArea *= 3;
            centroid.X = sumX / sumArea;
            centroid.Y = sumY / sumArea;
            return centroid;
        }
    
        /// <summary>
        /// Eigenlast in kN/m².
        /// </summary>
        public double SelfWeight {
            // Setting SelfWeight while a material is assigned stores the value, but the getter
            // keeps returning the material's value until Material is cleared. LiveLoad and
            // CombinationCoefficient behave the same way.
            get {
                if (_material != null) {
                    return  _material.SelfWeight;
                }
                return _selfWeight;
            } set {
                _selfWeight = value;
            }
        }

        /// <summary>
        /// Verkehrslast in kN/m².
        /// </summary>
        public double LiveLoad {
            get {
                if (_material != null) {
                    return _material.LiveLoad;
                }
                return _liveLoad;
            } set {
                _liveLoad = value;
            }
        }

        /// <summary>
        /// Kombinationsbeiwert für Verkehrslast.
        /// </summary>
        public double CombinationCoefficient {
            get {
                if (_material != null) {
                    return _material.CombinationCoefficient;
                }
                return _combinationCoefficient;
            } set {
                _combinationCoefficient = value;
            }
        }

        /// <summary>
        /// Ist die Decke scheibenartig angenommen?
        /// </summary>
        public bool IsBraced {
            get {
                return _isBraced;
            } set {
                _isBraced = value;
            }
        }

        /// <summary>
        /// Deckentyp, und damit automatische Bestimmung von Lasten und weiteren Parametern.
        /// </summary>
        public int MaterialType {
            get {
                return _materialType;
            } set {
                _materialType = value;
            }
        }
        /// <summary>
        /// Assigning a material overrides the stored self weight, live load and combination
        /// coefficient and supplies the thickness. No getter here consults MaterialType.
        /// </summary>
        public MaterialSlab Material {
            get {
                return _material;
            } set {
                _material = value;
            }
        }
        /// <summary>
        /// Read-only; 0 when no material is assigned.
        /// </summary>
        public int Thickness {
            get {
                if (_material != null) {
                    return _material.Thickness;
                }
                return 0;
            }
        }
    }
}
