using System;
using System.Collections.Generic;
using System.Drawing;


namespace ZALRINIX
{
	/// <summary>
	/// Point list whose closing edge, from the last point back to the first, is implied. isSimple,
	/// overlaps and wallCheck append the first point for the call and remove it before returning.
	/// </summary>
	public class Polygon : List<PointF>
  {
    #region required
    public Polygon() : base() { }
    public Polygon(int capacity) : base(capacity) { }
    public Polygon(List<PointF> pointList) : base(pointList) { }
    /// <summary>
    /// Shoelace sum over all edges, including the closing one; the absolute value makes the winding
    /// direction irrelevant. Example: square (0,0),(2,0),(2,2),(0,2) gives 4. Fewer than three
    /// points give 0.
    /// </summary>
    public double Area()
    {
      double A = 0;

      for (int i = 0; i < this.Count; i++)
      {
        A = A + (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2;
      }//for

      A = Math.Abs(A);
      return A;
    }//Area()
    #endregion required

    #region public
    /// <summary>
    /// Determines, if two edges between two points intersect, using a vector
    /// decision algorithm
    /// </summary>
    /// <param name="e1start">Edge 1 start point</param>
    /// <param name="e1end">Edge 1 end point</param>
    /// <param name="e2start">Edge 2 start point</param>
    /// <param name="e2end">Edge 2 start point</param>
    /// <returns>true, if the intersect, false otherwise</returns>
    private bool edgesIntersect(PointF e1start, PointF e1end, PointF e2start, PointF e2end)
    {
      SizeF hv;
      PointF v2, c1, c2;
      float 
        t1,
        t2;

      //shift vector origions into one point
      hv = new SizeF(e2start);
      v2 = PointF.Subtract(e2end, hv);

      c1 = PointF.Subtract(e1start, hv);
      c2 = PointF.Subtract(e1end, hv);

      //Vector determination
      t1 = v2.X * c1.Y - v2.Y * c1.X;
      t2 = v2.X * c2.Y - v2.Y * c2.X;
      if ((t1 < 0 && t2 > 0) || (t1 > 0 && t2 < 0))
      {
        hv = new SizeF(e1start);
        v2 = PointF.Subtract(e1end, hv);

        c1 = PointF.Subtract(e2start, hv);
        c2 = PointF.Subtract(e2end, hv);

        t1 = v2.X * c1.Y - v2.Y * c1.X;
        t2 = v2.X * c2.Y - v2.Y * c2.X;
        if ((t1 < 0 && t2 > 0) || (t1 > 0 && t2 < 0))
          return true;
      }//if

      return false;
    }//edgesIntersect()

    /// <summary>
    /// Tests, if the polygon is simple - all line segments are distinct.
    /// </summary>
    /// <returns>true if simple, false otherwise</returns>
    public bool isSimple()
    {
      bool rv = true;
      PointF firstPoint;

      if (this.Count == 0)
        return true;

      firstPoint = new PointF(this[0].X, this[0].Y);
      this.Add(firstPoint);

      for (int a = 0; a < this.Count - 1; a++)
      {
        // Starting at a + 2 skips the neighbouring edge, which always shares a point with edge a.
        for (int b = a + 2; b < this.Count - 1; b++)
        {
          if (edgesIntersect(this[a], this[a + 1], this[b], this[b + 1]))
          {
            rv = false;
            break;
          }//if
        }//for
        if (!rv)
          break;
      }//for

      this.RemoveAt(this.Count - 1);

      return rv;
    }//isSimple()

    /// <summary>
    /// Tests if two polygons overlap along their edges.
    /// </summary>
    /// <param name="other">the polygon to test with this polygon</param>
    /// <returns>true if they overlap, false otherwise</returns>
    public bool overlaps(Polygon other)
    {
      bool rv = false;
      PointF firstThis, firstOther;

      //abort, if one or more of the polies are empty
      if (this.Count == 0 || other.Count == 0)
        return false;

      firstThis = new PointF(this[0].X, this[0].Y);
      firstOther = new PointF(other[0].X, other[0].Y);
      this.Add(firstThis);
      other.Add(firstOther);

      for (int a = 0; a < this.Count - 1; a++)
      {
        for (int b = 0; b < other.Count - 1; b++)
        {
          if (edgesIntersect(this[a], this[a + 1], other[b], other[b + 1]))
          {
            rv = true;
            break;
          }//if
        }//for
        if (rv)
          break;
      }//for

      this.RemoveAt(this.Count - 1);
      other.RemoveAt(other.Count - 1);

      return rv;
    }//overlaps()

    /// <summary>
    /// Determines the location of a given point within a polygon.
    /// </summary>
    /// <param name="p">The point to be located</param>
    /// <returns></returns>
    public Point2PolyRelation whereIs(PointF p)
    {
      Point2PolyRelation rv = Point2PolyRelation.outside;
      int j, i;
  
      // j trails i, so every edge is visited, including the closing one.
      for (i = 0, j = this.Count - 1; i < this.Count; j = i++)
      {
        //Test if p lies on the point or line between
        if ((p.X >= this[i].X && p.X <= this[j].X) || (p.X <= this[i].X && p.X >= this[j].X))
        {
          if ((p.Y >= this[i].Y && p.Y <= this[j].Y) || (p.Y <= this[i].Y && p.Y >= this[j].Y))
          {
            if (0 == Math.Round((float)((this[i].X - this[j].X) * (p.Y - this[j].Y) - (p.X - this[j].X) * (this[i].Y - this[j].Y)), 6))
            {
              rv = Point2PolyRelation.onBorder;
              break;
            }
          }
        }

        // The half-open y test counts a vertex shared by two edges only once, and it ensures the
        // two y values differ before the division.
        if (((this[i].Y <= p.Y) && (p.Y < this[j].Y)) ||
          ((this[j].Y <= p.Y) && (p.Y < this[i].Y)))
        {
          // Each edge crossing to the right of p flips between inside and outside (even-odd rule).
          if ( p.X < ((((this[j].X - this[i].X) * (p.Y - this[i].Y)) / (this[j].Y - this[i].Y)) + this[i].X))
          {
            if (Point2PolyRelation.outside == rv)
              rv = Point2PolyRelation.inside;
            else if (Point2PolyRelation.inside == rv)
              rv = Point2PolyRelation.outside;
          }//if
        }//if
      } //for (i, j)

      return rv;
    }//whereIs()

    /// <summary>
    /// Tests if the polygon parameter totally lies inside this polygon.
    /// </summary>
    /// <param name="other">the polygon which is suspected to lie inside this polygon</param>
    /// <returns>true, if yes, false otherwise</returns>
    public bool includes(Polygon other)
    {
      // Fewer than three points enclose nothing. Containment needs no crossing edges, every point
      // of other strictly inside this, and every point of this outside other, so a shared border
      // point fails.
      if (other.Count < 3)
        return false;

      bool rv = true;
      rv &= !this.overlaps(other);
      if (rv)
      {
        foreach (PointF p in other)
        {
          rv &= (Point2PolyRelation.inside == this.whereIs(p));
        }//foreach
        if (rv)
        {
          foreach (PointF p in this)
          {
            rv &= (Point2PolyRelation.outside == other.whereIs(p));
          }//foreach
        }//if     
      }//if
      return rv;
    }//includes()

    /// <summary>
    /// Checks if a wall object lies totally within or outside of the polygon.
    /// </summary>
    /// <param name="w">The wall to be checked</param>
    /// <param name="inside">if true, the test checks if the wall is totally
    /// inside the polygon, otherwise if it is totally placed outside of the poly.</param>
    /// <param name="includeBorder">if false, the edge cases are ignored</param>
    /// <returns></returns>
    public bool wallCheck(Wall w, bool inside, bool includeBorder)
    {
      if (this.Count < 3)
        return false;

      bool rv = true;
      PointF first = new PointF(this[0].X, this[0].Y);
      this.Add(first);

      // A proper crossing between the wall and any edge rejects the wall in either mode.
      for (int a = 0; a < this.Count - 1; a++)
      {
        if (this.edgesIntersect(this[a], this[a + 1], new PointF((float)w.X1, (float)w.Y1), new PointF((float)w.X2, (float)w.Y2)))
        {
          rv = false;
          break;
        }//if
      }//for
      this.RemoveAt(this.Count - 1);

      if (rv)
      {
        PointF p1 = new PointF((float)w.X1, (float)w.Y1);
        PointF p2 = new PointF((float)w.X2, (float)w.Y2);
        
        if (inside)
        {
          // A start point on the border passes when the end point is not on the opposite side. A
          // start point already on the wanted side passes without testing the end point.
          if (includeBorder)
          {
            switch (this.whereIs(p1))
            {
              case Point2PolyRelation.inside:
                rv &= true;
                break;
              case Point2PolyRelation.outside:
                rv = false;
                break;
              case Point2PolyRelation.onBorder:
                rv &= (Point2PolyRelation.outside != this.whereIs(p2));
                break;
              default:
                rv = false;
                break;
            }//switch
          }
          else
          {
            rv = (Point2PolyRelation.inside == this.whereIs(p1));
            if (rv)
              rv = (Point2PolyRelation.inside == this.whereIs(p2));
          }//if-else
        }
        else
        {
          if (includeBorder)
          {
            switch (this.whereIs(p1))
            {
              case Point2PolyRelation.outside:
                rv &= true;
                break;
              case Point2PolyRelation.inside:
                rv = false;
                break;
              case Point2PolyRelation.onBorder:
                rv &= (Point2PolyRelation.inside != this.whereIs(p2));
                break;
              default:
                rv = false;
                break;
            }//switch
          }
          else
          {
            rv = (Point2PolyRelation.outside == this.whereIs(p1));
            if (rv)
              rv = (Point2PolyRelation.outside == this.whereIs(p2));
          }//if-else
        }//if-else
      }//if
      return rv;
    }//wallCheck()
    #endregion public

    #region enums
    public enum Point2PolyRelation { inside, onBorder, outside };
    #endregion enums
  }//Polygon
}//namespace
