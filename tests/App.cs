using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZALRINIX.Tests
{
    // What the tests share: MainForm started as Program.Main starts it (demo key, application
    // data beside the exe copied into the user folder), its private members reached by
    // reflection, the modal windows of a job answered by a timer, buildings saved and loaded back,
    // and a report's PDF as text.
    static class App
    {
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Any).GetValue(o); }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length
                && (args.Length == 0 || args[0] == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(args[0]))).Invoke(o, args);
        }

        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
        static readonly Type program = typeof(MainForm).Assembly.GetType("ZALRINIX.Program");

        /// <summary>What the program's start does: the user folder with din_na and the outside programs.</summary>
        public static void ApplicationData() { program.GetMethod("checkApplicationData", Static).Invoke(null, null); }

        public static MainForm Started()
        {
            program.GetMethod("checkLicense", Static).Invoke(null, null);
            ApplicationData();
            MainForm f = new MainForm(string.Empty, (ZalrinixKeyFile)program.GetField("mkf", Static).GetValue(null));
            f.Show();   // Load chooses the first norm, which makes the first building
            return f;
        }

        /// <summary>Runs a job; each modal window it opens is answered (or, when answer returns false,
        /// closed). Gives the message boxes as "caption: text".</summary>
        public static List<string> Answering(Func<Form, bool> answer, Action job)
        {
            List<string> shown = new List<string>();
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal);
                if (dlg == null || dlg.Tag != null) return;
                dlg.Tag = t;
                if (dlg.GetType().Name == "MessageBoxForm")
                    shown.Add(dlg.Text + ": " + Get<string>(dlg, "msgbox_text"));
                if (!answer(dlg)) dlg.Close();
            };
            t.Start();
            try { job(); }
            finally { t.Dispose(); }
            return shown;
        }

        public static bool Closing(Form dlg) { return false; }

        public static Polygon Rect(float x1, float y1, float x2, float y2)
        {
            return new Polygon { new PointF(x1, y1), new PointF(x2, y1), new PointF(x2, y2), new PointF(x1, y2) };
        }

        /// <summary>A building of type T loaded from the file (Load appends the file's floors).</summary>
        public static T Loaded<T>(string file) where T : Building, new()
        {
            T back = new T();
            back.floors.Clear();
            using (FileStream fs = new FileStream(file, FileMode.Open))
                Assert.True(back.Load(fs));
            return back;
        }

        /// <summary>The building saved to a file and loaded back.</summary>
        public static T Reloaded<T>(T b) where T : Building, new()
        {
            string file = Path.GetTempFileName();
            using (FileStream fs = new FileStream(file, FileMode.Create))
                Assert.True(b.Save(fs));
            T back = Loaded<T>(file);
            File.Delete(file);
            return back;
        }

        /// <summary>The report laid out and exported as MainForm.batchCalc does it; gives the PDF's
        /// text (pdftotext), pages separated by form feeds.</summary>
        public static string PdfText(Report rep)
        {
            rep.CreateDocument();
            rep.PrintingSystem.Document.Bookmark = "ZALRINIX Bericht";
            string pdf = Path.Combine(Path.GetTempPath(), "zalrinix_report.pdf");
            rep.ExportToPdf(pdf);
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            File.Delete(pdf);
            return text;
        }
    }
}
