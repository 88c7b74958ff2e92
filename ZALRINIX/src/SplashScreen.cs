/*
 * Shows a small fixed start window with a centred, bold text while the program starts up.
 * ShowSplash creates a new instance, stores it in the static field and shows it. CloseSplash
 * closes that instance and clears the field, and returns at once when none is shown, so a second
 * call does nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Start screen, shown from Program.Main until the main window is shown (MainForm_Shown).
    /// </summary>
    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public static SplashScreen splashScreen;

        public SplashScreen()
        {
            Label text = new Label();
            text.Dock = DockStyle.Fill;
            text.TextAlign = ContentAlignment.MiddleCenter;
            text.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            text.Text = "ZALRINIX\r\n\r\nwird gestartet ...";
            Controls.Add(text);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);
        }

        public static void ShowSplash()
        {
            splashScreen = new SplashScreen();
            splashScreen.Show();
            // Refresh paints the window right away, so its text appears even while the thread is
            // busy and is not handling paint messages.
            splashScreen.Refresh();
        }

        public static void CloseSplash()
        {
            if (splashScreen == null)
                return;
            splashScreen.Close();
            splashScreen = null;
        }
    }
}
