namespace ZALRINIX
{
    /// <summary>
    /// Subreport of the computational evidence: floor masses, periods, floor and wind forces; the
    /// evidence of each floor follows as a RepDIN_CE_Floor (DIN4149_computational.generateReport).
    /// </summary>
    public partial class RepDIN_CE : ReportEmpty
    {
        public RepDIN_CE()
        {
            InitializeComponent();
        }
    }
}
