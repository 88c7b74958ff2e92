using System;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// Stellt einen Vektor im zweidimensionalen Raum dar.
    /// </summary>
    public class Vector2D
    {
        public double v1;
        public double v2;
        /// <summary>
        /// Konstruktor zur Definition des Vektors durch Punkte im zweidimensionalen Raum.
        /// </summary>
        /// <param name="p1">Erster Punkt des zu erzeugenden Vektors.</param>
        /// <param name="p2">Zweiter Punkt des zu erzeugenden Vektors.</param>
        public Vector2D(PointF p1, PointF p2)
        {
            // Vector from p1 to p2. The difference is taken in float before being widened to
            // double.
            this.v1 = (double)(p2.X - p1.X);
            this.v2 = (double)(p2.Y - p1.Y);
        }
        /// <summary>
        /// Konstruktor zur Erlangung einer instanz von double
        /// </summary>
        /// <param name="v1">Erste Komponente.</param>
        /// <param name="v2">Zweite Komponente.</param>
        public Vector2D(double v1, double v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }
        /// <summary>
        /// Kopie-Konstruktor
        /// </summary>
        /// <param name="v">Zu kopierender Vektor.</param>
        public Vector2D(Vector2D v)
        {
            v1 = v.v1;
            v2 = v.v2;
        }
        /// <summary>
        /// Leaves both components at 0.
        /// </summary>
        public Vector2D()
        {

        }
        /// <summary>
        /// Addition zweier Vektoren im zweidimensionalen Raum.
        /// </summary>
        /// <param name="a">Erster Vektor.</param>
        /// <param name="b">Zweiter Vektor.</param>
        /// <returns>Summe aus beiden Vektoren.</returns>
        public static Vector2D operator +(Vector2D a, Vector2D b)
        {
            Vector2D ret = new Vector2D();
            ret.v1 = a.v1 + b.v1;
            ret.v2 = a.v2 + b.v2;
            return ret;
        }
        /// <summary>
        /// Subtraktion zweier Vektoren im zweidimensionalen Raum.
        /// </summary>
        /// <param name="a">Erster Vektor.</param>
        /// <param name="b">Zweiter Vektor.</param>
        /// <returns>Oerator 'minus'.</returns>
        public static Vector2D operator -(Vector2D a, Vector2D b)
        {
            Vector2D ret = new Vector2D();
            ret.v1 = (a.v1 - b.v1);
            ret.v2 = (a.v2 - b.v2);
            return ret;
        }
        /// <summary>
        /// Multiplikation eines Vektors in einem zweidimensionalen Raum mit einem Skalar.
        /// </summary>
        /// <param name="s">Skalar.</param>
        /// <param name="a">Vektor.</param>
        /// <returns>Vektor.</returns>
        public static Vector2D operator *(double s, Vector2D a)
        {
            Vector2D v = new Vector2D();
            v.v1 = s * a.v1;
            v.v2 = s * a.v2;
            return v;
        }
        /// <summary>
        /// Berechnung des ein Vektor-Skalar-Produkts zweier Vektoren im zweidimensionalen Raum.
        /// </summary>
        /// <param name="a">Erster Vektor.</param>
        /// <param name="b">Zweiter Vektor.</param>
        /// <returns>Ein double.</returns>
        public static double operator *(Vector2D a, Vector2D b)
        {
            // Dot product, not a componentwise product.
            return (a.v1 * b.v1 + a.v2 * b.v2);
        }
        /// <summary>
        /// Berechnung des Betrages eines Vektors.
        /// </summary>
        /// <param name="a">Vektor.</param>
        /// <returns>Ein double, welches den Betrag des Vektors wideerspiegelt.</returns>
        public static double operator !(Vector2D a)
        {
            // Operator ! returns the length (Euclidean norm), not a logical negation.
            return (Math.Sqrt(a.v1*a.v1+a.v2*a.v2));
        }
        /// <summary>
        /// Methode zur Berechnung des Winkels zwischen zwei Vektoren im zweidimensionalen Raum.
        /// </summary>
        /// <param name="b">Gegebener Vektor.</param>
        /// <returns>Ein Double, der den Winkel im Bogenmaß widerspiegelt.</returns>
        public double angle(Vector2D b)
        {
            double formel1=this*b;
            double formel2=!this * !b;
            // Unsigned angle in [0, π]. A zero-length vector gives 0/0, and the result is NaN.
            return (Math.Acos(formel1/formel2));
        }

        public Vector2D rotate(double angle)
        {
            Vector2D retVector = new Vector2D();
            // Rotates clockwise in y-up axes. Example: (1, 0) rotated by π/2 becomes (0, -1).
            retVector.v1 = Math.Cos(angle) * v1 + Math.Sin(angle) * v2;
            retVector.v2 = -Math.Sin(angle) * v1 + Math.Cos(angle) * v2;
            return retVector;
        }
        public Vector2D rotate(double angle, Vector2D startV)
        {
            // Same rotation, but about startV instead of the origin. Example: (2, 1) about (1, 1)
            // by π/2 gives (1, 0).
            Vector2D buf = new Vector2D();
            Vector2D retVector = new Vector2D();
            buf = this - startV;
            retVector.v1 = Math.Cos(angle) * buf.v1 + Math.Sin(angle) * buf.v2;
            retVector.v2 = -Math.Sin(angle) * buf.v1 + Math.Cos(angle) * buf.v2;
            retVector += startV;
            return retVector;
        }
    }
}
