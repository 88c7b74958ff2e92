namespace ZALRINIX
{
    /// <summary>
    /// Evidence of one floor: mass and stiffness centres, eccentricities, vertical loads, wall
    /// stiffnesses, capacities and the evidence at foot and middle of each wall, with a sketch
    /// of the failed walls (DIN4149_computational.generateReport).
    /// </summary>
    public partial class RepDIN_CE_Floor : ReportEmpty
    {
        public RepDIN_CE_Floor()
        {
            InitializeComponent();
        }
    }
}
