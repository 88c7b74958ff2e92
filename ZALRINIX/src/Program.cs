/*
 * Starts the application in this order: visual styles and DevExpress form skins, a reset of the
 * shared key file object, the splash screen, preparation of the user data folder, and then
 * MainForm. MainForm receives the first command-line argument and the key file. The din_na and
 * re_na subtrees, and the helper files in them, are created only when JACOBI.exe or CSM.exe exists
 * in the program's files folder. A helper file is copied when it is missing or when its SHA-1 hash
 * differs from the bundled copy. Any exception reaching Main closes the splash and shows its
 * message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using tools;


namespace ZALRINIX
{
    static class Program
    {
        /// <summary>
        /// Shared by checkLicense and MainForm. It is created as ZalrinixKeyFile, which is why the
        /// casts to that type hold.
        /// </summary>
        static Tools.KeyFile mkf = new ZalrinixKeyFile();

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The catch covers all setup steps and also exceptions that escape Application.Run.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Done before any form is created, including the splash.
                DevExpress.Skins.SkinManager.EnableFormSkins();

                // Runs before the splash and resets mkf to its default values; failure is reported
                // only through its return value.
                checkLicense();
                SplashScreen.ShowSplash();
				
				// Runs while the splash is shown. A failed directory creation or copy throws into
				// the catch, and the main form is then never opened.
				checkApplicationData();
                
                string script = string.Empty;
                // Only the first argument is passed on; with no arguments, MainForm receives an
                // empty string.
                if (args.Length > 0) script = args[0];

					Application.Run(new MainForm(script, (ZalrinixKeyFile)mkf));
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplash();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private static void checkApplicationData()
        {
            // Check if Files are there for running
            List<string> dirs = new List<string>();
            // The base user folder is listed first. CreateDirectory would also create any missing
            // parents of the deeper entries.
            dirs.Add(Basics.UserPath);
            // A module counts as installed when its executable is present in the install's files
            // folder.
            if (File.Exists(Application.StartupPath + "\\files\\JACOBI.exe"))
            {
                dirs.Add(Basics.UserPath + "\\din_na");
                dirs.Add(Basics.UserPath + "\\din_na\\input");
                dirs.Add(Basics.UserPath + "\\din_na\\massdata");
            }
            if (File.Exists(Application.StartupPath + "\\files\\CSM.exe"))
            {
                dirs.Add(Basics.UserPath + "\\re_na");
                dirs.Add(Basics.UserPath + "\\re_na\\damping");
                dirs.Add(Basics.UserPath + "\\re_na\\data");
                dirs.Add(Basics.UserPath + "\\re_na\\design spectrums");
                dirs.Add(Basics.UserPath + "\\re_na\\input");
                dirs.Add(Basics.UserPath + "\\re_na\\intersection");
                dirs.Add(Basics.UserPath + "\\re_na\\massdata");
                dirs.Add(Basics.UserPath + "\\re_na\\output");
                dirs.Add(Basics.UserPath + "\\re_na\\spectrums");
                dirs.Add(Basics.UserPath + "\\re_na\\storey");
                // Four Masscenter folders under each of damping, design spectrums, spectrums and
                // storey give sixteen subfolders.
                dirs.Add(Basics.UserPath + "\\re_na\\damping\\Masscenter1");
                dirs.Add(Basics.UserPath + "\\re_na\\damping\\Masscenter2");
                dirs.Add(Basics.UserPath + "\\re_na\\damping\\Masscenter3");
                dirs.Add(Basics.UserPath + "\\re_na\\damping\\Masscenter4");
                dirs.Add(Basics.UserPath + "\\re_na\\design spectrums\\Masscenter1");
                dirs.Add(Basics.UserPath + "\\re_na\\design spectrums\\Masscenter2");
                dirs.Add(Basics.UserPath + "\\re_na\\design spectrums\\Masscenter3");
                dirs.Add(Basics.UserPath + "\\re_na\\design spectrums\\Masscenter4");
                dirs.Add(Basics.UserPath + "\\re_na\\spectrums\\Masscenter1");
                dirs.Add(Basics.UserPath + "\\re_na\\spectrums\\Masscenter2");
                dirs.Add(Basics.UserPath + "\\re_na\\spectrums\\Masscenter3");
                dirs.Add(Basics.UserPath + "\\re_na\\spectrums\\Masscenter4");
                dirs.Add(Basics.UserPath + "\\re_na\\storey\\Masscenter1");
                dirs.Add(Basics.UserPath + "\\re_na\\storey\\Masscenter2");
                dirs.Add(Basics.UserPath + "\\re_na\\storey\\Masscenter3");
                dirs.Add(Basics.UserPath + "\\re_na\\storey\\Masscenter4");
            }

            foreach (string dir in dirs)
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            // The settings file is copied only when absent and without overwrite, so a copy the
            // user has edited is kept.
            if (!File.Exists(Basics.UserPath + "\\zalrinix.ini.xml"))
                File.Copy(Application.StartupPath + "\\files\\zalrinix.ini.xml", Basics.UserPath + "\\zalrinix.ini.xml");

            if (File.Exists(Application.StartupPath + "\\files\\JACOBI.exe"))
            {
                // This file is never hash-compared, so user edits survive program updates.
                if (!File.Exists(Basics.UserPath + "\\DIN4149_computational_stdMats.xml"))
                    File.Copy(Application.StartupPath + "\\files\\DIN4149_computational_stdMats.xml", Basics.UserPath + "\\DIN4149_computational_stdMats.xml");
                // The order of the checks matters: isFileObsolete opens the user copy, so it runs
                // only after File.Exists confirms the copy is there. Overwrite true then replaces
                // a stale copy.
                if (!File.Exists(Basics.UserPath + "\\din_na\\Massenverteilung.exe") || isFileObsolete(Basics.UserPath + "\\din_na\\Massenverteilung.exe"))
                    File.Copy(Application.StartupPath + "\\files\\Massenverteilung.exe", Basics.UserPath + "\\din_na\\Massenverteilung.exe", true);
                if (!File.Exists(Basics.UserPath + "\\din_na\\JACOBI.exe") || isFileObsolete(Basics.UserPath + "\\din_na\\JACOBI.exe"))
                    File.Copy(Application.StartupPath + "\\files\\JACOBI.exe", Basics.UserPath + "\\din_na\\JACOBI.exe", true);
                if (!File.Exists(Basics.UserPath + "\\din_na\\input\\manualcalculation.txt") || isFileObsolete(Basics.UserPath + "\\din_na\\input\\manualcalculation.txt"))
                    File.Copy(Application.StartupPath + "\\files\\manualcalculation.txt", Basics.UserPath + "\\din_na\\input\\manualcalculation.txt", true);
                if (!File.Exists(Basics.UserPath + "\\din_na\\input\\switch.txt") || isFileObsolete(Basics.UserPath + "\\din_na\\input\\switch.txt"))
                    File.Copy(Application.StartupPath + "\\files\\switch.txt", Basics.UserPath + "\\din_na\\input\\switch.txt", true);
            }
            if (File.Exists(Application.StartupPath + "\\files\\CSM.exe"))
            {
                // Each re_na executable and input file gets the same missing-or-differing check as
                // its din_na counterpart.
                if (!File.Exists(Basics.UserPath + "\\re_na\\CSM.exe") || isFileObsolete(Basics.UserPath + "\\re_na\\CSM.exe"))
                    File.Copy(Application.StartupPath + "\\files\\CSM.exe", Basics.UserPath + "\\re_na\\CSM.exe", true);
                if (!File.Exists(Basics.UserPath + "\\re_na\\Massenverteilung.exe") || isFileObsolete(Basics.UserPath + "\\re_na\\Massenverteilung.exe"))
                    File.Copy(Application.StartupPath + "\\files\\Massenverteilung.exe", Basics.UserPath + "\\re_na\\Massenverteilung.exe", true);
                if (!File.Exists(Basics.UserPath + "\\re_na\\input\\manualcalculation.txt") || isFileObsolete(Basics.UserPath + "\\re_na\\input\\manualcalculation.txt"))
                    File.Copy(Application.StartupPath + "\\files\\manualcalculation.txt", Basics.UserPath + "\\re_na\\input\\manualcalculation.txt", true);
                if (!File.Exists(Basics.UserPath + "\\re_na\\input\\switch.txt") || isFileObsolete(Basics.UserPath + "\\re_na\\input\\switch.txt"))
                    File.Copy(Application.StartupPath + "\\files\\switch.txt", Basics.UserPath + "\\re_na\\input\\switch.txt", true);
            }

        }

        static private bool isFileObsolete(string appPath)
        {
            // The bundled file is found by file name alone, e.g. ...\re_na\input\switch.txt maps
            // to files\switch.txt. It must exist, or opening it throws.
            string storePath = Application.StartupPath + "\\files\\" + Path.GetFileName(appPath);
            SHA1 sha1 = SHA1.Create();
            byte[] appFile = null;
            byte[] storeFile = null;
            using (FileStream fs1 = new FileStream(appPath, FileMode.Open, FileAccess.Read))
            {
                // The same SHA1 instance hashes both files, and each ComputeHash call produces a
                // complete hash.
                appFile = sha1.ComputeHash(fs1);
            }
            using (FileStream fs2 = new FileStream(storePath, FileMode.Open, FileAccess.Read))
            {
                storeFile = sha1.ComputeHash(fs2);
            }

            // Comparing the Base64 strings compares the 20 hash bytes. Any difference counts as
            // obsolete, whether the user copy is older or newer.
            return Convert.ToBase64String(appFile) != Convert.ToBase64String(storeFile);
        }

        /// <summary>
        /// Clears mkf and refills it through AddDefaultValues. Any exception is swallowed and
        /// returned as false.
        /// </summary>
        private static bool checkLicense()
        {
            try
            {
                mkf.Clear();
                ((ZalrinixKeyFile)mkf).AddDefaultValues();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


    }
}
