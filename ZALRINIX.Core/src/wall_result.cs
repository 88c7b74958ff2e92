namespace ZALRINIX
{
  /// <summary>
  /// Holds the moment results calculated for a wall.
  /// </summary>
  public class wall_result
  {
    /// <summary>
    /// All three moments stay zero until assigned.
    /// </summary>
    public double mxx;
    public double myy;
    public double mxy;

    public wall_result()
    {
    }//wall_result()
  }//wall_result
}//namespace
