// Stand-in for DevExpress reports (XtraPrinting): the preview - a PrintControl showing the pages
// in a window whose Export PDF and Close commands go through the program's ICommandHandlers.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : Panel
    {
        internal PrintControl(PrintingSystemBase ps)
        {
            PrintingSystem = ps;
            AutoScroll = true;
            BackColor = Color.DarkGray;
            int y = 10;
            foreach (Page page in ps.Document.Pages)
            {
                PictureBox pb = new PictureBox { Image = page.ToBitmap(96), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, y) };
                Controls.Add(pb);
                y += pb.Height + 10;
            }
        }

        public PrintingSystemBase PrintingSystem { get; }

        public void ExecCommand(PrintingSystemCommand command)
        {
            if (command == PrintingSystemCommand.ClosePreview)
            {
                FindForm().Close();
                return;
            }
            if (Handle(command, new object[] { true }))
                return;
            // Any command other than ClosePreview that no handler takes ends in this PDF save
            // dialog in this stub, whereas DevExpress runs each command's own action, such as
            // printing or export to other formats.
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PDF Dokument (*.pdf)|*.pdf", DefaultExt = "pdf" })
                if (dlg.ShowDialog() == DialogResult.OK)
                    PrintingSystem.ExportToPdf(dlg.FileName);
        }

        /// <summary>Offers the command to the added handlers; true once one of them handled it.</summary>
        internal bool Handle(PrintingSystemCommand command, object[] args)
        {
            bool handled = false;
            foreach (ICommandHandler h in PrintingSystem.Handlers)
            {
                if (h.CanHandleCommand(command, this))
                    h.HandleCommand(command, args, this, ref handled);
                if (handled)
                    break;
            }
            return handled;
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>The preview window; closing it asks the handlers, which may keep it open (args[0] = false).</summary>
    internal class PrintPreviewForm : Form
    {
        private readonly Control.PrintControl printControl;

        public PrintPreviewForm(PrintingSystemBase ps)
        {
            Text = "Berichtsvorschau";
            Size = new Size(900, 1000);
            StartPosition = FormStartPosition.CenterParent;
            printControl = new Control.PrintControl(ps) { Dock = DockStyle.Fill };
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("PDF exportieren...", null, (s, e) => printControl.ExecCommand(PrintingSystemCommand.ExportPdf));
            bar.Items.Add("Schließen", null, (s, e) => printControl.ExecCommand(PrintingSystemCommand.ClosePreview));
            Controls.Add(printControl);
            Controls.Add(bar);
            FormClosing += (s, e) =>
            {
                object[] args = { true };
                printControl.Handle(PrintingSystemCommand.ClosePreview, args);
                e.Cancel = !(bool)args[0];
            };
        }
    }
}
