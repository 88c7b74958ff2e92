using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Log window of a calculation: lists the steps (Message, also from the thread of an outside
    /// program) while the marquee runs; Enable marks the end, stops the marquee and lets the user
    /// close it. Closing it before counts as a cancel by the user.
    /// </summary>
    public partial class LogForm : XtraForm
    {
        public LogForm(string title)
        {
            InitializeComponent();
            this.Text = title;
        }

        public void Message(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(Message), text);
                return;
            }
            this.logList.Items.Add(text);
            this.logList.SelectedIndex = this.logList.ItemCount - 1;
            this.logList.Update();
        }

        public void Enable()
        {
            this.marqueeProgressBarControl1.Properties.Stopped = true;
            this.close.Enabled = true;
            this.Text += " - beendet";
            Application.DoEvents();
        }

        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
