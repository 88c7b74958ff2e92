namespace ZALRINIX
{
    /// <summary>
    /// Subreport of the simplified evidence: the conditions with their results (seTable) and the
    /// overall result (seResult), filled by DIN4149_base.initSE_Report.
    /// </summary>
    public partial class RepDIN_SE : ReportEmpty
    {
        public RepDIN_SE()
        {
            InitializeComponent();
        }
    }
}
