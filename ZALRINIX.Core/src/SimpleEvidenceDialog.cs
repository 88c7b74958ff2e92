/*
 * Walks a list of conditions for a building one at a time and shows each active one as a row in a
 * tree. Rows are added only for active conditions. Automatic conditions are checked at once
 * through doCondition, while question conditions wait for the user's "Ja"/"Nein" button, whose
 * click handler records the result and calls showNextCondition again. The fields curCondition
 * (position in the condition list) and curActiveCondition (row index of the newest condition row)
 * are shared by all handlers to decide which rows may be focused, edited or styled. When the list
 * is exhausted a summary is appended and the button that closes the dialog with DialogResult.No
 * becomes enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    public partial class SimpleEvidenceDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only handed to each automatic condition's doCondition during the walk.
        /// </summary>
        private Building building = null;
        /// <summary>
        /// Index into conditions of the condition being handled; runs from -1 up to
        /// conditions.Count, which marks the walk as finished.
        /// </summary>
        private int curCondition;  // current 
        /// <summary>
        /// Row index in evidenceTree of the newest condition row, equal to the number of active
        /// conditions reached minus one.
        /// </summary>
        private int curActiveCondition;  // current active condition
        /// <summary>
        /// Each condition's Status is set during the walk (for inactive ones, question ones and,
        /// after completion, read for the summary), and UserComment is set from the comment column.
        /// </summary>
        List<Condition> conditions = null;

        /// <summary>
        /// Stored in the status column; NodeCellStyle parses the cell text back to this enum to
        /// pick the colour.
        /// </summary>
        private enum Status
        {
            OK, teste, fehlgeschlagen
        };

        /// <summary>
        /// Starts both counters at -1 so the first pre-increment in showNextCondition lands on
        /// index 0 and row 0.
        /// </summary>
        public SimpleEvidenceDialog( Building b, List<Condition> conds )
        {
            try
            {
                InitializeComponent();
                building = b;
                conditions = conds;
                curCondition = -1; // will be raised in showNextCondition method to 0 at first call
                curActiveCondition = -1;
                // Starts enabled and is ANDed below, so a single matching material with MatTypeDB
                // equal to 1 disables it for good.
                startCalc.Enabled = true; // ok
                MaterialCSM_SE man;
                foreach ( Basics.MaterialCounter mt in Basics.usedMaterialTypes )
                {
                    man = null;
                    // No break, so when several materials share the Id the last one found decides;
                    // a non-MaterialCSM_SE match leaves man null and is ignored.
                    foreach (Material m in Basics.matLists.materials)
                    {
                        if (m.Id == mt.materialType) man = m as MaterialCSM_SE;
                    }
                    if (man != null)
                    {
                        startCalc.Enabled &= man.MatTypeDB != 1;
                    }                    
                }
            }
            catch ( Exception ex )
            {
                XtraMessageBox.Show( ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// True only once showNextCondition has stepped past the last condition.
        /// </summary>
        public bool evidenceCompleted
        {
            get { return curCondition >= conditions.Count; }
        }

        /// <summary>
        /// Screen rectangle of the focused cell, or a zero-size rectangle at the form's centre when
        /// no node or column has focus.
        /// </summary>
        public Rectangle curCellBounds
        {
            get {
                Rectangle init;
                if ( ( evidenceTree.FocusedNode != null ) && (evidenceTree.FocusedColumn != null ) )
                {
                    // RowsInfo holds cell geometry in tree client coordinates, hence the
                    // conversion to screen coordinates.
                    init = evidenceTree.ViewInfo.RowsInfo[evidenceTree.FocusedNode][evidenceTree.FocusedColumn].Bounds;
                    return evidenceTree.RectangleToScreen( init );
                }
                else  // initial bounds - if no cell is currently focused
                {
                    // For a top-level form Location is already in screen coordinates, so adding
                    // half the size gives its centre.
                    Point loc = Location;
                    return new Rectangle(loc.X + Width / 2, Location.Y + Height / 2, 0, 0);
                }
            }
        }

        private void SimpleEvidenceDialog_Shown( object sender, EventArgs e )
        {
            showNextCondition();
        }

        /// <summary>
        /// Advances to the next active question, handling every automatic and inactive condition
        /// passed on the way, then either appends the question row and waits or, at the end of the
        /// list, appends the summary.
        /// </summary>
        private void showNextCondition()
        {
            try
            {
                // run through the conditions up to the next active question
                while ((++curCondition) < conditions.Count && (!conditions[curCondition].isQuestion || !conditions[curCondition].IsActive))
                {
                    if (conditions[curCondition].IsActive)
                    {
                        // do the non-dialog based test now and add a node for it to the tree,
                        // then mark it as passed or failed

                        // add node for this condition
                        curActiveCondition++;
                        evidenceTree.BeginUpdate();
                        evidenceTree.AppendNode(
                            new object[] { conditions[curCondition].DialogDescription, Status.teste },
                            null );
                        evidenceTree.EndUpdate();

                        // AutoFocusNewNode is set on the tree, so FocusedNode below is the row
                        // just appended for this condition.
                        if ( conditions[curCondition].doCondition( building ) )
                        {
                            evidenceTree.FocusedNode.SetValue( 1, Status.OK );
                        }
                        else
                        {
                            evidenceTree.FocusedNode.SetValue( 1, Status.fehlgeschlagen );
                        }
                    }
                    else
                    {
                        // non-active condition - set status to passed - and show nothing
                        conditions[curCondition].Status = new ConditionResult( true );
                    }                    
                }

                // Reached with the list exhausted; otherwise the loop stopped on an active
                // question.
                if (curCondition >= conditions.Count)
                {
                    // all done - show finish dialog
                    bool finalResult = true;
                    // Every condition counts, inactive ones included, which were set to passed
                    // above.
                    foreach (Condition c in conditions)
                    {
                        finalResult &= c.Status.Passed;
                    }

                    evidenceTree.BeginUpdate();
                    // Blank separator row, at index curActiveCondition + 1; the next row, the
                    // verdict, is made bold by NodeCellStyle.
                    evidenceTree.AppendNode(new object[] { "", "" }, null);
                    if (finalResult)
                    {                       
                        evidenceTree.AppendNode(new object[] { "Der vereinfachte Nachweis wurde erbracht.", "" }, null);
                        evidenceTree.AppendNode(new object[] { "Der rechnerische Nachweis ist nicht notwendig. ", string.Empty }, null);
                    }
                    else
                    {
                        evidenceTree.AppendNode(new object[] { "Der vereinfachte Nachweis konnte nicht erbracht werden.", "" }, null);

                        foreach (Condition cond in conditions)
                        {
                            // Only non-empty messages get a row, so passed conditions usually add
                            // nothing here.
                            if (cond.Status.DialogOutput != string.Empty)
                            {
                                evidenceTree.AppendNode(new object[] { cond.Status.DialogOutput, "" }, null);
                            }
                        }

                        evidenceTree.AppendNode(new object[] { "", "" }, null);
                        evidenceTree.AppendNode(new object[] { "Wenn Sie zum Hauptfenster zurückkehren möchten," +
                            " um die Gebäudedaten zu ändern, drücken Sie auf 'Nachweis abbrechen'.", string.Empty }, null);
                    }
                    evidenceTree.EndUpdate();

                    // enable the 'simpleOnly' button
                    simpleOnly.Enabled = true;
                }
                else
                {
                    // do the manual test now - activate last node - and set as focused cell for comments column
                    curActiveCondition++;
                    evidenceTree.BeginUpdate();
                    // The question row starts as OK; only the "Nein" path changes it to
                    // fehlgeschlagen.
                    evidenceTree.AppendNode(
                        new object[] { conditions[curCondition].DialogDescription, Status.OK },
                        null);
                    evidenceTree.EndUpdate();

                    // focus first cell to allow CellEditor to appear
                    evidenceTree.FocusedColumn = evidenceTree.Columns[1];                    
                }
            }
            catch ( Exception e )
            {
                XtraMessageBox.Show( e.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

         /*
          *   Following are the event handlers
          * 
          */

        private void reposYesNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Captions are matched literally against the button texts defined for reposYesNo.
                switch (e.Button.Caption)
                {
                    case "Ja":
                        // test OK
                        conditions[curCondition].Status = new ConditionResult(true);
                        // Empty text for a pass and "nicht " for a failure, presumably inserted
                        // into report wording for this condition.
                        conditions[curCondition].Status.ReportOutputValues = new Object[] { string.Empty };
                        showNextCondition();
                        break;
                    case "Nein":
                        // test failed
                        conditions[curCondition].Status = new ConditionResult(false);
                        conditions[curCondition].Status.ReportOutputValues = 
                            new Object[] { "nicht " };
                        // Recolours the question row before the next condition is appended and
                        // takes focus.
                        evidenceTree.FocusedNode.SetValue(1, Status.fehlgeschlagen);
                        showNextCondition();
                        break;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void evidenceTree_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {            
            // Summary rows lie beyond curActiveCondition, so they can never take focus.
            if (e.Node.Id > curActiveCondition)  // only allow activated nodes' cells to be focused
            {
                e.CanFocus = false;
            }
        }

        private void evidenceTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Summary and blank rows have an empty status cell, so no editor opens on them.
            if (evidenceTree.FocusedNode.GetDisplayText(1) == string.Empty)
            {
                e.Cancel = true;
            }
        }

        private void evidenceTree_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.AbsoluteIndex == 1)
            {
                // The yes/no buttons appear only on the newest row and only while a question is
                // pending; older rows keep the default editor.
                if (evidenceTree.Nodes.IndexOf(e.Node) == curActiveCondition && curCondition < conditions.Count)
                {
                    if (conditions[curCondition].isQuestion)
                    {
                        e.RepositoryItem = reposYesNo;
                    }
                }                
            }
            else if(e.Column.AbsoluteIndex == 2)
            {
                // comment column - only enable editor if node is activated
                if (e.Node.Id <= curActiveCondition)
                {
                    e.RepositoryItem = reposComment;
                }
            }
        }

        private void evidenceTree_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column.AbsoluteIndex == 1)
            {
                // Summary rows hold an empty string here and keep the default style.
                if (e.Node.GetValue(1).ToString() != string.Empty)
                {
                    // The cell holds either a Status value or text, so its string form is parsed
                    // back to the enum.
                    switch ((Status)Enum.Parse(typeof(Status), e.Node.GetValue(1).ToString()))
                    {
                        case Status.teste:
                            break;
                        case Status.OK:
                            e.Appearance.ForeColor = Color.Green;
                            break;
                        case Status.fehlgeschlagen:
                            e.Appearance.ForeColor = Color.Red;
                            break;
                    }
                }
            }
            else
            {
                // After completion, rows are: condition rows up to curActiveCondition, the blank
                // separator, then the verdict, so +2 bolds the verdict; before completion no such
                // row exists.
                if (evidenceTree.Nodes.IndexOf(e.Node) == curActiveCondition + 2 )
                {
                    e.Appearance.Font = new Font( e.Appearance.Font, FontStyle.Bold );
                }
            }
        }

        private void reposComment_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            try
            {
                // saving done only if user commits new value
                if (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Cancel && e.AcceptValue && evidenceTree.FocusedNode.Id <= curActiveCondition && e.Value != null)
                {
                    // save content of comment memo-field for current condition
                    int index = evidenceTree.FocusedNode.Id;
                    // Turns the row index, which counts only active conditions, into a list index
                    // by stepping past each inactive condition at or before it. Example:
                    // conditions [active, inactive, active] and row 1: at i=1 the inactive one
                    // raises index to 2, and at i=2 the active one leaves it, giving the third
                    // condition.
                    for (int i = 0; i < conditions.Count; i++)
                    {
                        if (index >= i && !conditions[i].IsActive)
                        {
                            index++; // skip index of non-active conditions                    
                        }
                    }
                    // Overwrites any earlier comment for the same condition.
                    conditions[index].UserComment = e.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
