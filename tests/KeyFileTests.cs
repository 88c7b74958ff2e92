/*
 * Checks the licence key file: a 1024-bit RSA pair is made, CreateHash signs the file's properties
 * and norms with the private key, and VerifyHash checks the signature against a public key holding
 * only modulus and exponent. Changing one property or one norm flag after signing makes
 * verification fail. A second test saves a key file through Tools.KeyFile, loads it back and
 * compares the default values, the norm list and the stored signature.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using tools;
using Xunit;

namespace ZALRINIX.Tests
{
    // The licence key file (ZalrinixKeyFile, ZALRINIX.Core program.cs). The RSA pair is made here
    // for the test only; the program itself carries no key.
    public class KeyFileTests
    {
        [Fact]
        public void HashVerifiesUntilAPropertyOrNormChanges()
        {
            RSAParameters priv = new RSAParameters(), pub;
            Assert.True(new Tools.Rsa().CreateRSAKeyPair(1024, ref priv));
            // The public key gets only modulus and exponent, so verification works without the
            // private parts.
            pub = new RSAParameters { Modulus = priv.Modulus, Exponent = priv.Exponent };

            ZalrinixKeyFile kf = new ZalrinixKeyFile();
            kf.AddDefaultValues();
            Assert.True(kf.CreateHash(priv));
            Assert.NotEqual("", kf.signedHash);
            Assert.True(kf.VerifyHash(pub));

            kf["AllowSave"] = true;
            // Any property changed after signing no longer matches the stored signature.
            Assert.False(kf.VerifyHash(pub));

            // A freshly signed file, since the first one was already altered.
            kf = new ZalrinixKeyFile();
            kf.AddDefaultValues();
            Assert.True(kf.CreateHash(priv));
            kf.GetNorm("DIN 4149 - Vereinfachter Nachweis").AllowReportExport = true;
            Assert.False(kf.VerifyHash(pub));
        }

        [Fact]
        public void SaveAndLoadKeepPropertiesAndNorms()
        {
            string file = Path.GetTempFileName();
            ZalrinixKeyFile kf = new ZalrinixKeyFile();
            kf.AddDefaultValues();
            // Adds a second norm beside the default one, which is why two norms come back after
            // loading.
            kf.AddNorm("DIN 4149 - DIN 1053-100 (2D)", "s", true, false, new DateTime(2030, 1, 2), true, true);
            kf.signedHash = "abc";
            Assert.True(Tools.KeyFile.SaveKeyFile(file, kf, typeof(ZalrinixKeyFile)));

            Tools.KeyFile back = new ZalrinixKeyFile();
            Assert.True(Tools.KeyFile.LoadKeyFile(file, ref back, typeof(ZalrinixKeyFile)));
            ZalrinixKeyFile zb = Assert.IsType<ZalrinixKeyFile>(back);
            Assert.Equal(false, zb["AllowSave"]);
            Assert.Equal("DEMO", zb["ReportOverlayText"]);
            Assert.Equal(new DateTime(2008, 12, 31), zb["EndDate"]);
            Assert.Equal(2, zb.NormProperties.Count);
            Assert.True(zb.GetNorm("DIN 4149 - Vereinfachter Nachweis").AllowReport);
            Assert.Equal(new DateTime(2030, 1, 2), zb.GetNorm("DIN 4149 - DIN 1053-100 (2D)").enddate);
            Assert.Equal("abc", zb.signedHash);
            // A file that does not exist makes LoadKeyFile return false.
            Assert.False(Tools.KeyFile.LoadKeyFile(file + ".missing", ref back, typeof(ZalrinixKeyFile)));
            File.Delete(file);
        }
    }
}
