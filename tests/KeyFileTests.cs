using System.IO;
using System.Security.Cryptography;
using tools;
using Xunit;

namespace ZALRINIX.Tests
{
    // The key file mechanism as ZalrinixKeyFile (007 program.cs) uses it. The RSA pair is made
    // here for the test only; the program itself carries no key.
    public class KeyFileTests
    {
        static Tools.KeyFile Filled()
        {
            Tools.KeyFile kf = new Tools.KeyFile();
            kf.AddProperty("AllowSave", "s1", false);
            kf.AddProperty("Name", "s2", "Demo");
            kf.AddProperty("Factor", "s3", 1.5);
            return kf;
        }

        [Fact]
        public void HashVerifiesUntilAPropertyChanges()
        {
            RSAParameters priv = new RSAParameters(), pub;
            Assert.True(new Tools.Rsa().CreateRSAKeyPair(1024, ref priv));
            pub = new RSAParameters { Modulus = priv.Modulus, Exponent = priv.Exponent };

            Tools.KeyFile kf = Filled();
            Assert.True(kf.CreateHash(priv));
            Assert.NotEqual("", kf.signedHash);
            Assert.True(kf.VerifyHash(pub));

            kf["AllowSave"] = true;
            Assert.False(kf.VerifyHash(pub));
        }

        [Fact]
        public void SaveAndLoadKeepProperties()
        {
            string file = Path.GetTempFileName();
            Tools.KeyFile kf = Filled();
            kf.signedHash = "abc";
            Assert.True(Tools.KeyFile.SaveKeyFile(file, kf, typeof(Tools.KeyFile)));

            Tools.KeyFile back = new Tools.KeyFile();
            Assert.True(Tools.KeyFile.LoadKeyFile(file, ref back, typeof(Tools.KeyFile)));
            Assert.Equal(false, back["AllowSave"]);
            Assert.Equal("Demo", back["Name"]);
            Assert.Equal(1.5, back["Factor"]);
            Assert.Equal("abc", back.signedHash);
            Assert.False(Tools.KeyFile.LoadKeyFile(file + ".missing", ref back, typeof(Tools.KeyFile)));
            File.Delete(file);
        }
    }
}
