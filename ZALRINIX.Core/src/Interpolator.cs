using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// Stellt einen Punkt mit Double-Koordinaten dar.
    /// </summary>
    public struct PointD : IComparable<PointD>, IEquatable<PointD> {
        /// <summary>
        /// Plain mutable struct: copies taken from a List&lt;PointD&gt; must be written back after
        /// changing X or Y.
        /// </summary>
        public double X;
        public double Y;

        public PointD(double x, double y) {
            X = x;
            Y = y;
        }
        public PointD(PointF p) {
            X = p.X;
            Y = p.Y;
        }
        public PointD(PointD p) {
            X = p.X;
            Y = p.Y;
        }

        // Methode zur Implementierung der Vergleichbarkeit von PointD-Objekten
        public bool Equals(PointD other) {
            // Equality looks at X only, so List.IndexOf finds a point by its X whatever its Y;
            // interpolatePoint relies on this.
            return (X == other.X);
        }

        public int CompareTo(PointD other) {
            // Orders by X only; Y is ignored, consistent with Equals.
            return X.CompareTo(other.X);
        }
    }

	/// <summary>
	/// Stellt eine Interaktionskurve dar.
	/// </summary>
	public struct Curve : IComparable<Curve> {
		/// <summary>
		/// Default value with Points == null, so isEmpty() is true; every failed interpolation
		/// hands this out.
		/// </summary>
		public static readonly Curve empty; // repräsentiert eine leere Kurve

        public double l2h;  // Schlankheitsverhältnis
        public double q;    // Auflast
        public List<PointD> Points; // Liste der Punkte i.d.Kurve

		// Konstruktor
        public Curve(double lengthToHeight, double q, IEnumerable<PointD> PointList) {
            this.l2h = lengthToHeight;
            this.q = q;

            // The points are copied into a new list, so clearing or changing the source list later
            // does not affect this curve. A null list gives an empty but non-null list, which
            // isEmpty() does not count as empty.
            if (PointList != null)
                this.Points = new List<PointD>(PointList);
            else
                this.Points = new List<PointD>();
        }

        /// <summary>
        /// Ermöglicht Kurven zu vergleichen und sie nach dem Schlankheitsverhältnis Lambda und anschließend nach der Auflast auf der Mauer q zu ordnen.
        /// </summary>
        /// <param name="other">Zweite Kurve die verglichen werden soll.</param>
        /// <returns>Zahl die beschreibt welche der beiden Kurven nach Lambda und q die "größere" Kurve ist, bzw. ob sie gleich sind.
        /// Kleiner Null genau dann, wenn die Kurve <code>this</code> "kleiner" ist als <paramref name="other"/>.
        /// Gleich Null genau dann, wenn beide Kurven "gleich" sind.
        /// Größer Null genau dann, wenn <paramref name="other"/> kleiner ist als <code>this</code>.
        /// </returns>
        public int CompareTo(Curve other) {
            // Sorts by l2h, then by q. Interpolate sorts all three curve lists this way, so when
            // they hold the same (l2h, q) keys, equal indices refer to the same wall
            // configuration.
            if (this.l2h.CompareTo(other.l2h) != 0)
                return this.l2h.CompareTo(other.l2h);
            else
                return this.q.CompareTo(other.q);
        }

		/// <summary>
		/// Gibt an ob eine Kurve leer ist.
		/// </summary>
		/// <returns>wahr wenn die Kurve kein gültiges Points-Objekt enthält.</returns>
		public bool isEmpty() {
			// Only a null list counts as empty; a constructed curve with zero points does not.
			return (null == Points);
		}
	}

	/// <summary>
	/// Stellt die Funktionalitäten zur Interpolation von zwei Interaktionskurven dar.
	/// </summary>
	public class Interpolator	{
		private List<Curve> capCurves;	// Tragfähigkeitskurven
		private List<Curve> dmpCurves;	// Abklingkurven
		private List<Curve> redCurves;	// Abminderungsfaktorkurven

		private double l2h;	  // Schlankheitsverhältnis
		private double q;	  // Auflast
		/// <summary>
		/// Compared against the distance in which q is scaled by maxL2h / maxQ (see Interpolate).
		/// </summary>
		private double radius;  // Minimal akzeptierter Abstand von eigenem Datenpunkt zur Kurve

		// Globale Maxima:
		private double maxL2h; // Maximum von l/h
		private double maxQ; // Maximum von q

		public Interpolator() {
			this.capCurves = new List<Curve>();
			this.dmpCurves = new List<Curve>();
			this.redCurves = new List<Curve>();

			this.l2h	  = 0.0;
			this.q		  = 0.0;
			this.radius	  = 0.0;
			this.maxL2h	  = 0.0;
			this.maxQ	  = 0.0;
		}
		/// <summary>
        /// Konstruktor zur Erzeugung des Interpolators mit den wichtigsten Parametern.
		/// </summary>
        /// <param name="capCurveList">Liste der Tragfähigkeitskurven.</param>
        /// <param name="dmpCurveList">Liste der Abklingkurven</param>
		/// <param name="redCurveList">Liste der Abminderungsfaktoren</param>
		/// <param name="lengthToHeight">Das Schlankheitsverhältnis.</param>
		/// <param name="minDist">Der minimale Abstand zweier Punkte, die beim Interpolieren verwendet werden sollen.</param>
		/// <param name="q">Die Auflast auf der Stütze.</param>
		public Interpolator(IEnumerable<Curve> capCurveList, IEnumerable<Curve> dmpCurveList, IEnumerable<Curve> redCurveList, double lengthToHeight, double q, double minDist) {
			// The sequences are copied into new lists, so the in-place sorting in Interpolate
			// leaves the caller's order untouched.
			this.capCurves = new List<Curve>(capCurveList);
			this.dmpCurves = new List<Curve>(dmpCurveList);
			this.redCurves = new List<Curve>(redCurveList);

			this.l2h		= lengthToHeight;
            this.q          = q;
			this.radius	= minDist;
			this.maxL2h		= 0.0;
			this.maxQ		= 0.0;

			// Maxima come from the capacity curves only; they set the q scaling and the long-wall
			// limit.
			foreach (var curve in capCurves) {
				this.maxL2h = Math.Max(maxL2h, curve.l2h);
				this.maxQ = Math.Max(maxQ, curve.q);
			}
		}

		/// <summary>
		/// Erzeugt eine neue Kurve in der Liste der Tragfähigkeitskurven-Liste.
		/// </summary>
		/// <param name="c">Die Kurve, die in die Liste eingetragen werden soll.</param>
		public void AddCapCurve(Curve c) {
			// Keeps maxL2h and maxQ current so the scaling and the long-wall check see the new
			// curve.
			this.capCurves.Add(c);
			maxL2h = Math.Max(maxL2h, c.l2h);
			maxQ = Math.Max(maxQ, c.q);
		}
        
		/// <summary>
		/// Erzeugt eine neue Kurve in der Liste der Abminderungsfaktoren.
		/// </summary>
		/// <param name="c">Die Kurve, die in die Liste eingetragen werden soll.</param>
		public void AddRedCurve(Curve c) {
			this.redCurves.Add(c);
			maxL2h = Math.Max(maxL2h, c.l2h);
			maxQ = Math.Max(maxQ, c.q);
		}
        
		/// <summary>
		/// Setzt den l/h-Wert des Interpolators.
		/// </summary>
		public double LengthToHeight {
			set {
				l2h = value;			
			}
		}

		/// <summary>
		/// Setzt den q-Wert des Interpolators.
		/// </summary>
		public double Q {
			set {
				q = value;
			}
		}

		/// <summary>
		/// Setzt den Radius-Wert des Intepolators
		/// </summary>
		public double Radius {
			set {
				radius = value;
			}
		}
        
		/// <summary>
		/// Interpoliert zwischen den Kurven unter den oben angegebenen Parametern.
		/// </summary>
		/// <returns>Status der Interpolation.</returns>
		public InterpolationStatus Interpolate(out Curve cCurve, out Curve dCurve, out Curve rCurve, InterpolationWFMode mode, double constant) {
			// Every exception, including the ones thrown below, ends in the catch block: it shows
			// a message box and returns failed with all three curves empty. l2hTooSmall is
			// returned without a message.
			try {

                List<double> dist = new List<double>(capCurves.Count);
                List<double> factors = new List<double>(capCurves.Count);
                double sum = 0.0;

                // The three lists must have the same non-zero length, because index i must mean
                // the same configuration in all of them.
                if (capCurves.Count == redCurves.Count && capCurves.Count == dmpCurves.Count && capCurves.Count > 0) {
                    capCurves.Sort();
                    dmpCurves.Sort();
                    redCurves.Sort();

                    // isInterpolation starts its hull at capCurves[0], so the sort must come
                    // first.
                    if (isInterpolation()) {
                        // Brings q onto the scale of l2h. Example: maxL2h = 4 and maxQ = 2 give a
                        // factor of 2, so a q difference of 0.5 weighs like an l2h difference of
                        // 1.
                        double landscapeFormatFactor = maxL2h / maxQ;
                        foreach (var c in capCurves) {
                            double d = Math.Sqrt(Math.Pow(c.l2h - l2h, 2) + Math.Pow(landscapeFormatFactor * (c.q - q), 2));
                            dist.Add(d);
                            // Close enough to a stored point: that curve is returned unrounded.
                            // Its Points list is shared with the stored curve.
                            if (d <= radius) {
                                cCurve = c;
                                // The capacity, damping and reduction lists were sorted by the
                                // same key, so this index selects the matching damping and
                                // reduction curves.
                                dCurve = dmpCurves[capCurves.IndexOf(c)];
                                rCurve = redCurves[capCurves.IndexOf(c)];
                                return InterpolationStatus.OK;
                            }
                        }
                        // Reached only when every distance exceeds radius, so with radius >= 0 the
                        // reciprocal weight never divides by a zero distance.
                        foreach (double d in dist) {
                            double actual = d;
                            double val = 0.0;
                            switch(mode){
                                case InterpolationWFMode.exponential:
                                    {
                                        // Example: constant = 2 and d = 0.5 give e^-1 ≈ 0.368;
                                        // nearer curves weigh more.
                                        val = Math.Exp(-1 * constant * actual);
                                        break;
                                    }
                                case InterpolationWFMode.reciprocal:
                                    {
                                        // Example: constant = 2 and d = 0.5 give 1.0.
                                        val = 1.0 / (constant * actual);
                                        break;
                                    }
                            }
                            // Any other mode contributes a weight of 0.
                            factors.Add(val);
                        }
                        // The weight sum is used as the divisor, so the weights act as fractions
                        // that add up to 1.
                        foreach (double d in factors) {
                            double actual = d;
                            sum += actual;
                        }
                        // Um wollen wir nicht über alle Punkte der Kurve interpolieren. Sonst gibt es ein komisches Treppenmuster.
                        cCurve = ComputeInterpolation(capCurves, factors, sum, 0.02);
                        dCurve = ComputeInterpolation(dmpCurves, factors, sum, 0.02);
                        rCurve = ComputeInterpolation(redCurves, factors, sum, 0.0);

                        // am Ende des Interpolationsvorgangs noch runden!
                        for (var i = 0; i < cCurve.Points.Count; i++) {
                            // PointD is a struct, so the copy is modified and stored back;
                            // assigning to Points[i].X directly would not compile.
                            var cp = cCurve.Points[i];
                            cp.X = Math.Round(cp.X, 4, MidpointRounding.AwayFromZero);
                            cp.Y = Math.Round(cp.Y, 2, MidpointRounding.AwayFromZero);
                            cCurve.Points[i] = cp;
                        }
                        for (var i = 0; i < dCurve.Points.Count; i++) {
                            var cp = dCurve.Points[i];
                            cp.X = Math.Round(cp.X, 4, MidpointRounding.AwayFromZero);
                            // Damping values keep 4 decimals; capacity and reduction values keep
                            // 2.
                            cp.Y = Math.Round(cp.Y, 4, MidpointRounding.AwayFromZero);
                            dCurve.Points[i] = cp;
                        }
                        for (var i = 0; i < rCurve.Points.Count; i++) {
                            var cp = rCurve.Points[i];
                            cp.X = Math.Round(cp.X, 4, MidpointRounding.AwayFromZero);
                            cp.Y = Math.Round(cp.Y, 2, MidpointRounding.AwayFromZero);
                            rCurve.Points[i] = cp;
                        }
                        return InterpolationStatus.OK;
                    } else {
                        // capCurves is sorted, so capCurves[0] holds the smallest stored l2h.
                        if (l2h < capCurves[0].l2h) {
                            cCurve = dCurve = rCurve = Curve.empty;
                            return InterpolationStatus.l2hTooSmall;
                        }
                        // Outside the hull but not below the smallest l2h: either l2h is above
                        // maxL2h, or q is out of reach.
                        switch (this.doLongWall(out cCurve, out dCurve, out rCurve, mode, constant)) {
                            case longWallInterpolationStatus.longWallQValTooBig: {
                                    cCurve = dCurve = rCurve = Curve.empty;
                                    // Thrown inside the try, so the catch below shows this text
                                    // and returns failed.
                                    throw new ApplicationException("Eine der benötigten Kapazitätskurven kann wegen zu großer oder\nzu kleiner Auflast nicht aus der Datenbank berechnet werden!\nNachweis für die eingegebene Wandkonfiguration nicht möglich!\n\n"
                                        + String.Format("l/h = {0}\nq = {1} N/mm²",l2h,q));
                                }
                            case longWallInterpolationStatus.ok: {
                                    return InterpolationStatus.OK;
                                }
                            // miniWallQValTooBig ends up here; any message was already shown by
                            // the nested Interpolate.
                            default: {
                                    return InterpolationStatus.failed;
                                }

                        }

                    }
                } else {
                    cCurve = dCurve = rCurve = Curve.empty;
                    if(capCurves.Count == 0) throw new Exception("Die Datenbank enthält keine Daten für die gewählte Mauerwerkskombination!");
                    else throw new Exception("Die Datenbank ist beschädigt!");
                }
            } catch (Exception e) {
                XtraMessageBox.Show(e.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                cCurve = dCurve = rCurve = Curve.empty; return InterpolationStatus.failed;
            }
        }
        
        private enum longWallInterpolationStatus { ok, longWallQValTooBig, miniWallQValTooBig };
        /// <summary>
        /// For l2h above maxL2h, interpolates along q among the curves at maxL2h, then scales the
        /// capacity values by l2h / maxL2h. Any l2h at or below maxL2h reaching this point lies
        /// outside the hull in q and is rejected.
        /// </summary>
        private longWallInterpolationStatus doLongWall(out Curve cCurve, out Curve dCurve, out Curve rCurve, InterpolationWFMode mode, double constant) {
            // interpoliere cCurve, dCurve und rCurve für den maximal möglichen l2h-Wert:
            // Liste von Tragfähigkeitskurven die aus dieser Orientierung kommen:
            if (l2h > maxL2h) {
                // The same index is taken from all three lists, keeping capacity, damping and
                // reduction curves paired.
                List<Curve> capCurveTmp = new List<Curve>();
                List<Curve> dmpCurveTmp = new List<Curve>();
                List<Curve> redCurveTmp = new List<Curve>();
                for (int i = 0; i < capCurves.Count; i++) {
                    if (capCurves[i].l2h == maxL2h) {
                        capCurveTmp.Add(capCurves[i]);
                        dmpCurveTmp.Add(dmpCurves[i]);
                        redCurveTmp.Add(redCurves[i]);
                    }
                }
                // The nested interpolator computes its maxima from these curves only, so it fails
                // when q lies outside their q range.
                Interpolator oneDimension = new Interpolator(capCurveTmp, dmpCurveTmp, redCurveTmp, maxL2h, q, radius);
                // The returned status is not used; emptiness of the outputs decides instead.
                oneDimension.Interpolate(out cCurve, out dCurve, out rCurve, mode, constant);
                if (!cCurve.isEmpty() && !dCurve.isEmpty() && !rCurve.isEmpty()) {
                    cCurve = new Curve(cCurve.l2h, cCurve.q, cCurve.Points);
                    for (int i = 0; i < cCurve.Points.Count; i++) {
                        var pt = cCurve.Points[i];
                        // Only capacity Y values are scaled. Example: maxL2h = 2 and l2h = 3
                        // multiply each Y by 1.5. Damping and reduction curves stay as computed at
                        // maxL2h.
                        pt.Y = Math.Round(pt.Y * (l2h / maxL2h), 2, MidpointRounding.AwayFromZero);
                        cCurve.Points[i] = pt;
                    }
                    return longWallInterpolationStatus.ok;
                } else {
                    cCurve = dCurve = rCurve = Curve.empty;
                    return longWallInterpolationStatus.miniWallQValTooBig;
                }
            } else {
                cCurve = dCurve = rCurve = Curve.empty;
                return longWallInterpolationStatus.longWallQValTooBig;
            }
        }

		/// <summary>
		/// Die eigentliche Interpolations-Methode.
		/// </summary>
		/// <param name="curves">Die zu interpolierenden Kurven.</param>
		/// <param name="factors">Die für die Interpolation benötigten Faktoren.</param>
		/// <param name="fSum">Die für die Interpolation benötigte Summe.</param>
		/// <param name="resolution">x-Schrittweite der Ergebniskurve (0 = keine Neuabtastung), um Treppenmuster zu vermeiden.</param>
		/// <returns>Die interpolierte Kurve.</returns>
        private Curve ComputeInterpolation(List<Curve> curves, List<double> factors, double fSum, double resolution) {
			// factors must contain one weight per curve, in the same order, and every curve needs
			// at least one point.
			int i, j, j_max = 0;
            Curve interpolation  = new Curve(this.l2h, this.q, null);
			double ax = 0.0, ay = 0.0;

			foreach (var curve in curves)
				j_max = Math.Max(j_max, curve.Points.Count);

			interpolation.Points = new List<PointD>(j_max);

            for (i = 0; i < j_max; i++) {
				ax = ay = 0.0;
            	for (j = 0; j < curves.Count; j++) {
            		PointD p = new PointD();
            		// Each curve is sampled at the same fraction of its own x range. Example:
            		// curves ending at 0.4 and 0.6, halfway through, give x = 0.2 and 0.3; with
            		// equal weights the result point has X = 0.25.
            		p.X = (i / (j_max - 1.0)) * curves[j].Points[curves[j].Points.Count - 1].X; // (i*step)
					p.Y = interpolatePoint(curves[j], p.X);
					// berechne Defizit auf der x-Achse:
                    ax += factors[j] * p.X;
					// berechne Defizit auf der y-Achse
                    ay += factors[j] * p.Y;
                }

                // Both coordinates are weighted averages, so the result's x range lies between the
                // source curves' ranges.
                interpolation.Points.Add(new PointD(ax / fSum, ay / fSum));
            }
			// tastet die Kurve in x-Schritten der Größe resolution neu ab
            if (resolution != 0.0 && interpolation.Points.Count > 0) {
                // The constructor copies the points, so clearing interpolation.Points afterwards
                // still leaves t intact.
                Curve t = new Curve(this.l2h, this.q, interpolation.Points);
                interpolation.Points.Clear();
                // Samples start at 0 and stop before the last X. x grows by repeated addition, so
                // rounding can change the sample count by one near the end.
                for (double x = 0; x < t.Points[t.Points.Count-1].X; x += resolution)
                    interpolation.Points.Add(new PointD(x, interpolatePoint(t, x)));

            }
            return interpolation;
        }

		/// <summary>
		/// Berechnet die Y-Koordinate einer x-Koordinate.
		/// </summary>
		/// <param name="c">Die Kurve.</param>
		/// <param name="x">Die x-Koordinate.</param>
		/// <returns>Die (linear interpolierte) y-Koordinate.</returns>
		private double interpolatePoint(Curve c, double x) {
		    // Points must ascend in X, and x must lie between the first and the last X; otherwise
		    // the search below indexes outside the list and throws.
		    double su = 0.0;

			// überprüfe zuerst, ob der gewünschte X-Wert in der Liste der anliegenden X-Werte vorhanden ist:
			int l = c.Points.IndexOf(new PointD(x, 0.0));
            // Matches on X alone (see PointD.Equals), so an exact hit returns that point's Y
            // unchanged.
            if (l > -1)
                su = c.Points[l].Y; // gefunden
            else {
                int x_i = 0;
                
                // Stops at the first point with X >= x.
                while (c.Points[x_i].X < x) 
                    x_i++;

                PointD p0 = c.Points[x_i];
                // No exact hit, so p1.X < x < p0.X: the slope never divides by zero. x_i must be
                // at least 1, which holds when x exceeds the first X.
                PointD p1 = c.Points[x_i - 1];

                double steigung = (p0.Y - p1.Y) / (p0.X - p1.X);
                su = p1.Y + (steigung * (x - p1.X));
			}
            return su;
        }

        /// <summary>
        /// Die eigentliche Stuettmauern-Interpolator-Methode.
        /// </summary>
        /// <returns>True Interpolation möglich, False Stützung anstatt Interpolation</returns>
        private bool isInterpolation() {
            // Builds the convex hull of the unscaled (l2h, q) pairs by gift wrapping and tests
            // whether the wall's point lies inside or on it.
            List<Curve> polygon = new List<Curve>();
            Curve c;
            int i = 0;
            double phi1 = 0.0, phiMin = 0.0, dphi = 0.0;
            int iNextMin = 0;

            if (capCurves.Count > 1) {
                // After sorting this has the smallest l2h and, among those, the smallest q, so it
                // is always a hull corner.
                c = new Curve(capCurves[0].l2h, capCurves[0].q, null);
                polygon.Add(c);
                // phi1 holds the negated previous heading; π/2 stands for arriving downward, so
                // the first step turns toward the lower hull and the hull is traced
                // counterclockwise.
                phi1 = Math.PI / 2.0;
                do {
                    phiMin = 2.0 * Math.PI;
                    foreach (var cc in capCurves) {
                        if (cc.l2h != polygon[i].l2h || cc.q != polygon[i].q) {
                            var l2hdiff = cc.l2h - polygon[i].l2h;
                            var qdiff = cc.q - polygon[i].q;
                            var dist = Math.Sqrt(Math.Pow(l2hdiff, 2) + Math.Pow(qdiff, 2));
                            double phi = 0;
                            if (dist != 0){
                                // Acos yields [0, π]; mirroring for negative qdiff gives a full
                                // heading in [0, 2π).
                                phi = Math.Acos(l2hdiff / dist);
                                if (qdiff < 0)
                                    phi = (2 * Math.PI) - phi;
                            }
                            // Counterclockwise turn from the previous heading, brought into [0,
                            // 2π). Example: previous heading 0 and candidate heading π/2 give π/2.
                            // The smallest turn is the next hull corner.
                            double dphi1 = ((2 * Math.PI) + (phi + phi1) % (2 * Math.PI)) % (2 * Math.PI);

                            if (dphi1 < phiMin) {
                                phiMin = dphi1;
                                dphi = phi;
                                iNextMin = capCurves.IndexOf(cc);
                            }
                        }
                    }
                    c = new Curve(capCurves[iNextMin].l2h, capCurves[iNextMin].q, null);
                    polygon.Add(c);
                    i++;
                    // Stored negated, so adding it in the turn formula subtracts the previous
                    // heading.
                    phi1 = -1.0 * dphi;
                } while (c.l2h != polygon[0].l2h || c.q != polygon[0].q);
                bool pointInPolygon = true;
                decimal ax = 0;
                // Shoelace formula over the closed hull; an area of zero means all curve points
                // lie on one line.
                for (int j = 0; j < polygon.Count - 1; j++)
                    ax += (Convert.ToDecimal(polygon[j].l2h) - Convert.ToDecimal(polygon[j + 1].l2h)) * (Convert.ToDecimal(polygon[j].q) + Convert.ToDecimal(polygon[j + 1].q)) / 2;
                ax = Math.Abs(ax);
                if (ax == 0) {
                    // Collinear case. Off maxL2h, only a line at q = maxQ is accepted, and the
                    // wall must sit on it between the first corner and maxL2h.
                    if (polygon[0].l2h != maxL2h) {
                        if (polygon[0].q == maxQ) {
                            pointInPolygon = q == polygon[0].q && l2h >= polygon[0].l2h && l2h <= maxL2h;
                        } else
                            pointInPolygon = false;
                    } else {
                        // All points share l2h = maxL2h, so the line is vertical; the wall must
                        // have that l2h and a q within the stored range.
                        double tmpQ = Math.Min(polygon[0].q, polygon[1].q);
                        pointInPolygon = l2h == maxL2h && q >= tmpQ && q <= maxQ;
                    }
                } else {
                    // Cross product of edge j→j+1 with the vector to the wall point. It is >= 0
                    // for all edges only when the point is inside or on the counterclockwise hull.
                    // Decimal lets values on an edge cancel to exactly zero.
                    for (int j = 0; j < polygon.Count - 1; j++)
                        pointInPolygon &= 0 <= (Convert.ToDecimal(polygon[j].l2h) * Convert.ToDecimal(polygon[j + 1].q) + Convert.ToDecimal(polygon[j + 1].l2h) * Convert.ToDecimal(q) + Convert.ToDecimal(l2h) * Convert.ToDecimal(polygon[j].q)
                            - Convert.ToDecimal(polygon[j + 1].l2h) * Convert.ToDecimal(polygon[j].q) - Convert.ToDecimal(l2h) * Convert.ToDecimal(polygon[j + 1].q) - Convert.ToDecimal(polygon[j].l2h) * Convert.ToDecimal(q));
                }
                return pointInPolygon; // true = Interpolation, false = Stützung
            } else {// nur eine Kurve: Interpolation nur innerhalb des Radius
                // A single curve covers only points within radius of it; q is not scaled here.
                if (Math.Sqrt(Math.Pow(capCurves[0].l2h - l2h, 2) + Math.Pow(capCurves[0].q - q, 2)) <= radius) {
                    return true;
                } else {
                    return false;
                }
            }
        }
    }
}
