namespace ZALRINIX
{
    /// <summary>
    /// Evidence report of a norm: company data in the page header, licence note and page number
    /// in the page footer, the title page (ReportEvidenceHeader) as subreport, then building and
    /// material data. Norm.initReport fills it and adds one ReportFloorInfo per floor; the norms
    /// derive their own reports from it.
    /// </summary>
    public partial class Report : ReportEmpty
    {
        public Report()
        {
            InitializeComponent();
        }
    }
}
