/*
 * Shows one table row per floor with the wind forces in x and y and their points of application,
 * and writes each edit straight back into the lists passed in. The lists are kept by reference, so
 * the caller sees the edited values without any copy-back step. When sfp is set, only the first
 * floor's application points can be edited. Changes there are copied to every floor, and the other
 * rows show those cells in gray.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.ViewInfo;
    public partial class WindDialog : XtraForm
    {
        /// <summary>
        /// Each list is indexed by floor in row order: entry i belongs to the tree's node i, which
        /// is how the edit handler finds the slot to update.
        /// </summary>
        protected List<double> _forcesX;
        protected List<double> _forcesY;
        protected List<double> _poAX;
        protected List<double> _poAY;
        /// <summary>
        /// When true, the points of application are shared by all floors and are driven from the
        /// first row.
        /// </summary>
        protected bool _sfp;

        public WindDialog(List<double> forcesX, List<double> forcesY, List<double> poAX, List<double> poAY, bool sfp)
        {
            InitializeComponent();

            _forcesX = forcesX;
            _forcesY = forcesY;
            _poAX = poAX;
            _poAY = poAY;
            _sfp = sfp;
            // Mismatched list lengths mark the result as Abort and leave the tree unfilled.
            if (forcesX.Count != forcesY.Count || poAX.Count != poAY.Count || forcesX.Count != poAX.Count)
            {
                DialogResult = System.Windows.Forms.DialogResult.Abort;
                return;
            }
            // Rows are added between BeginUnboundLoad and EndUnboundLoad so the tree refreshes
            // once. Each row holds the 1-based floor number followed by the four values, so index
            // 0 shows floor "1".
            this.windLoadTree.BeginUnboundLoad();
            for (Int32 i = 0; i < forcesX.Count; i++)
            {
                windLoadTree.AppendNode(new object[] { String.Format("{0}", i + 1), forcesX[i], forcesY[i], poAX[i], poAY[i] }, null);
            }
            windLoadTree.EndUnboundLoad();
            // This puts the keyboard focus on the first floor's Fx cell, so typing starts there.
            windLoadTree.Select();
            windLoadTree.SetFocusedNode(windLoadTree.Nodes.FirstNode);
            windLoadTree.ForceInitialize();
            windLoadTree.FocusedColumn = colForceX;
        }

        /// <summary>
        /// The setters only replace the list and do not refill the tree. Later edits write into the
        /// new list by row index, so it needs at least as many entries as there are rows.
        /// </summary>
        public List<Double> ForcesX
        {
            get { return _forcesX; }
            set { _forcesX = value; }
        }

        public List<Double> ForcesY
        {
            get { return _forcesY; }
            set { _forcesY = value; }
        }

        public List<Double> PoAX
        {
            get { return _poAX; }
            set { _poAX = value; }
        }

        public List<Double> PoAY
        {
            get { return _poAY; }
            set { _poAY = value; }
        }


        /// <summary>
        /// Maps the edited column's absolute index to a list: 1 to Fx, 2 to Fy, 3 to point x, 4 to
        /// point y. Column 0 is the read-only floor number and has no case. The row index is the
        /// node's position among the top-level nodes, which matches the list index because the rows
        /// were appended in order without parents.
        /// </summary>
        private void windLoadTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                switch (e.Column.AbsoluteIndex)
                {
                    case 1:
                        _forcesX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.
                            ToDouble(e.Value);
                        break;
                    case 2:
                        _forcesY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.
                            ToDouble(e.Value);
                        break;
                    case 3:
                        _poAX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.
                            ToDouble(e.Value);
                        // Example with sfp and three floors: entering 250 in floor 1's x cell
                        // gives _poAX = [250, 250, 250], and rows 2 and 3 then show 250. The loop
                        // starts at 1 because row 0 was already written above.
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                _poAX[i] = Convert.ToDouble(e.Value);
                                // SetValue inside this handler raises no further CellValueChanged,
                                // so each floor's cell is only set here.
                                windLoadTree.Nodes[i].SetValue(3, _poAX[i]);
                            }
                        }
                        break;
                    case 4:
                        _poAY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.
                            ToDouble(e.Value);
                        // This mirrors the y point of application the same way as the x point, in
                        // column 4.
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                _poAY[i] = Convert.ToDouble(e.Value);
                                windLoadTree.Nodes[i].SetValue(4, _poAY[i]);
                            }
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message, "Schwerwiegender Fehler:",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// This handler only changes appearance: with sfp, the point-of-application cells below the
        /// first row are drawn light gray to show they follow that row.
        /// </summary>
        private void windLoadTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (_sfp && e.Node != this.windLoadTree.Nodes.FirstNode)
            {
                if (e.Column == this.colPoAX || e.Column == this.colPoAY)
                {
                    e.Appearance.ForeColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Cancelling here stops the editor from opening, so with sfp the mirrored cells cannot be
        /// typed into. As a result, CellValueChanged only receives application-point edits from the
        /// first row.
        /// </summary>
        private void windLoadTree_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_sfp && windLoadTree.FocusedNode != this.windLoadTree.Nodes.FirstNode)
            {
                if (windLoadTree.FocusedColumn == this.colPoAX || windLoadTree.FocusedColumn == this.colPoAY)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
