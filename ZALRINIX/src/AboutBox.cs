/*
 * Builds the About dialog from three sources: a hidden scrolling credits box, the executing
 * assembly's version, and the supplied dictionary. The version is put in front of the info text.
 * Each module list entry whose text equals a dictionary key is checked and gets that type's
 * assembly version appended. Key presses are kept in a rolling ten-character buffer, and once it
 * holds a fixed word (case-insensitive) the credits box is shown and starts scrolling.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;




namespace ZALRINIX
{
    /// <summary>
    /// Standard About box for the application.
    /// </summary>
    public partial class AboutBox : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds at most the last ten typed characters; AboutBox_KeyPress trims it.
        /// </summary>
        private string userinput = "";
        /// <summary>
        /// Construct new standard About-box
        /// </summary>
        public AboutBox(Dictionary<string, Type> norms)
        {

            // Must run first, because the lines below use scrollBox1, info and
            // checkedListBoxModules, which it creates.
            InitializeComponent();

            scrollBox1.AddText("--== credits ==--");
            scrollBox1.AddText("");
            scrollBox1.AddText("Viele viele Programmzeilen von:");
            scrollBox1.AddText("");
            scrollBox1.AddText("Anna Muster");
            scrollBox1.AddText("Bernd Beispiel");
            scrollBox1.AddText("");
            scrollBox1.AddText("Graue Theorie von:");
            scrollBox1.AddText("");
            scrollBox1.AddText("Clara Probe");
            scrollBox1.AddText("David Test");
            scrollBox1.AddText("Eva Muster");
            scrollBox1.AddText("Felix Beispiel");
            scrollBox1.AddText("Greta Probe");
            scrollBox1.AddText("");
            scrollBox1.AddText("Waren auch irgendwie dabei:");
            scrollBox1.AddText("");
            scrollBox1.AddText("Hans Test");
            scrollBox1.AddText("Ida Muster");

            this.SetStyle(ControlStyles.UserPaint |
              ControlStyles.ResizeRedraw |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer, true);



            Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
			AssemblyName assName = ass.GetName();
            // ToString(4) gives all four version parts, e.g. 1.2.0.0. The designer's resource text
            // is kept after a blank line.
            info.Text = "ZALRINIX\r\nVersion: " + assName.Version.ToString(4) + "\r\n\r\n" + info.Text;

            // A key only checks an item when it equals that item's full designer text, such as
            // "DIN 4149 - DIN 1053-100 (2D)". Other keys are ignored, and the disabled list makes
            // the checks display-only.
            foreach (KeyValuePair<string, Type> pair in norms)
            {
                for (int i = 0; i < checkedListBoxModules.ItemCount; i++)
                {
                    if (checkedListBoxModules.GetItemValue(i).ToString() == pair.Key)
                    {
                        checkedListBoxModules.SetItemChecked(i, true);

                        // The version comes from the assembly that defines the mapped type, not
                        // from the main program.
                        Assembly normass = System.Reflection.Assembly.GetAssembly(pair.Value);
                        AssemblyName normAssName = normass.GetName();

                        checkedListBoxModules.Items[i].Value = ((string)checkedListBoxModules.Items[i].Value)
                            + " (Version: " + normAssName.Version.ToString(4) + ")";
                    }
                }
            }


        }

        private void AboutBox_KeyPress(object sender,  KeyPressEventArgs e)
        {

            userinput += e.KeyChar;
            // Example: on the eleventh character the oldest is dropped, leaving ten, which is just
            // enough to hold the ten-letter word.
            if (userinput.Length > 10)
            {
                userinput = userinput.Substring(userinput.Length - 10);
            }
            if (userinput.ToUpper().Contains("MINEARULEZ"))
            {
                // Clearing the buffer means the word must be typed again in full before
                // StartScrolling is called again.
                userinput = "";
                scrollBox1.Visible = true;
                scrollBox1.StartScrolling();
            }

        }

    }
}
