namespace ZALRINIX
{
    /// <summary>
    /// Floor plan page of the evidence report; Norm.initReport sets the picture and sizes it to the
    /// printable height of the page.
    /// </summary>
    public partial class ReportFloorplan : ReportEmpty
    {
        public ReportFloorplan()
        {
            InitializeComponent();
        }
    }
}
