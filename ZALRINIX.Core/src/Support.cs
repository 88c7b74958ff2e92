using System;

namespace ZALRINIX
{
	/// <summary>
	/// Defines a object for the support, with the place where it is located,
	/// its area and selected material.
	/// </summary>
	public class Support
  {
    #region protected

    #region private members
    /// <summary>
    /// Place in the x-axis.
    /// </summary>
    protected double _x;
    /// <summary>
    /// Place in the y-axis.
    /// </summary>
    protected double _y;
    /// <summary>
    /// Area of the support; used, when the material is not provided.
    /// </summary>
    protected double _area;
    /// <summary>
    /// Type of the material used for the support; -1, if not defined.
    /// </summary>
    protected int _materialType;
    /// <summary>
    /// Material class used for the support.
    /// </summary>
    protected MaterialSupport _material;
    /// <summary>
    /// The internal name of the support (not existent in the xml file).
    /// </summary>
    protected int _name;

    /// <summary>
    /// The calculated surcharge from above parts of the structure.
    /// </summary>
    protected double _surcharge;
    /// <summary>
    /// The load of the support from surcharge from a roof or similar.
    /// </summary>
    protected double _unitLoad;
    /// <summary>
    /// Load from roof
    /// </summary>
    protected double _surchargeFromRoof;
    #endregion private members
    #endregion protected

    #region required
    /// <summary>
    /// Creates a new support with default values, nothing set.
    /// </summary>
    public Support(int name)
    {
      // Material type -1 with a null material means none is assigned, so Area returns the stored
      // value.
      this._x = this._y = 0;
      this._area = 0;
      this._materialType = -1;
      this._material = null;
      this._name = name;

      this._surcharge = 0;
      this._unitLoad = 0;
      this._surchargeFromRoof = 0;
    }//Support()

    /// <summary>
    /// Creates a new support with when for each parameter a value is provided.
    /// </summary>
    /// <param name="x">Place in the x-axis</param>
    /// <param name="y">Place in the y-axis</param>
    /// <param name="area">Area of the support</param>
    /// <param name="materialType">type of the support material</param>
    /// <param name="name">name of the support (internal)</param>
    public Support(double x, double y, double area, int materialType, int name)
    {
      this._x = x;
      this._y = y;
      this._area = area;
      this._materialType = materialType;
      // If several materials share the Id, the last one wins. With no match, the material stays
      // null and Area falls back to the passed area.
      foreach (MaterialSupport mat in Basics.matLists.materialsSupport)
      {
        if (mat.Id == materialType)
        {
          this._material = mat;
        }
      }
      this._name = name;

      this._surcharge = 0;
      this._unitLoad = 0;
      this._surchargeFromRoof = 0;
    }//Support()
    /// <summary>
    /// Creates a copy of an existing support.
    /// </summary>
    /// <param name="origSupport"></param>
    public Support(Support origSupport)
    {
      this._x = origSupport._x;
      this._y = origSupport._y;
      this._area = origSupport._area;
      this._materialType = origSupport._materialType;
      // The material is shared by reference, not copied.
      this._material = origSupport._material;
      this._name = origSupport._name;
      this._surcharge = origSupport._surcharge;
      this._unitLoad = origSupport._unitLoad;
      this._surchargeFromRoof = origSupport._surchargeFromRoof;
    }//Support()
    #endregion required

    #region public
    public double X { get { return this._x; } set { this._x = value; } }
    public double Y { get { return this._y; } set { this._y = value; } }
    /// <summary>
    /// An assigned material's area takes precedence; the setter only changes the fallback.
    /// Wall.collidesWithSupport sizes the support square from this value.
    /// </summary>
    public double Area
    {
      get
      {
        if (this._material != null)
          return _material.Area;
        else
          return this._area;
      }
      set { this._area = value; }
    }
    public int MaterialType { get { return this._materialType; } set { this._materialType = value; } }
    public MaterialSupport Material { get { return this._material; } set { this._material = value; } }
    public int Name { get { return this._name; } set { this._name = value; } }
    /// <summary>
    /// The shown number is one higher than the name, so name 0 gives "s1", while walls show their
    /// name unchanged.
    /// </summary>
    public string NameText { get { return string.Format("s{0}", this._name + 1); } }
    public double Surcharge { get { return this._surcharge; } set { this._surcharge = value; } }
    public double UnitLoad { get { return this._unitLoad; } set { this._unitLoad = value; } }
    public double SurchargeFromRoof { get { return this._surchargeFromRoof; } set { this._surchargeFromRoof = value; } }


    #endregion public
  }//Supports
}//namespace
