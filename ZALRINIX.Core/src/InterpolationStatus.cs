namespace ZALRINIX
{
    /// <summary>
    /// Outcome of Interpolator.Interpolate.
    /// </summary>
    public enum InterpolationStatus { OK, l2hTooSmall, failed }

    /// <summary>
    /// Weighting function Interpolator.Interpolate uses between two curves.
    /// </summary>
    public enum InterpolationWFMode { exponential, reciprocal }
}
