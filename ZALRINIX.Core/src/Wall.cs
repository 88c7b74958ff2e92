using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALRINIX
{
	/// <summary>
	/// Defines a wall object that is used within the system.
	/// </summary>
	public class Wall
  {
    #region protected
    protected double _x1, _x2, _y1, _y2;
    protected int _width;
    protected int _materialType;
    protected MaterialWall _material;
    protected int _masonryType;
    protected int _stoneStrength;
    protected int _name;

    protected double _surcharge;
    protected double _x1s, _x2s, _y1s, _y2s;
    protected double _normalAngle, _zeroDistance;
    protected bool _isSupporting;
    protected double _roofLoadDistrFactor;
    protected bool _roofLoadBearing;

    protected object _calcVals;
    #endregion protected

    #region required
    /// <summary>
    /// Creates a wall object giving a name.
    /// All other values will be set to zero or default values.
    /// </summary>
    public Wall(int name)
    {
      this._x1 = this._x2 = this._y1 = this._y2 = 0;
      this._width = 1;
      this._materialType = -1;
      this._material = null;
      this._masonryType = -1;
      this._stoneStrength = 0;
      this._name = name;

      this._surcharge = 0;
      this._x1s = this._x2s = this._y1s = this._y2s = 0;
      this._normalAngle = 0;
      this._zeroDistance = 0;
      this._isSupporting = true;
      this._roofLoadDistrFactor = 0;
      this._roofLoadBearing = false;

      this._calcVals = null;
    }//Wall()

    /// <summary>
    /// Creates a wall object giving all nessesary bjects needed to show
    /// and calculte the wall.
    /// </summary>
    public Wall(double X1, double Y1, double X2, double Y2, int width, int matType, int stoneStr, int name)
    {
      this._x1 = X1;
      this._y1 = Y1;
      this._x2 = X2;
      this._y2 = Y2;
      this._width = width;
      this._materialType = matType;
      // If several materials share the Id, the last one wins. With no match, _material stays null
      // and Width and StoneStrength use the passed values.
      foreach (MaterialWall mat in Basics.matLists.materials)
      {
        if (mat.Id == matType)
        {
          this._material = mat;
        }
      }
      this._masonryType = -1;
      this._stoneStrength = stoneStr;
      this._name = name;

      this._surcharge = 0;
      // Needs the coordinates stored first, since it derives the sorted points, the normal angle
      // and the zero distance from them.
      this.calcLine();
      this._isSupporting = true;
      this._roofLoadDistrFactor = 0;
      this._roofLoadBearing = false;

      this._calcVals = null;
    }//Wall()
    public Wall(Wall orgWall)
    {
      this._x1 = orgWall._x1;
      this._y1 = orgWall._y1;
      this._x2 = orgWall._x2;
      this._y2 = orgWall._y2;
      this._width = orgWall._width;
      this._materialType = orgWall._materialType;
      this._material = orgWall._material;
      this._masonryType = orgWall._masonryType;
      this._stoneStrength = orgWall._stoneStrength;
      this._name = orgWall._name;

      this._surcharge = orgWall._surcharge;
      this._x1s = orgWall._x1s;
      this._x2s = orgWall._x2s;
      this._y1s = orgWall._y1s;
      this._y2s = orgWall._y2s;
      this._normalAngle = orgWall._normalAngle;
      this._zeroDistance = orgWall._zeroDistance;
      this._isSupporting = orgWall._isSupporting;
      this._roofLoadDistrFactor = orgWall._roofLoadDistrFactor;
      this._roofLoadBearing = orgWall._roofLoadBearing;
      // The material is shared by reference. The calculation values are rebuilt through a public
      // constructor of their own type that takes one instance of it; without one, Activator throws
      // MissingMethodException.
      if (orgWall._calcVals != null)
        this._calcVals = Activator.CreateInstance(orgWall._calcVals.GetType(), new object[] { orgWall._calcVals });
      else
        this._calcVals = null;
    }
    #endregion required

    #region public
    /// <summary>
    /// Setting a coordinate does not update the sorted points, NormalAngle or ZeroDistance; call
    /// calcLine afterwards.
    /// </summary>
    public double X1 { get { return this._x1; } set { this._x1 = value; } }
    public double X2 { get { return this._x2; } set { this._x2 = value; } }
    public double Y1 { get { return this._y1; } set { this._y1 = value; } }
    public double Y2 { get { return this._y2; } set { this._y2 = value; } }
    /// <summary>
    /// An assigned material's width takes precedence, so the setter only changes the fallback used
    /// when no material is set.
    /// </summary>
    public int Width
    {
      get
      {
        if (this._material != null)
          return _material.Width;
        else
          return this._width;
      }
      set { this._width = value; }
    }
    public int MaterialType { get { return this._materialType; } set { this._materialType = value; } }
    public MaterialWall Material { get { return this._material; } set { this._material = value; } }
    public int MasonryType { get { return this._masonryType; } set { this._masonryType = value; } }
    public int StoneStrength
    {
      get
      {
        if (this._material is MaterialCSM_SE)
          return ((MaterialCSM_SE)this._material).StoneStrength;
        else if (this._material is MaterialCommonMasonry)
          return ((MaterialCommonMasonry)this._material).Stonestrength;
        else
          return this._stoneStrength;
      }
      set { this._stoneStrength = value; }
    }
    public int Name { get { return this._name; } set { this._name = value; } }
    public string NameText { get { return string.Format("w{0}", this._name); } }

    public double Surcharge { get { return this._surcharge; } set { this._surcharge = value; } }
    public double Length
    {
      get
      {
        return Math.Sqrt(Math.Pow(this._x2 - this._x1, 2) + Math.Pow(this._y2 - this._y1, 2));
      }
    }
    public double X1s { get { return this._x1s; } }
    public double X2s { get { return this._x2s; } }
    public double Y1s { get { return this._y1s; } }
    public double Y2s { get { return this._y2s; } }
    public double NormalAngle { get { return this._normalAngle; } }
    public double ZeroDistance { get { return this._zeroDistance; } }
    public bool IsSupporting { get { return this._isSupporting; } set { this._isSupporting = value; } }
    public double RoofLoadDistrFactor { get { return this._roofLoadDistrFactor; } set { this._roofLoadDistrFactor = value; } }
    public bool RoofLoadBearing { get { return this._roofLoadBearing; } set { this._roofLoadBearing = value; } }
    /// <summary>
    /// Sorts the end points so that x1s &lt;= x2s, and y1s &lt;= y2s for vertical walls, then
    /// stores the line in Hesse normal form.
    /// </summary>
    public void calcLine()
    {
      //Begin and end points normalisation
      if (this._x1 < this._x2)
      {
        this._x1s = this._x1;
        this._x2s = this._x2;
        this._y1s = this._y1;
        this._y2s = this._y2;
      }
      else if (this._x1 == this._x2)
      {
        this._x1s = this._x1;
        this._x2s = this._x2;
        if (this._y1 > this._y2)
        {
          this._y1s = this._y2;
          this._y2s = this._y1;
        }
        else
        {
          this._y1s = this._y1;
          this._y2s = this._y2;
        }
      }
      else
      {
        this._x1s = this._x2;
        this._x2s = this._x1;
        this._y1s = this._y2;
        this._y2s = this._y1;
      }

      //Normalangle
      if (this._y1 != this._y2 || this._x1 != this._x2)
      {
        // (y2s - y1s) / length lies in [-1, 1], so the angle lies in [0, PI]. Example: a
        // horizontal wall gives PI/2, a vertical one PI.
        this._normalAngle = Math.PI - Math.Acos((this._y2s - this._y1s)
          / Math.Sqrt(Math.Pow(this._x2 - this._x1, 2) + Math.Pow(this._y2 - this._y1, 2)));
      }
      else
      {
        // A zero-length wall would divide by zero, so it gets angle 0 instead.
        this._normalAngle = 0;
      }//if

      //Normaldistanz zum Nullpunkt
      this._zeroDistance = this._x1 * Math.Cos(this._normalAngle) + this._y1 * Math.Sin(this._normalAngle);
    }//calcLine()

    #region collision tests
    /// <summary>
    /// Determines if this wall overlaps another wall along their points of action.
    /// </summary>
    /// <param name="other">The second wall.</param>
    /// <returns>true, if the walls overlap, false otherwise</returns>
    public bool overlaps(Wall other)
    {
      // rv holds "no overlap" and is inverted on return.
      bool rv = true;

      //Parallel test
      if (Math.Round(this._normalAngle, 2) == Math.Round(other._normalAngle, 2))
      {
        //Distance test
        double distance = Math.Abs(this._zeroDistance - other._zeroDistance);
        // width / 20 is half the drawn thickness, matching the width / 10 pen in
        // collidesWithSupport. Example: widths 240 and 175 give 12 + 8.75 = 20.75.
        double widthSum = (this.Width / 20.0) + (other.Width / 20.0);
        if (distance < widthSum)
        {
          //placed on different "sides" of the other wall test
          if (!((this.pointOnCorrectSide(side.left, other._x1s, other._y1s)
            && this.pointOnCorrectSide(side.left, other._x2s, other._y2s))
            ||
            (this.pointOnCorrectSide(side.right, other._x1s, other._y1s)
            && this.pointOnCorrectSide(side.right, other._x2s, other._y2s))))
          {
            rv = false;
          }
        }//if
      }//if

      return !rv;
    }//overlaps()

    /// <summary>
    /// Tests for overlap between the wall and a support.
    /// </summary>
    /// <param name="sup">the support to be tested with the wall</param>
    /// <returns>true, if the two overlap, false otherwise</returns>
    public bool collidesWithSupport(Support sup)
    {
      bool rv = false;
      //Produce the wall rect, where the support is supposed to be overlapped with
      //create path
      //(the band width / 10 wide around the line; Mono's GDI+ has no GraphicsPath.Widen)
      float nx = (float)((this._y1 - this._y2) / this.Length * this.Width / 20);
      float ny = (float)((this._x2 - this._x1) / this.Length * this.Width / 20);
      GraphicsPath geoWall = new GraphicsPath();
      geoWall.AddPolygon(new PointF[] { new PointF((float)this._x1 + nx, (float)this._y1 + ny), new PointF((float)this._x2 + nx, (float)this._y2 + ny),
        new PointF((float)this._x2 - nx, (float)this._y2 - ny), new PointF((float)this._x1 - nx, (float)this._y1 - ny) });
      //create wall region
      Region regWall = new Region(geoWall);

      //Produce the region of the support itself
      float supHalf = (float)Math.Sqrt(sup.Area) / 20;
      Region regSup = new Region(new RectangleF((float)sup.X - supHalf, (float)sup.Y - supHalf, supHalf * 2, supHalf * 2));

      //Test for intersection
      regWall.Intersect(regSup);
      // Region.IsEmpty needs a Graphics object, and a 1x1 bitmap supplies one.
      using (Bitmap bmp = new Bitmap(1, 1))
      {
        using (Graphics gr = Graphics.FromImage(bmp))
        {
          rv = !regWall.IsEmpty(gr);
        }//using
      }//using

      //Cleanup
      geoWall.Dispose();
      regWall.Dispose();
      regSup.Dispose();

      return rv;
    }//collidesWithSupport()
    #endregion collision tests
    #endregion public

    #region protected
    protected enum side { left, right };

    /// <summary>
    /// Checks if a points lies on the left or right side of the wall's line.
    /// </summary>
    /// <param name="s">Which side shall be checked</param>
    /// <param name="p1x">the x value of the point to be tested</param>
    /// <param name="p1y">the y value of the point to be tested</param>
    /// <returns>true, if the point lies on the correct side, false otherwise</returns>
    protected bool pointOnCorrectSide(side s, double p1x, double p1y)
    {
      double px, py;
      switch (s)
      {
        case side.left:
          px = this._x1s;
          py = this._y1s;
          break;
        case side.right:
          px = this._x2s;
          py = this._y2s;
          break;
        default:
          return false;
      }

      //Identical start and end points test
      if (px == p1x && py == p1y)
        return true;

      //clac angle for pX (RectVecAngle)
      double dx, dy;
      dx = p1x - px;
      dy = p1y - py;

      double temp = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
      // relAngle is the direction to the point, in [0, 2PI). Exact equality with the normal or its
      // opposite counts as on either side.
      double relAngle = Math.Acos(dx / temp);
      if (dy < 0)
        relAngle = 2 * Math.PI - relAngle;

      //test parallel and inverse direction
      if (this._normalAngle == relAngle
        || normaliseAngle(this._normalAngle + Math.PI) == relAngle
        )
        return true;

      switch (s)
      {
        case side.left:
          return (normaliseAngle(this._normalAngle - (relAngle)) < 0);

        case side.right:
          return (normaliseAngle(this._normalAngle - (relAngle)) > 0);
      }
      return false;
    }//pointOnCorrectSide()

    /// <summary>
    /// Normalizes an angle to be between -PI and +PI
    /// </summary>
    /// <param name="phi">the angle to be normalized</param>
    /// <returns>the normalized angle</returns>
    protected double normaliseAngle(double phi)
    {
      phi %= (2 * Math.PI);
      if (phi > Math.PI)
      {
        phi -= 2 * Math.PI;
      }
      else if (phi < -Math.PI)
      {
        phi += 2 * Math.PI;
      }//if-else if
      return phi;
    }//normaliseAngle()
    #endregion protected

    #region internal
    public object CalcVals { get { return this._calcVals; } set { this._calcVals = value; } }
    #endregion internal
  }//Wall
}//namespace
