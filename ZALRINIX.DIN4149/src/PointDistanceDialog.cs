/*
 * Shows the ground floor of a Building, computes its stiffness midpoint and mass centroid, and
 * asks whether the two lie close together. The answer comes back through the Yes/No dialog result
 * of the buttons. The constructor loads drawing options from an XML file. When the form is shown,
 * a zoom and offset are fitted to the floor size, per-wall stiffness values are computed and
 * attached through CalcVals, and the labels are filled in. The panel's Paint handler then draws
 * the floor and marks both points, using the zoom, offset and points set by the Shown handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraEditors;

namespace ZALRINIX {
    public partial class PointDistanceDialog : XtraForm {
        /// <summary>
        /// Options are read from this file; if it does not exist, the defaults from the field
        /// initializer stay in place.
        /// </summary>
        private readonly string IniFile = Basics.UserPath + "\\zalrinix.ini.xml";
        private Building building;
        private Options options = new Options();
        private PointF stiffnessMidpoint = new PointF();
        private PointF massCentroid = new PointF();
        /// <summary>
        /// zoom is fitted in the Shown handler; scale is a fixed factor multiplied with zoom in
        /// every drawing transform.
        /// </summary>
        private float zoom = 1, scale = 0.5f;
        /// <summary>
        /// Pixel shift that centres the plan along the axis that has spare space.
        /// </summary>
        private PointF offset = new PointF(0, 0);

        /// <summary>
        /// Any exception while opening or deserializing closes the stream if it was opened and
        /// falls back to default options, so a bad file does not stop the dialog from opening.
        /// </summary>
        public PointDistanceDialog(Building b) {
            InitializeComponent();
            building = b;
            FileStream iniFile = null;
            try {
                if (File.Exists(IniFile)) {
                    iniFile = new FileStream(IniFile, FileMode.Open, FileAccess.Read);
                    XmlSerializer ser = new XmlSerializer(typeof(Options));
                    options = (Options)ser.Deserialize(iniFile);
                    iniFile.Close();
                }
            }
            catch (Exception) {
                if (iniFile != null) {
                    iniFile.Close();
                }
                options = new Options();
            }
        }
        /// <summary>
        /// Holds zero until the Shown handler has run; after that it is in the same unit as the
        /// labels.
        /// </summary>
        public PointF StiffnessMidpoint {
            get { return stiffnessMidpoint; }
        }
        public PointF MassCentroid {
            get { return massCentroid; }
        }
        private void PointDistanceDialog_Shown(object sender, EventArgs e) {
            calcIndicator.Visible = true;
            // Fitting happens only if the floor has a positive extent; otherwise zoom stays 1 and
            // offset stays 0. If just one extent is zero, its factor is infinite and Math.Min
            // picks the other one.
            if (building.floors[0].maxX > 0 || building.floors[0].maxY > 0) {
                SizeF space = SizeF.Subtract(floorPlan.Size, new SizeF(31, 31));
                // Anpassen an die Höhe
                float fh = space.Height / (float)building.floors[0].maxY;
                // Anpassen an die Breite
                float fw = space.Width / (float)building.floors[0].maxX;
                // Berechnen der max. Möglichen Vergrößerung
                float f = Math.Min(fw, fh) / scale;
                // Prüfen, ob das max. Gebäudemaß im Rahmen liegt
                if (f / 1.5F < 2000 && f * 1.5 > 0.02F) {
                    // Zoomfaktor setzen
                    this.zoom = f;
                    // Gebäude horizontal oder vertikal zentrieren
                    if (fw > fh) {
                        // Height limits the fit here, so the spare width is split to centre the
                        // plan horizontally.
                        offset = new PointF(space.Width / 2F - this.zoom * scale * (float)building.floors[0].maxX / 2F, 0F);
                    }
                    else {
                        // Example: an 859x556 panel leaves 828x525. With maxX 1000 and maxY 500,
                        // fh is 1.05 and fw is 0.828, so f is 1.656. Width limits the fit, so
                        // offset Y is 262.5 - 207 = 55.5.
                        offset = new PointF(0F, space.Height / 2F - this.zoom * scale * (float)building.floors[0].maxY / 2F);
                    }
                }
            }
            // Lets the calculating label paint before the loop below blocks the UI thread.
            Application.DoEvents();
            // Only the first floor is analysed; its centroid is used as the mass centroid.
            PointF centroid = building.floors[0].Centroid();
            PointF midPoint = new PointF();
            double sum1 = 0, sum2 = 0;
            double superstructureHeight = 0;
            // The total height of all floors, divided by 100, feeds the reduction of each wall's
            // moment of inertia.
            foreach (Floor oFloor in building.floors) {
                superstructureHeight += oFloor.Height / 100;
            }
            // A new object, so the stiffness sums start at zero instead of adding to earlier
            // CalcVals values.
            building.floors[0].CalcVals = new PDVals_Floor();
            PDVals_Floor floorVals = (PDVals_Floor)building.floors[0].CalcVals;
            foreach (Wall oWall in building.floors[0].walls) {
                // Non-supporting walls get no CalcVals and add nothing to either sum.
                if (oWall.IsSupporting) {
                    PDVals_Wall wallVals = new PDVals_Wall();
                    oWall.CalcVals = wallVals;
                    double ME = Convert.ToDouble(((MType)oWall.Material)["Elastizitätsmodul"]) * 1000;
                    double A = oWall.Length / 100 * (oWall.Width / 1000.0);
                    // alpha is the wall direction derived from its normal. Below, sin² and cos²
                    // split the reduced inertia between the axes; for example, alpha 0 puts all of
                    // it into I_y and none into I_x.
                    double alpha = oWall.NormalAngle - Math.PI / 2;
                    // The midpoint of the wall's endpoints, divided by 100 like its length.
                    wallVals.CentroidX = (oWall.X1s + (oWall.X2s - oWall.X1s) / 2) / 100;
                    wallVals.CentroidY = (oWall.Y1s + (oWall.Y2s - oWall.Y1s) / 2) / 100;
                    wallVals.MomentOfInertia = Math.Pow(oWall.Length / 100, 3) * (oWall.Width / 1000.0) / 12;
                    // ME appears in both the numerator and the denominator and cancels, so the
                    // reduction depends on I/(A·H²). Walls that are long relative to the building
                    // height are reduced most.
                    wallVals.ReducedMomentOfInertia = wallVals.MomentOfInertia / (1 + ((3.64 * ME * wallVals.MomentOfInertia) / (Math.Pow(superstructureHeight, 2) * 0.4 * ME * A)));
                    wallVals.I_x = wallVals.ReducedMomentOfInertia * Math.Pow(Math.Sin(alpha), 2);
                    wallVals.I_y = wallVals.ReducedMomentOfInertia * Math.Pow(Math.Cos(alpha), 2);
                    wallVals.BendingStiffnessX = wallVals.I_x * ME;
                    wallVals.BendingStiffnessY = wallVals.I_y * ME;
                    wallVals.BendingStiffness_ = wallVals.ReducedMomentOfInertia * ME;
                    // The sums are crossed. StiffnessX collects BendingStiffnessY, matching sum2's
                    // weights, and StiffnessY collects BendingStiffnessX, matching sum1's weights.
                    floorVals.StiffnessX += wallVals.BendingStiffnessY;
                    floorVals.StiffnessY += wallVals.BendingStiffnessX;
                    sum1 += wallVals.BendingStiffnessX * wallVals.CentroidX;
                    sum2 += wallVals.BendingStiffnessY * wallVals.CentroidY;
                }
            }
            // Each coordinate is a stiffness-weighted average of the wall centroids. With no
            // supporting walls, both the sum and the divisor are 0 and the result is NaN.
            midPoint.X = (float)(sum1 / floorVals.StiffnessY);
            midPoint.Y = (float)(sum2 / floorVals.StiffnessX);
            // Multiplying by 100 undoes the division of wall positions, giving the same unit as
            // the centroid and the [cm] headers.
            stiffnessMidpoint = new PointF(midPoint.X * 100, midPoint.Y * 100);
            massCentroid = centroid;
            stiffnessMidpointX.Text = string.Format("{0:f1}", stiffnessMidpoint.X);
            stiffnessMidpointY.Text = string.Format("{0:f1}", stiffnessMidpoint.Y);
            massPointX.Text = string.Format("{0:f1}", massCentroid.X);
            massPointY.Text = string.Format("{0:f1}", massCentroid.Y);
            // Distances are absolute per axis, not a straight-line length.
            deltaX.Text = string.Format("{0:f1}", Math.Abs(massCentroid.X - stiffnessMidpoint.X));
            deltaY.Text = string.Format("{0:f1}", Math.Abs(massCentroid.Y - stiffnessMidpoint.Y));
            calcIndicator.Visible = false;
            // Repaints so the markers use the new points, zoom and offset.
            floorPlan.Invalidate();
        }
        /// <summary>
        /// Any exception during painting is swallowed, which can leave the panel partly drawn.
        /// </summary>
        private void floorPlan_Paint(object sender, PaintEventArgs e) {
            try {
                if (building.floors.Count > 0) {
                    double maxX = building.floors[0].maxX;
                    double maxY = building.floors[0].maxY;
                    // The scroll area covers the scaled plan plus the 25-pixel margin and the
                    // offset, so scrollbars appear when the plan is larger than the panel.
                    floorPlan.AutoScrollMinSize = new Size((int)(maxX * zoom * scale + 25 + offset.X), (int)(maxY * zoom * scale + 25 + offset.Y));
                    // Flips Y so building coordinates grow upward, then moves the origin to the
                    // panel's bottom edge, or lower if the plan is taller, before adding the
                    // margin, scroll position and offset.
                    Matrix m = new Matrix(1, 0, 0, -1, 0, 0);
                    m.Translate(0, -1 * (float)Math.Max(floorPlan.Size.Height, building.floors[0].maxY * zoom * scale + 35));
                    m.Translate(25, 25);
                    // The Y scroll position is negated because the axis is flipped.
                    m.Translate(floorPlan.AutoScrollPosition.X, -1 * floorPlan.AutoScrollPosition.Y);
                    m.Translate(offset.X, offset.Y);
                    e.Graphics.Transform = m;
                    // Saved before scaling, so drawCoords draws its axes in pixels rather than
                    // building units.
                    GraphicsState basicState = e.Graphics.Save();
                    m.Scale(zoom * scale, zoom * scale);
                    e.Graphics.Transform = m;
                    Basics.drawFloor(e.Graphics, options.wallColors, building);
                    e.Graphics.Restore(basicState);
                    Basics.drawCoords(e.Graphics);
                    Pen oPen = new Pen(Color.Blue);
                    Pen oPen2 = new Pen(Color.Red);
                    Font oFont = new Font("Arial", 11);
                    // Steifigkeitsmittelpunkt
                    basicState = e.Graphics.Save();
                    // Scales, moves to the point in building units, then unscales, so the cross is
                    // always 8 pixels wide at any zoom.
                    m = (Matrix)e.Graphics.Transform.Clone();
                    m.Scale(zoom * scale, zoom * scale);
                    m.Translate(stiffnessMidpoint.X, stiffnessMidpoint.Y);
                    m.Scale(1 / (zoom * scale), 1 / (zoom * scale));
                    e.Graphics.Transform = m;
                    e.Graphics.DrawLine(oPen, -4, -4, 4, 4);
                    e.Graphics.DrawLine(oPen, -4, 4, 4, -4);
                    // Flips Y back so the letter stands upright, shifts it left by half the font
                    // height and places it above the cross.
                    Matrix m2 = new Matrix(1, 0, 0, -1, oFont.Height / -2F, 4 + oFont.Height);
                    Matrix m3 = (Matrix)e.Graphics.Transform.Clone();
                    m3.Multiply(m2);
                    e.Graphics.Transform = m3;
                    e.Graphics.DrawString("S", oFont, Brushes.Blue, 0, 0, StringFormat.GenericTypographic);
                    e.Graphics.Restore(basicState);
                    // Massenschwerpunkt
                    m = (Matrix)e.Graphics.Transform.Clone();
                    m.Scale(zoom * scale, zoom * scale);
                    m.Translate(massCentroid.X, massCentroid.Y);
                    m.Scale(1 / (zoom * scale), 1 / (zoom * scale));
                    e.Graphics.Transform = m;
                    e.Graphics.DrawLine(oPen2, -4, -4, 4, 4);
                    e.Graphics.DrawLine(oPen2, -4, 4, 4, -4);
                    m3 = (Matrix)e.Graphics.Transform.Clone();
                    // Same as for S, but this offset places M below the cross.
                    m2 = new Matrix(1, 0, 0, -1, oFont.Height / -2F, 11 - oFont.Height);
                    m3.Multiply(m2);
                    e.Graphics.Transform = m3;
                    e.Graphics.DrawString("M", oFont, Brushes.Red, 0, 0, StringFormat.GenericTypographic);
                    oFont.Dispose();
                    oPen.Dispose();
                    oPen2.Dispose();
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Per-floor stiffness totals attached to the first floor's CalcVals; the copy constructor
        /// copies both totals.
        /// </summary>
        private class PDVals_Floor {
            protected double _stiffnessX;
            protected double _stiffnessY;

            public PDVals_Floor() {
                _stiffnessX = _stiffnessY = 0;
            }
            public PDVals_Floor(PDVals_Floor orig) {
                _stiffnessX = orig._stiffnessX;
                _stiffnessY = orig._stiffnessY;
            }


            public double StiffnessX {
                get { return _stiffnessX; }
                set { _stiffnessX = value; }
            }
            public double StiffnessY {
                get { return _stiffnessY; }
                set { _stiffnessY = value; }
            }
        }

        /// <summary>
        /// Per-wall intermediate values from the Shown handler, stored on each supporting wall's
        /// CalcVals.
        /// </summary>
        private class PDVals_Wall {
            protected double _centroidX;
            protected double _centroidY;
            protected double _momentOfInertia;
            protected double _reducedMomentOfInertia;
            protected double _rMoI_x;
            protected double _rMoI_y;
            protected double _bendingStiffnessX;
            protected double _bendingStiffnessY;
            protected double _bendingStiffness_;

            public PDVals_Wall() {
                _centroidX = _centroidY = _momentOfInertia = 0;
                _reducedMomentOfInertia = _rMoI_x = _rMoI_y = 0;
                _bendingStiffnessX = _bendingStiffnessY = 0;
                _bendingStiffness_ = 0;
            }
            public PDVals_Wall(PDVals_Wall orig) {
                _centroidX = orig._centroidX;
                _centroidY = orig._centroidY;
                _momentOfInertia = orig._momentOfInertia;
                _reducedMomentOfInertia = orig._reducedMomentOfInertia;
                _rMoI_x = orig._rMoI_x;
                _rMoI_y = orig._rMoI_y;
                _bendingStiffnessX = orig._bendingStiffnessX;
                _bendingStiffnessY = orig._bendingStiffnessY;
                _bendingStiffness_ = orig._bendingStiffness_;
            }


            public double CentroidX {
                get { return _centroidX; }
                set { _centroidX = value; }
            }

            public double CentroidY {
                get { return _centroidY; }
                set { _centroidY = value; }
            }

            public double MomentOfInertia {
                get { return _momentOfInertia; }
                set { _momentOfInertia = value; }
            }

            public double ReducedMomentOfInertia {
                get { return _reducedMomentOfInertia; }
                set { _reducedMomentOfInertia = value; }
            }

            public double I_x {
                get { return _rMoI_x; }
                set { _rMoI_x = value; }
            }

            public double I_y {
                get { return _rMoI_y; }
                set { _rMoI_y = value; }
            }

            public double BendingStiffnessX {
                get { return _bendingStiffnessX; }
                set { _bendingStiffnessX = value; }
            }

            public double BendingStiffnessY {
                get { return _bendingStiffnessY; }
                set { _bendingStiffnessY = value; }
            }

            /// <summary>
            /// Stiffness from the reduced inertia before it is split between the axes.
            /// </summary>
            public double BendingStiffness_ {
                get { return _bendingStiffness_; }
                set { _bendingStiffness_ = value; }
            }
        }
    }
}
