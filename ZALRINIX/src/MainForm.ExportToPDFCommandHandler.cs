/*
 * Intercepts two print-preview commands and also declares an undo record type and a batch
 * calculation status enum. On ExportPdf it shows a save dialog, exports the preview's printing
 * system to the chosen path, remembers that path and sets a saved flag. On ClosePreview it asks
 * whether to save only while that flag is false; it can start the export again through the print
 * control and writes false into args[0] when the user cancels or the save still did not happen.
 * Both fields live as long as the handler instance, so the saved state and the last path carry
 * over between commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;

namespace ZALRINIX
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        static MainForm()
        {
        }

        private class ExportToPDFCommandHandler : DevExpress.XtraPrinting.Native.ICommandHandler
        {
            /// <summary>
            /// Set to true only after a successful export and never reset, so once one export
            /// succeeds every later ClosePreview closes without asking.
            /// </summary>
            private bool _reportSaved;
            /// <summary>
            /// Starts as the name passed to the constructor and is replaced by each confirmed
            /// dialog path, so the next dialog opens with the last chosen file.
            /// </summary>
            private string _fileNameProposal;

            public ExportToPDFCommandHandler(string fileNameProposal)
            {
                _reportSaved = false;
                _fileNameProposal = fileNameProposal;
            }

            /// <summary>
            /// Only these two commands are accepted; printControl is not consulted.
            /// </summary>
            public bool CanHandleCommand(PrintingSystemCommand command, DevExpress.XtraPrinting.Control.PrintControl printControl)
            {
                return (PrintingSystemCommand.ExportPdf == command || PrintingSystemCommand.ClosePreview == command);
            }

            public void HandleCommand(PrintingSystemCommand command, object[] args, DevExpress.XtraPrinting.Control.PrintControl printControl, ref bool handled)
            {
                // Test whether the ICommandHandler can handle the command
                if (!CanHandleCommand(command, printControl))
                {
                    return; // If not, quit.
                }

                switch (command)
                {
                    case PrintingSystemCommand.ExportPdf:
                        SaveFileDialog saveFileDialog = null;
                        try
                        {
                            // Using the System.Windows.Forms.SaveFileDialog class
                            // to display the standard file save dialog.
                            //
                            // Show the SaveFileDialog.
                            saveFileDialog = new SaveFileDialog();
                            saveFileDialog.Title = "Speichern als";
                            saveFileDialog.RestoreDirectory = false;
                            saveFileDialog.Filter = @"PDF Dokument (*.pdf)|*.pdf";
                            saveFileDialog.FilterIndex = 1;
                            saveFileDialog.DefaultExt = "pdf";
                            // Pre-fills the dialog with the proposed name, or with the last
                            // confirmed path after an earlier export.
                            saveFileDialog.FileName = _fileNameProposal;
                            DialogResult dialogResult = saveFileDialog.ShowDialog();
                            // If the user wants to overwrite an existing
                            // file or select a new file,
                            // call the PrintingSystem.ExportToPdf method.
                            if (DialogResult.OK == dialogResult)
                            {
                                // The path is stored before exporting, so if ExportToPdf throws,
                                // the next dialog still proposes this path while _reportSaved
                                // stays false.
                                _fileNameProposal = saveFileDialog.FileName;
                                printControl.PrintingSystem.ExportToPdf(_fileNameProposal);
                                _reportSaved = true;
                            }
                            // This disposes the dialog on the normal path; the catch block
                            // disposes it when something inside the try throws.
                            saveFileDialog.Dispose();
                        }
                        catch (Exception exc)
                        {
                            if (saveFileDialog != null)
                                saveFileDialog.Dispose();

                            // handled is still set afterwards, so a failed export is reported here
                            // and not passed on to another handler.
                            XtraMessageBox.Show(exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Handle the command.
                        handled = true;
                        break;
                    // A document preview form is about to be closed.
                    case PrintingSystemCommand.ClosePreview:
                        // Check whether the command arguments are specified.

                        if (args != null && args.Length > 0)
                        {
                            // An already saved report closes with no question asked.
                            if (!_reportSaved)
                                switch (XtraMessageBox.Show("Möchten Sie den Bericht speichern?", "Berichtsvorschau schließen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                {
                                    case DialogResult.Yes:
                                        // Runs the export command through the print control; if
                                        // that reaches this handler's ExportPdf branch and the
                                        // user confirms the dialog, _reportSaved becomes true
                                        // before the check below.
                                        printControl.ExecCommand(PrintingSystemCommand.ExportPdf);
                                        // If the dialog was cancelled or the export failed, the
                                        // same false is written as for Cancel.
                                        if (!_reportSaved)
                                            args[0] = false;
                                        break;
                                    // Answering No leaves args untouched, so the close is not
                                    // blocked.
                                    case DialogResult.No:
                                        break;
                                    // Cancel, or dismissing the box any other way, writes false
                                    // into args[0].
                                    default:
                                        args[0] = false;
                                        break;
                                }
                            // Handle the command.
                            handled = true;
                        }
                        // With null or empty args, handled is not set, so the command is left to
                        // other handling.
                        break;
                }
            }
        }

        /// <summary>
        /// Groups a Building with four separate Material lists; the fields have no initializers, so
        /// each starts as null until assigned.
        /// </summary>
        private class UndoObject
        {
            public Building Buildings;
            public List<Material> Materials;
            public List<Material> MaterialsSupport;
            public List<Material> MaterialsSlab;
            public List<Material> MaterialsRoof;
        }

        /// <summary>
        /// None is 0, so it is also the value of an unassigned BatchCalcState field.
        /// </summary>
        public enum BatchCalcState
        {
            None = 0,
            NotNeeded = 1,
            NotPossible = 2,
            Ok = 3,
            Failed = 4,
            NotImplemented = 5,
            Exception = 6
        }
    }
}
