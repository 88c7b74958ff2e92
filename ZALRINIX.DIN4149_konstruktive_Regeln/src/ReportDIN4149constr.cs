namespace ZALRINIX
{
    /// <summary>
    /// Report of the simplified DIN 4149 evidence: the shared report with earthquake data, the
    /// elastic response spectrum and the subreport of the simplified evidence.
    /// </summary>
    public partial class ReportDIN4149constr : Report
    {
        public ReportDIN4149constr()
        {
            InitializeComponent();
        }
    }
}
