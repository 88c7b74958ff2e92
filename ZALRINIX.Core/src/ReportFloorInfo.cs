namespace ZALRINIX
{
    /// <summary>
    /// Data of one floor in the evidence report: walls, supports, slab loads, slab polygon and,
    /// on a page of its own, the floor plan (ReportFloorplan). Filled by Norm.initReport.
    /// </summary>
    public partial class ReportFloorInfo : ReportEmpty
    {
        public ReportFloorInfo()
        {
            InitializeComponent();
        }
    }
}
