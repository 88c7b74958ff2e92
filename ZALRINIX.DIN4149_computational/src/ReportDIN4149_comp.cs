/*
 * Report whose constructor builds its designer layout of labels, chart and subreports.
 */
namespace ZALRINIX
{
    public partial class ReportDIN4149_comp : Report
    {
        public ReportDIN4149_comp()
        {
            InitializeComponent();
        }
    }
}
