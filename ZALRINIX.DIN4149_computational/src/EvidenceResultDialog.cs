using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    /// <summary>
    /// Results of the computational evidence: for each floor the shear walls of masonry with design
    /// forces, capacities and ratios at the foot and in the middle, and the load areas of the walls
    /// when the load distribution wrote them. Yes puts the computational evidence into the report,
    /// No (offered after the simplified evidence) only the simplified one, Cancel makes no report.
    /// </summary>
    public partial class EvidenceResultDialog : XtraForm
    {
        public EvidenceResultDialog(Building b, bool doSE, Options opts, string evidence, int elemSize, bool useTorsionFactor)
        {
            InitializeComponent();
            simpleOnly.Visible = doSE;
            torsionNote.Visible = !useTorsionFactor;

            bool passed = true;
            resultTree.BeginUnboundLoad();
            foreach (Floor f in b.floors)
            {
                TreeListNode floorNode = resultTree.AppendNode(new object[] { string.Format("Stockwerk {0}", b.floors.IndexOf(f) + 1) }, null);
                foreach (Wall w in f.walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DINCompSpecifics_Wall s = (DINCompSpecifics_Wall)w.CalcVals;
                        double n = s.NormalForceFoot / s.MaxNormalForceFoot;
                        double v = s.ShearForceFoot / s.MaxShearForceFoot;
                        double m = s.NormalForceMiddle / s.MaxNormalForceMiddle;
                        // as in the report: an eccentricity over 0.5, a capacity that can't be
                        // given (NaN) or a ratio over 1 fails the wall
                        bool ok = s.ExcentricityFoot <= 0.5 && s.ExcentricityMiddle <= 0.5 && n <= 1.0 && v <= 1.0 && m <= 1.0;
                        passed &= ok;
                        resultTree.AppendNode(new object[] { w.NameText,
                            s.NormalForceFoot.ToString("f2"), s.MaxNormalForceFoot.ToString("f2"), n.ToString("f2"),
                            s.ShearForceFoot.ToString("f2"), s.MaxShearForceFoot.ToString("f2"), v.ToString("f2"),
                            m.ToString("f2"), ok ? "ja" : "nein" }, floorNode);
                    }
                }
            }
            resultTree.EndUnboundLoad();
            resultTree.ExpandAll();
            resultText.Text = string.Format(passed ? "{0}: Der Nachweis ist erbracht." : "{0}: Der Nachweis ist nicht erbracht.", evidence);

            // load areas of the first floor, from the files of the load distribution
            string dir = Basics.UserPath + "\\din_na\\massdata";
            List<List<List<Point>>> areas = Directory.Exists(dir) ? Basics.CalcWallLoadAreas(b, dir, elemSize) : new List<List<List<Point>>>();
            loadAreaPage.PageVisible = areas.Count > 0;
            if (areas.Count > 0)
            {
                Bitmap bmp = new Bitmap((int)Math.Ceiling(b.floors[0].maxX) + 60, (int)Math.Ceiling(b.floors[0].maxY) + 60);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    Matrix m = new Matrix(1, 0, 0, -1, 30, -30);
                    m.Translate(0, -1 * bmp.Height);
                    g.Transform = m;
                    Basics.drawLoadAreas(g, b, areas, elemSize);
                }
                loadAreaPicture.Image = bmp;
            }
        }

        private void resultTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if ("nein".Equals(e.Node.GetValue(colOk)))
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }
    }
}
