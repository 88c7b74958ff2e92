/*
 * Collects helper classes nested in Tools: hex and Base64 conversion, hashing, DES, Triple DES and
 * AES ciphers whose keys are derived by hashing strings, RSA and DSA key handling and signing, WMI
 * hardware fingerprints, a UDP time query, and two signed XML container formats. KeyFile builds
 * one string from its properties (salt, name, culture-formatted value) followed by its hardware
 * entries, hashes it with SHA-512, signs that digest through Rsa and stores the Base64 signature;
 * VerifyHash repeats the same build to check it, so both sides need the same entries in the same
 * order. CryptedAssembly encrypts an assembly with Aes and signs the ciphertext with Rsa, and its
 * loader checks that signature before decrypting and calling Assembly.Load. Hardware.GetHwInfo
 * yields MD5 hashes of the kind KeyFile.AddHardware stores. Most methods catch their own
 * exceptions and report failure as false, an empty string or an empty array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Management;//for Hardware check!

namespace tools
{
    /// <summary>
    /// Sammlung einiger Werkzeuge, die das leben als Entwickler vereinfachen können!
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// Wandelt ein Byte Array in ein Hexadezimal String um!
        /// </summary>
        /// <param name="input">Byte Array</param>
        /// <returns>Hex-String</returns>
        public string byte2hex(byte[] input)
        {
            // Builds the result by appending two lowercase hex digits per byte, so {0x0A, 0xFF}
            // gives "0aff" and the output is twice the input length. A null array throws inside
            // the try and comes back as an empty string, the same result an empty array gives.
            try
            {
                string ret = "";
                for (int i = 0; i < input.Length; i++)
                {
                    // Format "x2" pads to two digits, which keeps byte boundaries recoverable by
                    // hex2byte; without the padding 0x0A would become "a" and the pairs would
                    // shift.
                    ret += input[i].ToString("x2");
                }
                return ret;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Wandelt einen Hex-String in einen Byte-Array um!
        /// </summary>
        /// <param name="input">Hex-String</param>
        /// <returns>Byte Array</returns>
        public byte[] hex2byte(string input)
        {
            // Inverse of byte2hex. Any failure, including a null string, yields a zero-length
            // array, so callers cannot tell bad input from an empty string by the result alone.
            try
            {
                // Integer division drops an odd trailing character: "0aff1" gives count 2 and the
                // bytes {0x0A, 0xFF}, and the final "1" is ignored.
                int count = input.Length / 2;
                byte[] ret = new byte[count];
                for (int i = 0; i < count; i++)
                {
                    // Convert.ToByte with base 16 accepts upper- and lowercase digits. A non-hex
                    // pair such as "zz" throws FormatException, and the catch turns the whole call
                    // into an empty array rather than a partial result.
                    ret[i] = Convert.ToByte(input.Substring(i * 2, 2), 16);
                }
                return ret;
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Wandelt ein Byte Array in einen Base64-String um!
        /// </summary>
        /// <param name="data">Byte Array</param>
        /// <returns>Base64-String</returns>
        public string b2b64(byte[] data)
        {
            // Convert throws ArgumentNullException on null; unlike the hex helpers this method has
            // no catch, so the exception reaches the caller. An empty array gives an empty string.
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Wandelt einen Base64-String in ein Byte Array um!
        /// </summary>
        /// <param name="data">Base64-String</param>
        /// <returns>Byte Array</returns>
        public byte[] b642b(string data)
        {
            // Throws FormatException for text that is not valid Base64 and ArgumentNullException
            // for null; KeyFile.VerifyHash and the CryptedAssembly loaders rely on their own catch
            // blocks to turn that into false.
            return Convert.FromBase64String(data);
        }

        /// <summary>
        /// Leseeinstellungen für XML ohne DTD-Verarbeitung und ohne externe Ressourcen
        /// </summary>
        /// <returns>XmlReaderSettings</returns>
        internal static XmlReaderSettings SafeXmlReaderSettings()
        {
            // A new settings object is returned on each call, so one caller changing it does not
            // affect another; LoadKeyFile and the CryptedAssembly loaders pass it to
            // XmlReader.Create.
            XmlReaderSettings settings = new XmlReaderSettings();
            // With Prohibit, any document containing a DOCTYPE declaration makes the reader throw
            // XmlException, which the loaders' catch blocks report as false.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            // A null resolver means the reader fetches no external entities or schemas from files
            // or URLs while parsing.
            settings.XmlResolver = null;
            return settings;
        }

        /// <summary>
        /// Hardwaretyp des Rechners
        /// </summary>
        public enum HardwareType
        {
            /// <summary>
            /// Netzwerkkarte
            /// </summary>
            Network = 0,

            /// <summary>
            /// Festplatte
            /// </summary>
            Harddisk = 1,

            /// <summary>
            /// Videokarte
            /// </summary>
            Video = 2,

            /// <summary>
            /// Hauptplatine
            /// </summary>
            Mainboard = 3,

            /// <summary>
            /// CPU-ID
            /// </summary>
            Cpu = 4,

            /// <summary>
            /// CPU-ID, Caption
            /// </summary>
            Cpu2 = 5,

            /// <summary>
            /// Dummy Hardware-Type
            /// </summary>
            None = 6
        }

        /// <summary>
        /// Eine Einzelne Eigenschaft der Key-Datei
        /// </summary>
        public class KeyProperty
        {
            /// <summary>
            /// Values
            /// </summary>
            public object data;

            /// <summary>
            /// Name
            /// </summary>
            public string name = "";

            /// <summary>
            /// Salt für String-Berechnung
            /// </summary>
            public string salt = "";

            /// <summary>
            /// Culture-Info
            /// </summary>
            [XmlIgnore]
            private System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de-DE");


            /// <summary>
            /// Construktor
            /// </summary>
            public KeyProperty()
            {
                //nothing
            }

            /// <summary>
            /// toString-Wandlung
            /// </summary>
            /// <returns>Wandelt den Inhalt in einen String zurück wobei Salt vorne vor den Namen und den Wert gestellt wird.</returns>
            public override string ToString()
            {
                // Produces salt + name + value, the piece each property adds to KeyFile's signed
                // string. Example: salt "s", name "n" and the double 1.5 give "sn1,5", because the
                // value is formatted with the German culture held in ci.
                string value, ret;

                // The try covers a null data: data.GetType() then throws and the catch returns
                // only the name, so such a property contributes its name but neither its salt nor
                // a value to the hash string.
                try
                {
                    value = "";
                    // These are exact type checks, not "is" tests: only double, DateTime and bool
                    // get the fixed culture, while float, decimal and other types fall through to
                    // data.ToString().
                    if (data.GetType() == typeof(double))
                    {
                        value = ((double)data).ToString(ci);
                    }
                    else if (data.GetType() == typeof(DateTime))
                    {
                        // With de-DE the general format is day.month.year followed by
                        // hours:minutes:seconds, so this text does not depend on the machine's
                        // regional settings.
                        value = ((DateTime)data).ToString(ci);
                    }
                    else if (data.GetType() == typeof(bool))
                    {
                        // bool.ToString yields "True" or "False" whatever provider is passed, so
                        // this branch gives the same text as the default branch would.
                        value = ((bool)data).ToString(ci);
                    }
                    else
                    {
                        // Every other type, including string and int, uses its own parameterless
                        // ToString; a type that formats with the current thread culture makes the
                        // hash string depend on the machine it runs on.
                        value = data.ToString();
                    }

                    // No separator is inserted between the three parts, so salt "x", name "a" and
                    // value 1 become "xa1".
                    ret = salt + name + value;
                }
                catch (Exception)
                {
                    ret = name;
                }

                return ret;
            }

        }

        /// <summary>
        /// Ermittelte Hardware der Keydatei
        /// </summary>
        public class UsedHardware
        {
            /// <summary>
            /// Hardwaretype festhalten
            /// </summary>
            public HardwareType hardwareType = HardwareType.None;

            /// <summary>
            /// Hash Wert der Hardware
            /// </summary>
            public string hash = "";

            /// <summary>
            /// toString-Wandlung
            /// </summary>
            /// <returns>Wandelt den Inhalt in einen String zurück wobei ByteValue + Hash genommen wird.</returns>
            public override string ToString()
            {
                // The enum member name, not its number, is used: Cpu with hash "ab12" gives
                // "Cpuab12". Renaming an enum member therefore changes the string of every KeyFile
                // that contains it.
                return hardwareType.ToString() + hash;
            }
        }

        /// <summary>
        /// KeyDatei (Generisch)
        /// </summary>
        [XmlInclude(typeof(KeyProperty))]
        [XmlInclude(typeof(UsedHardware))]
        public class KeyFile
        {
            /// <summary>
            /// Liste mit allen Properties
            /// </summary>
            protected List<KeyProperty> properties = new List<KeyProperty>();

            /// <summary>
            /// Liste mit allen genutzter Hardware
            /// </summary>
            protected List<UsedHardware> usedHardwareList = new List<UsedHardware>();

            /// <summary>
            /// Signed Hash als Base64-String
            /// </summary>
            public string signedHash = "";

            /// <summary>
            /// String to Hash
            /// </summary>
            protected
            string str2hash = "";

            /// <summary>
            /// Construktor
            /// </summary>
            public KeyFile()
            {
                //nothing
            }

            /// <summary>
            /// Liste der angelegten Properties
            /// </summary>
            public List<KeyProperty> Properties
            {
                // Returns the live list, not a copy, so callers can reorder or edit entries and
                // thereby change the string that CreateHash and VerifyHash hash. XmlSerializer
                // also fills a get-only collection property like this one by calling Add on the
                // list it returns.
                get
                {
                    return properties;
                }
            }

            /// <summary>
            /// Get und Set von Properties
            /// </summary>
            /// <param name="name">Name des Eintrags</param>
            /// <returns>Objekt des Definierten Eintrags</returns>
            public object this[string name]
            {
                // Linear, case-sensitive search by name; the first match wins, and null comes back
                // both for a missing name and for a property whose data is null.
                get
                {
                    foreach (KeyProperty item in properties)
                    {
                        if (item.name == name)
                        {
                            return item.data;
                        }
                    }
                    return null;
                }
                // Only existing entries change: assigning to an unknown name does nothing, so new
                // entries must be created through AddProperty. There is no break, so every entry
                // carrying that name is updated.
                set
                {
                    foreach (KeyProperty item in properties)
                    {
                        if (item.name == name)
                        {
                            item.data = value;
                        }
                    }
                }
            }

            /// <summary>
            /// Fügt ein Property hinzu
            /// </summary>
            /// <param name="name">Name des Properties</param>
            /// <param name="salt">Salt des Properties</param>
            /// <param name="data">Objekt als Data des Properties</param>
            public void AddProperty(string name, string salt, object data)
            {
                // Updates or inserts by name: an existing entry keeps its place in the list and
                // gets the new salt and data, otherwise a new entry is appended. Because
                // GenString2Hash walks the list in order, the position set by the first call for a
                // name is what the signature covers.
                bool found = false;

                foreach (KeyProperty item in properties)
                {
                    if (item.name == name)
                    {
                        found = true;
                        item.salt = salt;
                        item.data = data;
                        break;
                    }
                }

                if (!found)
                {
                    // New entries go to the end, so adding the same names in a different order
                    // produces a different hash string, and a signature made for one order will
                    // not verify for the other.
                    KeyProperty kp = new KeyProperty();
                    kp.name = name;
                    kp.salt = salt;
                    kp.data = data;

                    properties.Add(kp);
                }
            }

            /// <summary>
            /// Fügt Hardware der Keydatei hinzu!
            /// </summary>
            /// <param name="hardwareType">HardwareType des Eintrags</param>
            /// <param name="hash">Hash-Wert des Eintrags</param>
            public void AddHardware(HardwareType hardwareType, string hash)
            {
                // Duplicates are judged on the pair of type and hash: the same hash under two
                // types, or two hashes under one type, are both kept, while an exact repeat is
                // ignored and adds nothing to the signed string.
                bool found = false;

                foreach (UsedHardware item in usedHardwareList)
                {
                    if (item.hardwareType == hardwareType && item.hash == hash)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // Appended in call order, which, as with properties, fixes where this entry's
                    // text falls in the string built by GenString2Hash.
                    UsedHardware uh = new UsedHardware();
                    uh.hardwareType = hardwareType;
                    uh.hash = hash;

                    usedHardwareList.Add(uh);
                }
            }

            /// <summary>
            /// Erstellt den String, welcher zum Hash wird!
            /// </summary>
            protected virtual void GenString2Hash()
            {
                // Reset first because str2hash is a field kept between calls; without it a second
                // CreateHash or VerifyHash would hash the old text followed by the new.
                str2hash = "";

                // All properties come before all hardware entries. Example: property salt "x",
                // name "a", data 1 and hardware Cpu with hash "h" give "xa1" then "Cpuh", so
                // str2hash becomes "xa1Cpuh". The method is virtual, and CreateHash and VerifyHash
                // both call whatever override a subclass supplies.
                foreach (KeyProperty item in properties)
                {
                    str2hash += item.ToString();
                }

                foreach (UsedHardware item in usedHardwareList)
                {
                    str2hash += item.ToString();
                }
            }

            /// <summary>
            /// Erstellt einen Hash-Wert und schreibt diesen verschlüsselt in das Feld "SignedHash"
            /// </summary>
            /// <param name="privKey">RSA Privaten Schlüssel</param>
            /// <returns>Erstellt ok oder nicht</returns>
            public bool CreateHash(RSAParameters privKey)
            {
                // Signs in four steps: build str2hash, take its SHA-512 digest over
                // Encoding.Default bytes, sign those 64 bytes with Rsa.signData, which hashes them
                // again with SHA-1 before signing, and store the Base64 signature in signedHash.
                Rsa rsa = null;
                Hash hash = null;
                Tools tw = null;

                try
                {
                    rsa = new Rsa();
                    // Must run before hashing so the digest covers the current properties and
                    // hardware; VerifyHash calls it the same way so both sides hash the same
                    // construction.
                    GenString2Hash();

                    hash = new Hash();
                    // Encoding.Default decides the bytes for characters outside ASCII, so a file
                    // signed under one runtime or code page and checked under another can give a
                    // different digest when names or values contain such characters.
                    byte[] hashSum = hash.sha512b(str2hash);

                    rsa.SetPrivKey(privKey);
                    // Rsa.signData reports its own failures, such as a key without private values,
                    // as an empty array rather than an exception, and b2b64 turns that into an
                    // empty signedHash.
                    byte[] signature = rsa.signData(hashSum);

                    tw = new Tools();
                    signedHash = tw.b2b64(signature);

                    return true;
                }
                catch (Exception)
                {
                    // Any exception ends here; signedHash keeps its previous value because it is
                    // assigned only as the last step.
                    return false;
                }
            }

            /// <summary>
            /// Prüft einen Hash-Wert welcher verschlüsselt im Feld "SignedHash" liegt!
            /// </summary>
            /// <param name="pubKey">RSA Öffentlicher Schlüssel</param>
            /// <returns>Gültig oder nicht</returns>
            public bool VerifyHash(RSAParameters pubKey)
            {
                // Rebuilds str2hash and its SHA-512 digest exactly as CreateHash does, then checks
                // signedHash against that digest with the public key; a changed property value or
                // salt, a different order, an added hardware entry or a different default encoding
                // all give false.
                Tools.Rsa rsa = null;
                Hash hash = null;
                Tools tw = null;

                try
                {
                    rsa = new Rsa();
                    GenString2Hash();

                    hash = new Hash();
                    byte[] hashSum = hash.sha512b(str2hash);

                    rsa.SetPubKey(pubKey);
                    tw = new Tools();

                    // An invalid Base64 signedHash throws FormatException here and the catch
                    // returns false; an empty signedHash decodes to an empty array, which cannot
                    // verify. verifyData uses SHA-1 by default, the same hash signData applied in
                    // CreateHash.
                    return rsa.verifyData(hashSum, tw.b642b(signedHash));
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Speichert eine Key-Datei auf Festplatte
            /// </summary>
            /// <param name="filename">Dateiname zum Speichern</param>
            /// <param name="kf">Zu speichernde KeyDatei</param>
            /// <param name="kftype">Zu benutzender Typ</param>
            /// <returns>Datei wurde gespeichert</returns>
            public static bool SaveKeyFile(string filename, KeyFile kf, Type kftype)
            {
                // Serializes into memory first and then writes the bytes to disk. The file is
                // opened with FileMode.Create before serialization, so it is created or truncated
                // even if serialization then fails.
                MemoryStream msOut = null;
                FileStream fs = null;
                XmlSerializer serializer = null;

                try
                {
                    msOut = new MemoryStream();
                    fs = new FileStream(filename, FileMode.Create, FileAccess.Write);

                    // kftype is the root type the serializer is built for; passing a subclass type
                    // lets its extra public fields be written, while a kf whose runtime type the
                    // serializer does not know makes Serialize throw InvalidOperationException and
                    // the method return false.
                    serializer = new XmlSerializer(kftype);
                    serializer.Serialize(msOut, kf);

                    msOut.Seek(0, SeekOrigin.Begin);
                    // Writes the whole buffer in one call. The finally block closes both streams a
                    // second time, which Close tolerates.
                    fs.Write(msOut.ToArray(), 0, (int)msOut.Length);

                    msOut.Close();
                    fs.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (msOut != null)
                    {
                        msOut.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }

            /// <summary>
            /// Liest eine Key-Datei von Festplatte
            /// </summary>
            /// <param name="filename">Dateiname zum Laden</param>
            /// <param name="kf">Zu ladende KeyDatei</param>
            /// <param name="kftype">Zu benutzender Typ</param>
            /// <returns>Datei wurde geladen</returns>
            public static bool LoadKeyFile(string filename, ref KeyFile kf, Type kftype)
            {
                // On success kf is replaced by a new object built by the serializer; on any
                // failure, including a missing file, it keeps whatever the caller passed in.
                MemoryStream msIn = null;

                try
                {
                    // File.Exists also returns false for paths the process cannot access, so those
                    // cases return false here instead of through the catch.
                    if (!File.Exists(filename))
                    {
                        return false;
                    }

                    byte[] keyFileStr = File.ReadAllBytes(filename);

                    // kftype must be the type the file was saved with, or one whose root element
                    // name matches; a mismatched root element makes Deserialize throw and the
                    // method return false.
                    XmlSerializer serializer = new XmlSerializer(kftype);

                    msIn = new MemoryStream(keyFileStr);
                    msIn.Seek(0, SeekOrigin.Begin);
                    // The reader is built from SafeXmlReaderSettings, so a file with a DOCTYPE
                    // fails to load. The cast throws InvalidCastException if kftype is neither
                    // KeyFile nor a subclass, which also ends in false.
                    kf = (KeyFile)serializer.Deserialize(XmlReader.Create(msIn, Tools.SafeXmlReaderSettings()));
                    msIn.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (msIn != null)
                    {
                        msIn.Close();
                    }
                }
            }

            /// <summary>
            /// Fügt einer KeyDatei die Daten der Uebergebenen Datei hinzu!
            /// </summary>
            /// <param name="kf">Keydatei mit Daten</param>
            public virtual void UpdateDataFrom(KeyFile kf)
            {
                // Merges rather than replaces: properties go through AddProperty, where a known
                // name is updated in place and a new one appended, and hardware through
                // AddHardware, where exact pairs are skipped, so entries already here keep their
                // positions.
                foreach (KeyProperty item in kf.Properties)
                {
                    AddProperty(item.name, item.salt, item.data);
                }

                // Reading kf.usedHardwareList is allowed because the access happens inside KeyFile
                // itself, even though the field is protected.
                foreach (UsedHardware item in kf.usedHardwareList)
                {
                    AddHardware(item.hardwareType, item.hash);
                }

                // The other file's signature is taken over unchanged; it verifies against this
                // file only if the merged lists produce exactly the string that was signed.
                signedHash = kf.signedHash;
            }

            /// <summary>
            /// Löscht alle beinhalteten Daten der Keydatei
            /// </summary>
            public virtual void Clear()
            {
                // str2hash is left alone here; GenString2Hash clears it before every use, so no
                // old text reaches a new hash.
                properties.Clear();
                usedHardwareList.Clear();
                signedHash = "";
            }
        }

        /// <summary>
        /// Triple DES Funktionalität
        /// </summary>
        public class TripleDES : IDisposable
        {
            /// <summary>
            /// Holds only the key and IV set by Init; encrypt and decrypt build a new provider from
            /// these values on every call, so that provider's defaults, CBC mode and PKCS7 padding,
            /// apply.
            /// </summary>
            private TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            private bool disposed;

            /// <summary>
            /// Destructor
            /// </summary>
            public void Dispose()
            {
                // Clear wipes the provider's key material; the disposed flag keeps a second
                // Dispose, or the finalizer after an explicit Dispose, from repeating it.
                if (!disposed)
                {
                    if (tdes != null)
                    {
                        tdes.Clear();
                    }

                    disposed = true;
                    // After disposal the finalizer has nothing left to do, so the object is taken
                    // off the finalization queue.
                    GC.SuppressFinalize(this);
                }
            }

            /// <summary>
            /// Finalisierer
            /// </summary>
            ~TripleDES()
            {
                // Runs only when Dispose was never called, because Dispose suppresses
                // finalization.
                Dispose();
            }

            /// <summary>
            /// Initalisierung
            /// </summary>
            /// <param name="Key">Schlüssel</param>
            /// <param name="initVector">Initial Vector</param>
            /// <returns>True wenn initialisiert wurde False wenn nicht</returns>
            public bool Init(string Key, string initVector)
            {
                // Derives both values from SHA-512 digests of the given strings: the key is the
                // first 24 bytes of the digest of Key (192 bits) and the IV the first 8 bytes of
                // the digest of initVector (one 64-bit block). The same two strings always give
                // the same key and IV, which lets separate instances decrypt each other's output.
                try
                {
                    // Set before KeySize is read below, so the key array becomes 192 / 8 = 24
                    // bytes.
                    tdes.KeySize = 192;

                    int BlockBitlength = tdes.BlockSize;
                    int KeyBitlength = tdes.KeySize;

                    Hash hash = new Hash();
                    byte[] hashKey = hash.sha512b(initVector);

                    // sha512b returns an empty array only when hashing failed; a successful digest
                    // is always 64 bytes, enough for the 8- and 24-byte copies below.
                    if (hashKey.Length == 0)
                    {
                        return false;
                    }

                    byte[] IV = new byte[(BlockBitlength / 8)];
                    Array.Copy(hashKey, IV, (BlockBitlength / 8));

                    byte[] KeyArray = new byte[(KeyBitlength / 8)];

                    byte[] hashKey2 = hash.sha512b(Key);

                    if (hashKey2.Length == 0)
                    {
                        return false;
                    }

                    Array.Copy(hashKey2, KeyArray, (KeyBitlength / 8));

                    // The Key setter can throw CryptographicException for a key it treats as weak;
                    // the catch then reports false, with the IV on the line before already
                    // replaced while the key keeps its previous value.
                    tdes.IV = IV;
                    tdes.Key = KeyArray;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Verschlüsselung
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(string data)
            {
                // Encoding.Default turns the string into bytes; decrypt2str decodes with the same
                // encoding, so both ends need the same runtime and code page for non-ASCII text.
                return encrypt(Encoding.Default.GetBytes(data));
            }

            /// <summary>
            /// Verschlüsselung
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(byte[] data)
            {
                // Writes the plaintext through a CryptoStream into memory and returns the
                // ciphertext, padded with PKCS7 to whole 8-byte blocks: 10 bytes give 16, and
                // exactly 8 bytes also give 16 because a full padding block is added.
                MemoryStream memoryStreamEncryption = null;
                CryptoStream encStream = null;

                try
                {
                    memoryStreamEncryption = new MemoryStream();
                    // tdes.Key and tdes.IV are read here; if Init was never called, the provider's
                    // getters generate random values, so the output cannot be decrypted by any
                    // other instance.
                    encStream = new CryptoStream(memoryStreamEncryption, new TripleDESCryptoServiceProvider().CreateEncryptor(tdes.Key, tdes.IV), CryptoStreamMode.Write);
                    encStream.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the last padded block; ToArray has to come after it
                    // or the final block would be missing from the result.
                    encStream.FlushFinalBlock();
                    byte[] result = memoryStreamEncryption.ToArray();
                    encStream.Close();
                    memoryStreamEncryption.Close();
                    return result;
                }
                catch (CryptographicException)
                {
                    // Only CryptographicException is caught; a null data throws
                    // NullReferenceException at data.Length and reaches the caller after the
                    // finally has closed the streams.
                    return new byte[0];
                }
                finally
                {
                    if (memoryStreamEncryption != null)
                    {
                        memoryStreamEncryption.Close();
                    }
                    if (encStream != null)
                    {
                        encStream.Close();
                    }
                }
            }

            /// <summary>
            /// Entschlüsselung
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public byte[] decrypt(byte[] data)
            {
                // Reads the whole plaintext into a buffer the size of the ciphertext, which is
                // large enough because the padding makes the plaintext shorter, then trims it to
                // the count returned. Example: 16 bytes of ciphertext from a 10-byte text read
                // back 10 bytes.
                MemoryStream memoryStreamDecryption = null;
                CryptoStream decStream = null;

                try
                {
                    memoryStreamDecryption = new MemoryStream(data);
                    decStream = new CryptoStream(memoryStreamDecryption, new TripleDESCryptoServiceProvider().CreateDecryptor(tdes.Key, tdes.IV), CryptoStreamMode.Read);
                    byte[] result = new byte[data.Length];
                    // Padding is checked when the last block is read; a wrong key or IV, or
                    // ciphertext that is not a multiple of 8 bytes, usually throws
                    // CryptographicException and the method returns an empty array.
                    int length = decStream.Read(result, 0, result.Length);
                    Array.Resize(ref result, length);
                    decStream.Close();
                    memoryStreamDecryption.Close();
                    return result;
                }
                catch (CryptographicException)
                {
                    // An empty array is also the correct result for the ciphertext of empty input,
                    // so the length alone does not tell that case from a failure.
                    return new byte[0];
                }
                finally
                {
                    if (memoryStreamDecryption != null)
                    {
                        memoryStreamDecryption.Close();
                    }
                    if (decStream != null)
                    {
                        decStream.Close();
                    }
                }
            }

            /// <summary>
            /// Entschlüsselung
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public string decrypt2str(byte[] data)
            {
                // Decodes with Encoding.Default to mirror encrypt(string). decrypt already returns
                // an empty array on cryptographic errors, giving an empty string here, and the
                // catch covers what decrypt lets through, such as a null array.
                string retStr = "";

                try
                {
                    retStr = Encoding.Default.GetString(decrypt(data));
                }
                catch (Exception)
                {
                    //nix
                }

                return retStr;
            }
        }

        /// <summary>
        /// DSA Verschlüsselung
        /// </summary>
        public class Dsa
        {
            /// <summary>
            /// Schlüsselkritalisierung
            /// </summary>
            DSAParameters pubKey = new DSAParameters();

            /// <summary>
            /// Schlüsselkritalisierung
            /// </summary>
            DSAParameters privKey = new DSAParameters();

            /// <summary>
            /// Schlüsselpaar erstellen
            /// </summary>
            /// <param name="keySize">Schlüssellänge nutzen</param>
            /// <param name="para">Schlüssel</param>
            /// <returns>Erstellt OK oder nicht</returns>
            public bool CreateDSAKeyPair(int keySize, ref DSAParameters para)
            {
                // Creates a new DSA key of keySize bits and exports it including the private part,
                // so para can go to SetPrivKey and, for its public fields, to SetPubKey or
                // SavePubKey. A size the provider does not support throws and returns false with
                // para unchanged.
                DSACryptoServiceProvider DSA = null;

                try
                {
                    DSA = new DSACryptoServiceProvider(keySize);
                    para = DSA.ExportParameters(true);
                    // Clear is called here and again in finally; the second call is harmless and
                    // the finally also covers the path where ExportParameters throws.
                    DSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Pulblic Schlüssel laden
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            /// <param name="pubfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool LoadPubKey(ref DSAParameters pubKey, string pubfile)
            {
                // Reads the whole file as the XML key format written by SavePubKey or SavePrivKey
                // and exports only the public fields, so even a private-key file loads here as a
                // public key.
                TextReader tr = null;
                DSACryptoServiceProvider DSA = null;

                try
                {
                    if (!File.Exists(pubfile))
                    {
                        return false;
                    }

                    tr = new StreamReader(pubfile);
                    string Key = "";
                    Key = tr.ReadToEnd();
                    tr.Close();

                    DSA = new DSACryptoServiceProvider();
                    // Malformed XML, or XML missing required elements, throws and the method
                    // returns false with pubKey unchanged.
                    DSA.FromXmlString(Key);

                    pubKey = DSA.ExportParameters(false);

                    DSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }

                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Pulblic Schlüssel laden
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            /// <param name="pubStream">Stream zu den Schlüsseldaten</param>
            /// <returns>OK Ja/Nein</returns>
            public bool LoadPubKey(ref DSAParameters pubKey, Stream pubStream)
            {
                // Same as the file overload, but the caller's stream is closed on success and on
                // failure, so it cannot be read again after this call; a null stream returns
                // false.
                TextReader tr = null;
                DSACryptoServiceProvider DSA = null;

                try
                {
                    if (pubStream == null)
                    {
                        return false;
                    }

                    tr = new StreamReader(pubStream);
                    string Key = "";
                    Key = tr.ReadToEnd();
                    tr.Close();

                    DSA = new DSACryptoServiceProvider();
                    DSA.FromXmlString(Key);

                    pubKey = DSA.ExportParameters(false);

                    DSA.Clear();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }
                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                    if (pubStream != null)
                    {
                        pubStream.Close();
                    }
                }
            }

            /// <summary>
            /// Pulblic Schlüssel speichern
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            /// <param name="pubfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool SavePubKey(DSAParameters pubKey, string pubfile)
            {
                // Writes the public part of pubKey as one line of XML and overwrites any existing
                // file; a full key pair passed here is reduced to its public fields by
                // ToXmlString(false).
                DSACryptoServiceProvider DSA = null;
                TextWriter tw = null;

                try
                {
                    DSA = new DSACryptoServiceProvider();
                    // ImportParameters throws for incomplete parameters, such as a default
                    // DSAParameters never filled in, and the method returns false before the file
                    // is created.
                    DSA.ImportParameters(pubKey);
                    string PublicKeyInfo = DSA.ToXmlString(false);

                    tw = new StreamWriter(pubfile, false);
                    if (tw == null)
                    {
                        return false;
                    }
                    tw.WriteLine(PublicKeyInfo);
                    tw.Close();

                    DSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tw != null)
                    {
                        tw.Close();
                    }

                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Privaten Schlüssel speichern
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            /// <param name="privfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool SavePrivKey(DSAParameters privKey, string privfile)
            {
                // Writes the full key pair, private values included, as plain XML;
                // ToXmlString(true) throws when privKey has no private part, and the file is then
                // not created.
                DSACryptoServiceProvider DSA = null;
                TextWriter tw = null;

                try
                {
                    DSA = new DSACryptoServiceProvider();
                    DSA.ImportParameters(privKey);
                    string PrivateKeyInfo = DSA.ToXmlString(true);

                    tw = new StreamWriter(privfile, false);
                    if (tw == null)
                    {
                        return false;
                    }
                    tw.WriteLine(PrivateKeyInfo);
                    tw.Close();

                    DSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tw != null)
                    {
                        tw.Close();
                    }

                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Privaten Schlüssel laden
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            /// <param name="privfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool ReadPrivKey(ref DSAParameters privKey, string privfile)
            {
                // Counterpart of SavePrivKey: ExportParameters(true) throws when the file holds
                // only a public key, so a public-key file returns false here and privKey stays
                // unchanged.
                TextReader tr = null;
                DSACryptoServiceProvider DSA = null;

                try
                {
                    if (!File.Exists(privfile))
                    {
                        return false;
                    }

                    tr = new StreamReader(privfile);
                    string Key = "";
                    Key = tr.ReadToEnd();
                    tr.Close();

                    DSA = new DSACryptoServiceProvider();
                    DSA.FromXmlString(Key);

                    privKey = DSA.ExportParameters(true);

                    DSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }

                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Privaten Schlüssel laden
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            /// <param name="privStream">Stream zu den Schlüsseldaten</param>
            /// <returns>OK Ja/Nein</returns>
            public bool ReadPrivKey(ref DSAParameters privKey, Stream privStream)
            {
                // Stream form of ReadPrivKey; like the other stream loaders it closes the caller's
                // stream in every case.
                TextReader tr = null;
                DSACryptoServiceProvider DSA = null;

                try
                {
                    if (privStream == null)
                    {
                        return false;
                    }

                    tr = new StreamReader(privStream);
                    string Key = "";
                    Key = tr.ReadToEnd();
                    tr.Close();

                    DSA = new DSACryptoServiceProvider();
                    DSA.FromXmlString(Key);

                    privKey = DSA.ExportParameters(true);

                    DSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }

                    if (DSA != null)
                    {
                        DSA.Clear();
                    }

                    if (privStream != null)
                    {
                        privStream.Close();
                    }
                }
            }


            /// <summary>
            /// Wrapper!
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            public void SetPubKey(DSAParameters pubKey)
            {
                // Only stores the struct; nothing is checked until verifyHash or verifyData
                // imports it.
                this.pubKey = pubKey;
            }

            /// <summary>
            /// Wrapper!
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            public void SetPrivKey(DSAParameters privKey)
            {
                // Stored as given; an unusable key shows up only when a sign call fails and
                // returns an empty array.
                this.privKey = privKey;
            }

            /// <summary>
            /// Signiert einen Hash lokal
            /// </summary>
            /// <param name="data">signizerbare Daten!</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signHash(byte[] data)
            {
                // Signs a precomputed digest; DSACryptoServiceProvider expects a 20-byte SHA-1
                // value, and any other length, or a missing private key, ends in an empty array.
                DSACryptoServiceProvider DSA = null;
                try
                {
                    DSA = new DSACryptoServiceProvider();
                    DSA.ImportParameters(privKey);
                    return DSA.SignHash(data, "SHA1");
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Signiert Daten lokal
            /// </summary>
            /// <param name="data">signizerbare Daten!</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signData(byte[] data)
            {
                // Hashes data with SHA-1 internally and signs the digest; verifyData is the
                // matching check. A new provider is created and cleared on every call, so the
                // stored key is imported each time.
                DSACryptoServiceProvider DSA = null;
                try
                {
                    DSA = new DSACryptoServiceProvider();
                    DSA.ImportParameters(privKey);
                    return DSA.SignData(data);
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Signiert Daten lokal
            /// </summary>
            /// <param name="data">signizerbare Daten!</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signData(Stream data)
            {
                // Hashes the stream from its current position to the end and signs the digest; the
                // stream is neither rewound nor closed.
                DSACryptoServiceProvider DSA = null;
                try
                {
                    DSA = new DSACryptoServiceProvider();
                    DSA.ImportParameters(privKey);
                    return DSA.SignData(data);
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Validiert einen Hash
            /// </summary>
            /// <param name="data">Originaler Hash</param>
            /// <param name="signedData">Signierter Hash</param>
            /// <returns>bool Wert</returns>
            public bool verifyHash(byte[] data, byte[] signedData)
            {
                // Checks a signature over a 20-byte SHA-1 digest with the stored public key; an
                // unset key, a wrong length or any other exception gives false instead of
                // propagating.
                DSACryptoServiceProvider DSA = null;
                try
                {
                    DSA = new DSACryptoServiceProvider();
                    DSA.ImportParameters(pubKey);
                    return DSA.VerifyHash(data, "SHA1", signedData);
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Validiert Daten
            /// </summary>
            /// <param name="data">Originaler Hash</param>
            /// <param name="signedData">Signierter Hash</param>
            /// <returns>bool Wert</returns>
            public bool verifyData(byte[] data, byte[] signedData)
            {
                // Hashes data with SHA-1 and checks signedData against it; a mismatch returns
                // false, and so does every exception.
                DSACryptoServiceProvider DSA = null;
                try
                {
                    DSA = new DSACryptoServiceProvider();
                    DSA.ImportParameters(pubKey);
                    return DSA.VerifyData(data, signedData);

                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (DSA != null)
                    {
                        DSA.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// DES Funktionalität
        /// </summary>
        public class DES : IDisposable
        {
            /// <summary>
            /// Holds key and IV only; encrypt and decrypt create a fresh DESCryptoServiceProvider
            /// for each call and use its default CBC mode and PKCS7 padding.
            /// </summary>
            private DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            private bool disposed;

            /// <summary>
            /// Destructor
            /// </summary>
            public void Dispose()
            {
                // Same pattern as TripleDES: the flag makes repeated Dispose calls and a later
                // finalizer run do nothing.
                if (!disposed)
                {
                    if (des != null)

                    {
                        des.Clear();
                    }

                    disposed = true;
                    GC.SuppressFinalize(this);
                }
            }

            /// <summary>
            /// Finalisierer
            /// </summary>
            ~DES()
            {
                Dispose();
            }

            /// <summary>
            /// Initalisierung
            /// </summary>
            /// <param name="Key">Schlüssel</param>
            /// <param name="initVector">Initial Vector</param>
            /// <returns>True wenn initialisiert wurde False wenn nicht</returns>
            public bool Init(string Key, string initVector)
            {
                // Same derivation as TripleDES.Init with 64-bit sizes: the key is the first 8
                // bytes of SHA-512 of Key and the IV the first 8 bytes of SHA-512 of initVector,
                // so equal strings always yield equal settings.
                try
                {
                    // DES only accepts a 64-bit key, so KeyArray becomes 64 / 8 = 8 bytes.
                    des.KeySize = 64;

                    int BlockBitlength = des.BlockSize;
                    int KeyBitlength = des.KeySize;

                    Hash hash = new Hash();
                    byte[] hashKey = hash.sha512b(initVector);

                    if (hashKey.Length == 0)
                    {
                        return false;
                    }

                    byte[] IV = new byte[(BlockBitlength / 8)];
                    Array.Copy(hashKey, IV, (BlockBitlength / 8));

                    byte[] KeyArray = new byte[(KeyBitlength / 8)];

                    byte[] hashKey2 = hash.sha512b(Key);

                    if (hashKey2.Length == 0)
                    {
                        return false;
                    }

                    Array.Copy(hashKey2, KeyArray, (KeyBitlength / 8));

                    des.IV = IV;
                    // The Key setter throws CryptographicException for keys DES treats as weak or
                    // semi-weak; Init then returns false, with the IV already replaced on the line
                    // before.
                    des.Key = KeyArray;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Verschlüsselung
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(string data)
            {
                // Encoding.Default converts the text; decrypt2str has to run with the same default
                // encoding to get the same string back.
                return encrypt(Encoding.Default.GetBytes(data));
            }

            /// <summary>
            /// Verschlüsselung
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(byte[] data)
            {
                // Produces whole 8-byte blocks under PKCS7: 20 bytes of input give 24 bytes of
                // ciphertext, 16 bytes give 24 as well.
                MemoryStream memoryStreamEncryption = null;
                CryptoStream encStream = null;

                try
                {
                    memoryStreamEncryption = new MemoryStream();
                    encStream = new CryptoStream(memoryStreamEncryption, new DESCryptoServiceProvider().CreateEncryptor(des.Key, des.IV), CryptoStreamMode.Write);
                    encStream.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the padded last block before the buffer is copied;
                    // without it the output would be short by that block.
                    encStream.FlushFinalBlock();
                    byte[] result = memoryStreamEncryption.ToArray();
                    encStream.Close();
                    memoryStreamEncryption.Close();
                    return result;
                }
                catch (CryptographicException)
                {
                    // Only CryptographicException is caught; other errors, such as a null array,
                    // reach the caller.
                    return new byte[0];
                }
                finally
                {
                    if (memoryStreamEncryption != null)
                    {
                        memoryStreamEncryption.Close();
                    }
                    if (encStream != null)
                    {
                        encStream.Close();
                    }
                }
            }

            /// <summary>
            /// Entschlüsselung
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public byte[] decrypt(byte[] data)
            {
                // Buffer sized to the ciphertext and trimmed to the count read, as in
                // TripleDES.decrypt; a wrong key usually fails the padding check.
                MemoryStream memoryStreamDecryption = null;
                CryptoStream decStream = null;

                try
                {
                    memoryStreamDecryption = new MemoryStream(data);
                    decStream = new CryptoStream(memoryStreamDecryption, new DESCryptoServiceProvider().CreateDecryptor(des.Key, des.IV), CryptoStreamMode.Read);
                    byte[] result = new byte[data.Length];
                    int length = decStream.Read(result, 0, result.Length);
                    Array.Resize(ref result, length);
                    decStream.Close();
                    memoryStreamDecryption.Close();
                    return result;
                }
                catch (CryptographicException)
                {
                    // Decryption failures come back as an empty array, the same as the result for
                    // the ciphertext of empty input.
                    return new byte[0];
                }
                finally
                {
                    if (memoryStreamDecryption != null)
                    {
                        memoryStreamDecryption.Close();
                    }
                    if (decStream != null)
                    {
                        decStream.Close();
                    }
                }
            }

            /// <summary>
            /// Entschlüsselung
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public string decrypt2str(byte[] data)
            {
                // Empty string on any failure, the same text decrypting an encrypted empty string
                // yields.
                string retStr = "";

                try
                {
                    retStr = Encoding.Default.GetString(decrypt(data));
                }
                catch (Exception)
                {
                    //nix
                }

                return retStr;
            }
        }

        /// <summary>
        /// RSA Funktionalität
        /// </summary>
        public class Rsa
        {
            /// <summary>
            /// Schlüsselkritalisierung
            /// </summary>
            RSAParameters pubKey = new RSAParameters();

            /// <summary>
            /// Schlüsselkritalisierung
            /// </summary>
            RSAParameters privKey = new RSAParameters();

            /// <summary>
            /// Schlüsselpaar erstellen
            /// </summary>
            /// <param name="keySize">Schlüssellänge nutzen</param>
            /// <param name="para">Schlüssel</param>
            /// <returns>Erstellt OK oder nicht</returns>
            public bool CreateRSAKeyPair(int keySize, ref RSAParameters para)
            {
                // Generates a key pair of keySize bits and exports all parameters, private ones
                // included. keySize also bounds encrypt: with OAEP and SHA-1 the largest plaintext
                // is the key size in bytes minus 42, so a 2048-bit key allows 256 − 42 = 214
                // bytes.
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider(keySize);
                    para = RSA.ExportParameters(true);
                    // Clear releases the key; the repeat in finally covers exceptions thrown
                    // before this line.
                    RSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Pulblic Schlüssel laden
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            /// <param name="pubfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool LoadPubKey(ref RSAParameters pubKey, string pubfile)
            {
                // Accepts any XML key written by SavePubKey or SavePrivKey and keeps only modulus
                // and exponent, so a private-key file yields just the public key here.
                TextReader tr = null;
                RSACryptoServiceProvider RSA = null;

                try
                {
                    if (!File.Exists(pubfile))
                    {
                        return false;
                    }

                    tr = new StreamReader(pubfile);
                    string Key = "";
                    Key = tr.ReadToEnd();
                    tr.Close();

                    RSA = new RSACryptoServiceProvider();
                    RSA.FromXmlString(Key);

                    pubKey = RSA.ExportParameters(false);

                    RSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }

                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }



            /// <summary>
            /// Pulblic Schlüssel laden
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            /// <param name="pubStream">Stream zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool LoadPubKey(ref RSAParameters pubKey, Stream pubStream)
            {
                // Clear runs only in finally here, which gives the same result as the file
                // overload; the caller's stream is closed on every path.
                TextReader tr = null;
                RSACryptoServiceProvider RSA = null;

                try
                {
                    if (pubStream == null)
                    {
                        return false;
                    }

                    tr = new StreamReader(pubStream);
                    string Key = tr.ReadToEnd();
                    tr.Close();

                    RSA = new RSACryptoServiceProvider();
                    RSA.FromXmlString(Key);

                    pubKey = RSA.ExportParameters(false);

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }
                    if (pubStream != null)
                    {
                        pubStream.Close();
                    }
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }


            /// <summary>
            /// Pulblic Schlüssel speichern
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            /// <param name="pubfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool SavePubKey(RSAParameters pubKey, string pubfile)
            {
                // Writes the public key as one line of XML and overwrites the file; a key pair
                // passed here is reduced to its public fields by ToXmlString(false).
                TextWriter tw = null;
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    // An unset or incomplete RSAParameters makes ImportParameters throw, so no
                    // file is written and the method returns false.
                    RSA.ImportParameters(pubKey);
                    string PublicKeyInfo = RSA.ToXmlString(false);

                    tw = new StreamWriter(pubfile, false);
                    if (tw == null)
                    {
                        return false;
                    }
                    tw.WriteLine(PublicKeyInfo);
                    tw.Close();

                    RSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tw != null)
                    {
                        tw.Close();
                    }

                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Privaten Schlüssel speichern
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            /// <param name="privfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool SavePrivKey(RSAParameters privKey, string privfile)
            {
                // Saves all private parameters as plain XML; ToXmlString(true) throws when privKey
                // lacks them, before the file is opened.
                RSACryptoServiceProvider RSA = null;
                TextWriter tw = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(privKey);
                    string PrivateKeyInfo = RSA.ToXmlString(true);

                    tw = new StreamWriter(privfile, false);
                    if (tw == null)
                    {
                        return false;
                    }
                    tw.WriteLine(PrivateKeyInfo);
                    tw.Close();

                    RSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tw != null)
                    {
                        tw.Close();
                    }

                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Privaten Schlüssel laden
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            /// <param name="privfile">Pfad zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool LoadPrivKey(ref RSAParameters privKey, string privfile)
            {
                // ExportParameters(true) needs the private values in the XML; a public-key file
                // therefore returns false and privKey stays unchanged.
                TextReader tr = null;
                RSACryptoServiceProvider RSA = null;

                try
                {
                    if (!File.Exists(privfile))
                    {
                        return false;
                    }

                    tr = new StreamReader(privfile);
                    string Key = "";
                    Key = tr.ReadToEnd();
                    tr.Close();

                    RSA = new RSACryptoServiceProvider();
                    RSA.FromXmlString(Key);

                    privKey = RSA.ExportParameters(true);

                    RSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }

                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Privaten Schlüssel laden
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            /// <param name="privStream">Stream zur Datei</param>
            /// <returns>OK Ja/Nein</returns>
            public bool LoadPrivKey(ref RSAParameters privKey, Stream privStream)
            {
                // Stream form of LoadPrivKey; the stream is closed in finally whatever the
                // outcome.
                TextReader tr = null;
                RSACryptoServiceProvider RSA = null;

                try
                {
                    if (privStream == null)
                    {
                        return false;
                    }

                    tr = new StreamReader(privStream);
                    string Key = tr.ReadToEnd();
                    tr.Close();

                    RSA = new RSACryptoServiceProvider();
                    RSA.FromXmlString(Key);

                    privKey = RSA.ExportParameters(true);

                    RSA.Clear();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }
                    if (privStream != null)
                    {
                        privStream.Close();
                    }
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }


            /// <summary>
            /// Wrapper!
            /// </summary>
            /// <param name="pubKey">Schlüssel</param>
            public void SetPubKey(RSAParameters pubKey)
            {
                // Stored without checks; an unusable key shows up only when encrypt or a verify
                // method imports it and fails.
                this.pubKey = pubKey;
            }

            /// <summary>
            /// Wrapper!
            /// </summary>
            /// <param name="privKey">Schlüssel</param>
            public void SetPrivKey(RSAParameters privKey)
            {
                // Stored without checks; decrypt and the sign methods import it on each call and
                // report failure as an empty result.
                this.privKey = privKey;
            }

            /// <summary>
            /// Verschlüsselt die Daten mit dem öffentlichen Schlüssel
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(string data)
            {
                // Encoding.Default turns the text into bytes, and decrypt2str decodes with the
                // same encoding, so the text must survive that code page intact.
                return encrypt(Encoding.Default.GetBytes(data));
            }

            /// <summary>
            /// Verschlüsselt die Daten mit dem öffentlichen Schlüssel
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(byte[] data)
            {
                // Encrypts with the public key using OAEP padding (second argument true), so the
                // output is always the key size in bytes, 256 for a 2048-bit key, and the same
                // input gives different ciphertext each time. Input beyond the OAEP limit throws
                // and returns an empty array.
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(pubKey);
                    return RSA.Encrypt(data, true);

                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Entschlüsselt Daten mit dem privaten Schlüssel
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public string decrypt2str(byte[] data)
            {
                // Empty string when decryption fails, because decrypt already maps every exception
                // to an empty array.
                string retStr = "";

                try
                {
                    retStr = Encoding.Default.GetString(decrypt(data));
                }
                catch (Exception)
                {
                    //nix
                }
                return retStr;
            }

            /// <summary>
            /// Entschlüsselt Daten mit dem privaten Schlüssel
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public byte[] decrypt(byte[] data)
            {
                // Decrypts with the private key using OAEP to match encrypt; a missing private
                // key, a different key pair or altered ciphertext throws and gives an empty array.
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(privKey);
                    return RSA.Decrypt(data, true);

                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Signiert Daten lokal mit SHA1
            /// </summary>
            /// <param name="data">signizerbare Daten!</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signData(byte[] data)
            {
                // Default hash is SHA-1; the two-argument verifyData also uses SHA-1, which is why
                // KeyFile and CryptedAssembly can pair these overloads.
                return signData(data, new SHA1CryptoServiceProvider());
            }

            /// <summary>
            /// Signiert Daten lokal
            /// </summary>
            /// <param name="data">signizerbare Daten!</param>
            /// <param name="hashProvider">Hash-Algorithmus</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signData(byte[] data, object hashProvider)
            {
                // hashProvider is passed on to RSACryptoServiceProvider.SignData, which accepts a
                // HashAlgorithm instance, its Type or an algorithm name; data is hashed with it
                // and the digest signed with PKCS#1 v1.5 padding, giving a signature as long as
                // the key in bytes.
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(privKey);
                    byte[] retB = RSA.SignData(data, hashProvider);
                    return retB;
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Signiert einen Hash lokal
            /// </summary>
            /// <param name="hash">Hash-Wert</param>
            /// <param name="hashMethod">Hash-Methode</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signHash(byte[] hash, string hashMethod)
            {
                // Signs an existing digest: hashMethod names the algorithm the digest came from
                // and hash must have that algorithm's length, otherwise the call fails and an
                // empty array comes back.
                RSACryptoServiceProvider RSA = null;
                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(privKey);
                    return RSA.SignHash(hash, hashMethod);
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Signiert Daten lokal
            /// </summary>
            /// <param name="data">signizerbare Daten!</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signData(Stream data)
            {
                // Stream overload with SHA-1 as the default hash, the same default as verifyData.
                return signData(data, new SHA1CryptoServiceProvider());
            }

            /// <summary>
            /// Signiert Daten lokal
            /// </summary>
            /// <param name="data">signizerbare Daten!</param>
            /// <returns>die signierten Daten</returns>
            public byte[] signData(Stream data, object hashProvider)
            {
                // Hashes the stream from its current position to the end and signs the digest; the
                // stream is neither rewound nor closed.
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(privKey);
                    return RSA.SignData(data, hashProvider);
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Vailidiert Daten anhand einer Signatur
            /// </summary>
            /// <param name="data">Zu vailidierende Daten</param>
            /// <returns>Vailid Ja/Nein</returns>
            public bool verifyData(byte[] data, byte[] signedData)
            {
                // SHA-1 default, matching signData(byte[]); a signature made with another hash
                // algorithm does not verify through this overload.
                return verifyData(data, signedData, new SHA1CryptoServiceProvider());
            }

            /// <summary>
            /// Vailidiert Daten anhand einer Signatur
            /// </summary>
            /// <param name="data">Zu vailidierende Daten</param>
            /// <returns>Vailid Ja/Nein</returns>
            public bool verifyData(byte[] data, byte[] signedData, object hashProvider)
            {
                // Recomputes the hash of data with hashProvider and checks signedData against it
                // with the stored public key; a mismatch returns false, and so does any exception
                // such as an unset key.
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(pubKey);
                    return RSA.VerifyData(data, hashProvider, signedData);

                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }

            /// <summary>
            /// Verifiziert einen Hash
            /// </summary>
            /// <param name="hash">Originaler Hash</param>
            /// <param name="signedHash">Signierter Hash</param>
            /// <param name="hashMethod">Hash-Methode</param>
            /// <returns>bool Wert</returns>
            public bool verifyHash(byte[] hash, byte[] signedHash, string hashMethod)
            {
                // Checks a signature over an existing digest; hashMethod must name the algorithm
                // used with signHash, or the result is false.
                RSACryptoServiceProvider RSA = null;

                try
                {
                    RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(pubKey);
                    return RSA.VerifyHash(hash, hashMethod, signedHash);

                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (RSA != null)
                    {
                        RSA.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Hash berechnungen
        /// </summary>
        public class Hash
        {
            /// <summary>
            /// MD5-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>MD5-Summe</returns>
            public string md5(string input)
            {
                // The string overloads in this class encode with Encoding.Default outside any try,
                // so a null string throws ArgumentNullException to the caller, while the byte[]
                // overloads catch everything.
                return md5(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// MD5-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>MD5-Summe</returns>
            public string md5(byte[] input)
            {
                // Returns the 16-byte digest as 32 lowercase hex characters, or an empty string on
                // failure; Hardware.GetHwInfo stores this form in HardwareInfo.Hash.
                MD5 sec = null;
                try
                {
                    sec = MD5.Create();
                    byte[] hash = sec.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < hash.Length; i++)
                        sb.Append(hash[i].ToString("x2"));

                    // Clear is called here and again in finally; the second call has no further
                    // effect.
                    sec.Clear();
                    return sb.ToString();
                }
                catch (Exception)
                {
                    return "";
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// MD5-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>MD5-Summe</returns>
            public byte[] md5b(string input)
            {
                return md5b(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// MD5-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>MD5-Summe</returns>
            public byte[] md5b(byte[] input)
            {
                // Same digest as md5 but as the raw 16 bytes; an empty array signals failure.
                MD5 sec = null;
                try
                {
                    sec = MD5.Create();
                    byte[] hash = sec.ComputeHash(input);
                    sec.Clear();
                    return hash;
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA1-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA1-Summe</returns>
            public string sha1(string input)
            {
                // The same text hashed under runtimes with different default encodings can give
                // different digests when it contains non-ASCII characters.
                return sha1(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA1-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA1-Summe</returns>
            public string sha1(byte[] input)
            {
                // SHA-1 digest of 20 bytes, returned as 40 lowercase hex characters, or an empty
                // string on failure.
                SHA1 sec = null;
                try
                {
                    sec = new SHA1Managed();
                    byte[] hash = sec.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < hash.Length; i++)
                        sb.Append(hash[i].ToString("x2"));

                    sec.Clear();
                    return sb.ToString();
                }
                catch (Exception)
                {
                    return "";
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA1-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA1-Summe</returns>
            public byte[] sha1b(string input)
            {
                return sha1b(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA1-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA1-Summe</returns>
            public byte[] sha1b(byte[] input)
            {
                // Raw 20-byte SHA-1 digest; an empty array signals failure.
                SHA1 sec = null;
                try
                {
                    sec = new SHA1Managed();
                    byte[] hash = sec.ComputeHash(input);

                    sec.Clear();
                    return hash;
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA256-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA256-Summe</returns>
            public string sha256(string input)
            {
                return sha256(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA256-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA256-Summe</returns>
            public string sha256(byte[] input)
            {
                // 32-byte SHA-256 digest as 64 lowercase hex characters, or an empty string on
                // failure.
                SHA256 sec = null;
                try
                {
                    sec = new SHA256Managed();
                    byte[] hash = sec.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < hash.Length; i++)
                        sb.Append(hash[i].ToString("x2"));

                    sec.Clear();
                    return sb.ToString();
                }
                catch (Exception)
                {
                    return "";
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA256-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA256-Summe</returns>
            public byte[] sha256b(string input)
            {
                return sha256b(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA256-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA256-Summe</returns>
            public byte[] sha256b(byte[] input)
            {
                // Raw 32-byte SHA-256 digest; an empty array signals failure.
                SHA256 sec = null;
                try
                {
                    sec = new SHA256Managed();
                    byte[] hash = sec.ComputeHash(input);

                    sec.Clear();
                    return hash;
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA384-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA384-Summe</returns>
            public string sha384(string input)
            {
                return sha384(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA384-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA384-Summe</returns>
            public string sha384(byte[] input)
            {
                // 48-byte SHA-384 digest as 96 lowercase hex characters, or an empty string on
                // failure.
                SHA384 sec = null;
                try
                {
                    sec = new SHA384Managed();
                    byte[] hash = sec.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < hash.Length; i++)
                        sb.Append(hash[i].ToString("x2"));

                    sec.Clear();
                    return sb.ToString();
                }
                catch (Exception)
                {
                    return "";
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA384-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA384-Summe</returns>
            public byte[] sha384b(string input)
            {
                return sha384b(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA384-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA384-Summe</returns>
            public byte[] sha384b(byte[] input)
            {
                // Raw 48-byte SHA-384 digest; an empty array signals failure.
                SHA384 sec = null;
                try
                {
                    sec = new SHA384Managed();
                    byte[] hash = sec.ComputeHash(input);
                    sec.Clear();
                    return hash;
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA512-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA512-Summe</returns>
            public string sha512(string input)
            {
                return sha512(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA512-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA512-Summe</returns>
            public string sha512(byte[] input)
            {
                // 64-byte SHA-512 digest as 128 lowercase hex characters, or an empty string on
                // failure.
                SHA512 sec = null;
                try
                {
                    sec = new SHA512Managed();
                    byte[] hash = sec.ComputeHash(input);
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < hash.Length; i++)
                        sb.Append(hash[i].ToString("x2"));

                    sec.Clear();
                    return sb.ToString();
                }
                catch (Exception)
                {
                    return "";
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }

            /// <summary>
            /// SHA512-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA512-Summe</returns>
            public byte[] sha512b(string input)
            {
                // Used by KeyFile and by the Init methods of TripleDES, DES and Aes to derive
                // digests, keys and IVs; the result depends on Encoding.Default for non-ASCII
                // text.
                return sha512b(Encoding.Default.GetBytes(input));
            }

            /// <summary>
            /// SHA512-Berechnung
            /// </summary>
            /// <param name="input">Eingangsdaten</param>
            /// <returns>SHA512-Summe</returns>
            public byte[] sha512b(byte[] input)
            {
                // Raw 64-byte SHA-512 digest; callers test Length == 0 to detect failure, since a
                // successful digest is never empty.
                SHA512 sec = null;
                try
                {
                    sec = new SHA512Managed();
                    byte[] hash = sec.ComputeHash(input);
                    sec.Clear();
                    return hash;
                }
                catch (Exception)
                {
                    return new byte[0];
                }
                finally
                {
                    if (sec != null)
                    {
                        sec.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Structure um Hardware Informationen zu speichern!
        /// </summary>
        public class HardwareInfo
        {
            /// <summary>
            /// Beschreibung
            /// </summary>
            public string HwDesc = "";

            /// <summary>
            /// Typ der Hardware
            /// </summary>
            public HardwareType HwType = HardwareType.None;

            /// <summary>
            /// ID (verschlüsselbar)
            /// </summary>
            public string HwId = "";

            /// <summary>
            /// Berechnet mit MD5
            /// </summary>
            public string Hash = "";
        }

        /// <summary>
        /// Hardware-Info Klasse
        /// </summary>
        public class Hardware
        {
            /// <summary>
            /// HardwareInfo in eine Liste schreiben!
            /// </summary>
            /// <param name="HwType">Gewünschte Hardware</param>
            /// <param name="hwList">Liste der Hardware</param>
            /// <returns>OK Ja/Nein</returns>
            public bool GetHwInfo(HardwareType HwType, List<HardwareInfo> hwList)
            {
                // Runs one WMI query chosen by HwType and appends one HardwareInfo per qualifying
                // object to hwList without clearing it first; HwId joins two or three trimmed
                // properties with no separator and Hash is its MD5 hex. HardwareType.None matches
                // no branch, so nothing is added and true is still returned, as it is when a query
                // finds no objects.
                ManagementClass vManagementClass = null;
                ManagementObjectCollection vCollection = null;
                ManagementObjectSearcher vSearcher = null;

                try
                {
                    Hash hash = new Hash();

                    if (HwType == HardwareType.Network)
                    {
                        // Network adapters come from the configuration class, which carries
                        // IPEnabled and MACAddress.
                        vSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                        if (vSearcher != null)
                        {
                            vCollection = vSearcher.Get();

                            foreach (ManagementObject vObject in vCollection)
                            {
                                // Only adapters with IP enabled count; the value is cast straight
                                // to bool when it is present.
                                if (vObject["IPEnabled"] != null && (bool)vObject["IPEnabled"])
                                {
                                    // Description is compared in upper case: an adapter is skipped
                                    // if it contains TAP or VIRTUAL, or contains VMWARE without
                                    // ACCELERATED. Example: a description containing VMWARE and
                                    // ACCELERATED passes, one containing VMWARE and VIRTUAL is
                                    // dropped.
                                    if (vObject["Description"] != null && (!((string)vObject["Description"]).ToUpper().Contains("VMWARE") || ((string)vObject["Description"]).ToUpper().Contains("ACCELERATED")) && (!((string)vObject["Description"]).ToUpper().Contains("TAP") && !((string)vObject["Description"]).ToUpper().Contains("VIRTUAL")))
                                    {
                                        if (vObject["Description"] != null && vObject["MACAddress"] != null)
                                        {
                                            HardwareInfo hw = new HardwareInfo();
                                            hw.HwDesc = vObject["Description"].ToString().Trim();
                                            // The ID is description plus MAC address, so a change
                                            // in the description text alone gives the same card a
                                            // different ID and hash.
                                            hw.HwId = vObject["Description"].ToString().Trim() + vObject["MACAddress"].ToString().Trim();
                                            hw.HwType = HardwareType.Network;
                                            // md5(string) encodes with Encoding.Default before
                                            // hashing, so the stored hash is the 32-character
                                            // lowercase hex form.
                                            hw.Hash = hash.md5(hw.HwId);
                                            hwList.Add(hw);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (HwType == HardwareType.Harddisk)
                    {
                        vSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                        if (vSearcher != null)
                        {
                            vCollection = vSearcher.Get();

                            foreach (ManagementObject vObject in vCollection)
                            {
                                // Disks without a Signature value are skipped; HwId is the model
                                // name followed by that value.
                                if (vObject["Model"] != null && vObject["Signature"] != null)
                                {
                                    HardwareInfo hw = new HardwareInfo();
                                    hw.HwDesc = vObject["Model"].ToString().Trim();
                                    hw.HwId = vObject["Model"].ToString().Trim() + vObject["Signature"].ToString().Trim();
                                    hw.HwType = HardwareType.Harddisk;
                                    hw.Hash = hash.md5(hw.HwId);
                                    hwList.Add(hw);
                                }
                            }
                        }
                    }
                    else if (HwType == HardwareType.Video)
                    {
                        vSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");
                        if (vSearcher != null)
                        {
                            vCollection = vSearcher.Get();

                            foreach (ManagementObject vObject in vCollection)
                            {
                                // Video controllers need both Description and AdapterRAM; the RAM
                                // figure is turned into text with ToString and appended.
                                if (vObject["Description"] != null && vObject["AdapterRAM"] != null)
                                {
                                    HardwareInfo hw = new HardwareInfo();
                                    hw.HwDesc = vObject["Description"].ToString().Trim();
                                    hw.HwId = vObject["Description"].ToString().Trim() + vObject["AdapterRAM"].ToString().Trim();
                                    hw.HwType = HardwareType.Video;
                                    hw.Hash = hash.md5(hw.HwId);
                                    hwList.Add(hw);
                                }
                            }
                        }
                    }
                    else if (HwType == HardwareType.Mainboard)
                    {
                        vSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                        if (vSearcher != null)
                        {
                            vCollection = vSearcher.Get();

                            foreach (ManagementObject vObject in vCollection)
                            {
                                if (vObject["Manufacturer"] != null && vObject["Product"] != null)
                                {
                                    HardwareInfo hw = new HardwareInfo();
                                    // HwDesc holds only the manufacturer, while HwId appends the
                                    // product name to it.
                                    hw.HwDesc = vObject["Manufacturer"].ToString().Trim();
                                    hw.HwId = vObject["Manufacturer"].ToString().Trim() + vObject["Product"].ToString().Trim();
                                    hw.HwType = HardwareType.Mainboard;
                                    hw.Hash = hash.md5(hw.HwId);
                                    hwList.Add(hw);
                                }
                            }
                        }
                    }
                    else if (HwType == HardwareType.Cpu)
                    {
                        vSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                        if (vSearcher != null)
                        {
                            vCollection = vSearcher.Get();

                            foreach (ManagementObject vObject in vCollection)
                            {
                                // Cpu uses Name and ProcessorId; one entry is added per processor
                                // object, so a machine reporting several processors adds several
                                // entries.
                                if (vObject["Name"] != null && vObject["ProcessorId"] != null)
                                {
                                    HardwareInfo hw = new HardwareInfo();
                                    hw.HwDesc = vObject["Name"].ToString().Trim();
                                    hw.HwId = vObject["Name"].ToString().Trim() + vObject["ProcessorId"].ToString().Trim();
                                    hw.HwType = HardwareType.Cpu;
                                    hw.Hash = hash.md5(hw.HwId);
                                    hwList.Add(hw);
                                }
                            }
                        }
                    }
                    else if (HwType == HardwareType.Cpu2)
                    {
                        vSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                        if (vSearcher != null)
                        {
                            vCollection = vSearcher.Get();

                            foreach (ManagementObject vObject in vCollection)
                            {
                                // Cpu2 also appends Caption, so for the same processor it produces
                                // a different HwId and hash than Cpu and entries of the two types
                                // never match each other.
                                if (vObject["Name"] != null && vObject["ProcessorId"] != null && vObject["Caption"] != null)
                                {
                                    HardwareInfo hw = new HardwareInfo();
                                    hw.HwDesc = vObject["Name"].ToString().Trim();
                                    hw.HwId = vObject["Name"].ToString().Trim() + vObject["ProcessorId"].ToString().Trim() + vObject["Caption"].ToString().Trim();
                                    hw.HwType = HardwareType.Cpu2;
                                    hw.Hash = hash.md5(hw.HwId);
                                    hwList.Add(hw);
                                }
                            }
                        }
                    }

                    // Disposal happens here, in the catch blocks and again in finally, so on every
                    // path each object sees Dispose more than once.
                    if (vCollection != null)
                    {
                        vCollection.Dispose();
                    }
                    if (vManagementClass != null)
                    {
                        vManagementClass.Dispose();
                    }
                    if (vSearcher != null)
                    {
                        vSearcher.Dispose();
                    }
                    return true;
                }
                catch (ManagementException)
                {
                    // A WMI failure, such as an unavailable service or an unknown class, returns
                    // false; entries added to hwList before the failure stay there.
                    if (vCollection != null)
                    {
                        vCollection.Dispose();
                    }
                    return false;
                }
                catch (Exception)
                {
                    // Any other exception, such as an InvalidCastException from the IPEnabled or
                    // Description casts, also returns false with earlier entries kept.
                    if (vCollection != null)
                    {
                        vCollection.Dispose();
                    }
                    if (vManagementClass != null)
                    {
                        vManagementClass.Dispose();
                    }
                    if (vSearcher != null)
                    {
                        vSearcher.Dispose();
                    }
                    return false;
                }
                finally
                {
                    if (vCollection != null)
                    {
                        vCollection.Dispose();
                    }
                    if (vManagementClass != null)
                    {
                        vManagementClass.Dispose();
                    }
                    if (vSearcher != null)
                    {
                        vSearcher.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// AES Funktionalität
        /// </summary>
        public class Aes : IDisposable
        {
            /// <summary>
            /// RijndaelManaged with its default 128-bit block holds key and IV; as with the DES
            /// classes, encrypt and decrypt create a new provider per call with default CBC mode
            /// and PKCS7 padding.
            /// </summary>
            private RijndaelManaged aes = new RijndaelManaged();
            private bool disposed;

            /// <summary>
            /// IDisposable
            /// </summary>
            public void Dispose()
            {
                // The flag makes repeated Dispose calls and a later finalizer run do nothing after
                // the first Clear.
                if (!disposed)
                {
                    if (aes != null)
                    {
                        aes.Clear();
                    }

                    disposed = true;
                    GC.SuppressFinalize(this);
                }
            }

            /// <summary>
            /// Finalisierer
            /// </summary>
            ~Aes()
            {
                Dispose();
            }

            /// <summary>
            /// Initalisierung
            /// </summary>
            /// <param name="Key">Schlüssel</param>
            /// <param name="initVector">Initial Vector</param>
            /// <returns>True wenn initialisiert wurde False wenn nicht</returns>
            public bool Init(string Key, string initVector)
            {
                // The key is the first 32 bytes of SHA-512 of Key (256 bits) and the IV the first
                // 16 bytes of SHA-512 of initVector (one 128-bit block); CryptedAssembly relies on
                // this so that the same two strings on the packing and loading side give identical
                // cipher settings.
                try
                {
                    // Setting KeySize before reading it fixes KeyArray at 256 / 8 = 32 bytes.
                    aes.KeySize = 256;

                    int BlockBitlength = aes.BlockSize;
                    int KeyBitlength = aes.KeySize;

                    Hash hash = new Hash();
                    byte[] hashKey = hash.sha512b(initVector);

                    if (hashKey.Length == 0)
                    {
                        return false;
                    }

                    byte[] IV = new byte[(BlockBitlength / 8)];
                    // Array.Copy takes the leading 16 bytes of the 64-byte digest and discards the
                    // rest.
                    Array.Copy(hashKey, IV, (BlockBitlength / 8));

                    byte[] KeyArray = new byte[(KeyBitlength / 8)];

                    byte[] hashKey2 = hash.sha512b(Key);

                    if (hashKey2.Length == 0)
                    {
                        return false;
                    }

                    Array.Copy(hashKey2, KeyArray, (KeyBitlength / 8));

                    aes.IV = IV;
                    aes.Key = KeyArray;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Verschlüsselung
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(string data)
            {
                // Encoding.Default converts the text, so decrypt2str has to run with the same
                // default encoding to return the same string.
                return encrypt(Encoding.Default.GetBytes(data));
            }

            /// <summary>
            /// Verschlüsselung
            /// </summary>
            /// <param name="data">Klartext</param>
            /// <returns>Verschlüsselte Daten</returns>
            public byte[] encrypt(byte[] data)
            {
                // Ciphertext is padded to whole 16-byte blocks: 100 bytes of input give 112, and
                // 16 bytes give 32 because a full padding block is added.
                MemoryStream memoryStreamEncryption = null;
                CryptoStream encStream = null;

                try
                {
                    memoryStreamEncryption = new MemoryStream();
                    encStream = new CryptoStream(memoryStreamEncryption, new RijndaelManaged().CreateEncryptor(aes.Key, aes.IV), CryptoStreamMode.Write);
                    encStream.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the padded last block before ToArray copies the
                    // buffer; without it the output would lack that block.
                    encStream.FlushFinalBlock();
                    byte[] result = memoryStreamEncryption.ToArray();
                    encStream.Close();
                    memoryStreamEncryption.Close();
                    return result;
                }
                catch (CryptographicException)
                {
                    // Only CryptographicException is caught; a null array throws
                    // NullReferenceException to the caller after the finally runs.
                    return new byte[0];
                }
                finally
                {
                    if (memoryStreamEncryption != null)
                    {
                        memoryStreamEncryption.Close();
                    }
                    if (encStream != null)
                    {
                        encStream.Close();
                    }
                }
            }

            /// <summary>
            /// Entschlüsselung
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public byte[] decrypt(byte[] data)
            {
                // Trims the ciphertext-sized buffer to the bytes read; CryptedAssembly passes the
                // result straight to Assembly.Load, so a failure here shows up there as an empty
                // array.
                MemoryStream memoryStreamDecryption = null;
                CryptoStream decStream = null;

                try
                {
                    memoryStreamDecryption = new MemoryStream(data);
                    decStream = new CryptoStream(memoryStreamDecryption, new RijndaelManaged().CreateDecryptor(aes.Key, aes.IV), CryptoStreamMode.Read);
                    byte[] result = new byte[data.Length];
                    int length = decStream.Read(result, 0, result.Length);
                    Array.Resize(ref result, length);
                    decStream.Close();
                    memoryStreamDecryption.Close();
                    return result;
                }
                catch (CryptographicException)
                {
                    // A wrong key or IV usually fails the padding check and lands here; an empty
                    // array is also what correctly encrypted empty input decrypts to.
                    return new byte[0];
                }
                finally
                {
                    if (memoryStreamDecryption != null)
                    {
                        memoryStreamDecryption.Close();
                    }
                    if (decStream != null)
                    {
                        decStream.Close();
                    }
                }
            }

            /// <summary>
            /// Entschlüsselung
            /// </summary>
            /// <param name="data">Verschlüsselte Daten</param>
            /// <returns>Klartext</returns>
            public string decrypt2str(byte[] data)
            {
                // Empty string when decryption fails, because decrypt maps cryptographic errors to
                // an empty array and the catch covers the rest.
                string retStr = "";

                try
                {
                    retStr = Encoding.Default.GetString(decrypt(data));
                }
                catch (Exception)
                {
                    //nix
                }

                return retStr;
            }
        }

        /// <summary>
        /// Datenstruktur um in XML ein verschlüsseltes Assembly zu speichern!
        /// </summary>
        public class CryptedAssemblyData
        {
            /// <summary>
            /// Verschlüsseltes Assembly, in Base64-Format
            /// </summary>
            public string assembly = "";

            /// <summary>
            /// Name des Assemblys
            /// </summary>
            public string name = "";

            /// <summary>
            /// RSA-Signiertes verschlüsseltes Assembly!
            /// </summary>
            public string hash = "";

            /// <summary>
            /// Ist Assembly eine DLL oder EXE?
            /// </summary>
            public bool isDll = true;
        }

        /// <summary>
        /// Zu ladende Assembly Daten pro Assembly
        /// </summary>
        [XmlInclude(typeof(CryptedAssemblyData))]
        public class CryptedAssemblyList
        {
            /// <summary>
            /// Assembly-Liste!
            /// </summary>
            public List<CryptedAssemblyData> assemblyList = new List<CryptedAssemblyData>();

            /// <summary>
            /// AES-Key des Packers
            /// </summary>
            public string aeskey = "";

            /// <summary>
            /// AES-IV des Packers
            /// </summary>
            public string aesiv = "";
        }

        /// <summary>
        /// Assemblyklasse zum verschlüsseln einer Assembly
        /// </summary>
        public class CryptedAssembly
        {
            /// <summary>
            /// Lädt eine Liste von Assemblies vom Format "CryptedAssemblyList" und speichert diese in ein Dictionary ab!
            /// </summary>
            /// <param name="cal">CryptedAssemblyList</param>
            /// <param name="dict">Output (Dictionary)</param>
            /// <param name="target">Output (Startassembly / exe)</param>
            /// <param name="aeskey">AES-Key</param>
            /// <param name="aesiv">AES-IV</param>
            /// <param name="pubKey">RSA-Schlüssel</param>
            /// <returns>Ok oder nicht</returns>
            public bool LoadAndVerifyCryptedAssemblyList(CryptedAssemblyList cal, ref Dictionary<string, Assembly> dict, ref Assembly target, string aeskey, string aesiv, RSAParameters pubKey)
            {
                // Verifies, decrypts and loads every entry in list order, adding each under its
                // name to dict and returning the last entry whose isDll is false as target.
                // Processing stops at the first entry that fails; entries added before it stay in
                // dict and their assemblies remain loaded, since Assembly.Load cannot be undone.
                Assembly a;
                try
                {
                    foreach (CryptedAssemblyData item in cal.assemblyList)
                    {
                        // Cleared per entry; LoadAndVerifyCryptedAssembly assigns it only when
                        // loading succeeds.
                        a = null;
                        if (!LoadAndVerifyCryptedAssembly(ref a, item, aeskey, aesiv, pubKey))
                        {
                            return false;
                        }
                        // Dictionary.Add throws ArgumentException when two entries share a name;
                        // the catch then returns false with the earlier entries kept.
                        dict.Add(item.name, a);

                        if (!item.isDll)
                        {
                            // With several non-DLL entries target ends up as the last one; with
                            // none, target keeps the value the caller passed.
                            target = a;
                        }
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Speichert eine CryptedAssemblyList auf Festplatte
            /// </summary>
            /// <param name="filename">Dateiname</param>
            /// <param name="cal">CryptedAssemblyList</param>
            /// <returns>Ok oder nicht</returns>
            public bool SaveCryptedAssemblyList(string filename, CryptedAssemblyList cal)
            {
                // Same write pattern as KeyFile.SaveKeyFile: serialize into memory, then write the
                // bytes to a file created or truncated beforehand.
                MemoryStream msOut = null;
                FileStream fs = null;
                XmlSerializer serializer = null;

                try
                {
                    msOut = new MemoryStream();
                    fs = new FileStream(filename, FileMode.Create, FileAccess.Write);

                    serializer = new XmlSerializer(typeof(CryptedAssemblyList));
                    serializer.Serialize(msOut, cal);

                    msOut.Seek(0, SeekOrigin.Begin);
                    fs.Write(msOut.ToArray(), 0, (int)msOut.Length);

                    msOut.Close();
                    fs.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (msOut != null)
                    {
                        msOut.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }

            /// <summary>
            /// Lädt eine CryptedAssemblyList von der Festplatte
            /// </summary>
            /// <param name="filename">Dateiname</param>
            /// <param name="cal">CryptedAssemblyList</param>
            /// <returns>Ok oder nicht</returns>
            public bool LoadCryptedAssemblyList(string filename, ref CryptedAssemblyList cal)
            {
                // Reads the file written by SaveCryptedAssemblyList; DOCTYPE declarations are
                // rejected by the reader settings, and cal is replaced only on success.
                MemoryStream msIn = null;

                try
                {
                    if (!File.Exists(filename))
                    {
                        return false;
                    }

                    byte[] cryptedAssemblyListStr = File.ReadAllBytes(filename);

                    XmlSerializer serializer = new XmlSerializer(typeof(CryptedAssemblyList));

                    msIn = new MemoryStream(cryptedAssemblyListStr);
                    msIn.Seek(0, SeekOrigin.Begin);
                    cal = (CryptedAssemblyList)serializer.Deserialize(XmlReader.Create(msIn, Tools.SafeXmlReaderSettings()));
                    msIn.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (msIn != null)
                    {
                        msIn.Close();
                    }
                }
            }

            /// <summary>
            /// Lädt eine CryptedAssemblyList aus einem Datenstrom
            /// </summary>
            /// <param name="stream">Stream zur Liste</param>
            /// <param name="cal">CryptedAssemblyList</param>
            /// <returns>Ok oder nicht</returns>
            public bool LoadCryptedAssemblyList(Stream stream, ref CryptedAssemblyList cal)
            {
                // Rewinds the stream before reading, so it must be seekable; a non-seekable stream
                // throws NotSupportedException and returns false. The stream is closed in every
                // case, so the caller cannot read it again.
                try
                {
                    if (stream == null)
                    {
                        return false;
                    }

                    XmlSerializer serializer = new XmlSerializer(typeof(CryptedAssemblyList));

                    stream.Seek(0, SeekOrigin.Begin);
                    cal = (CryptedAssemblyList)serializer.Deserialize(XmlReader.Create(stream, Tools.SafeXmlReaderSettings()));
                    stream.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }

            /// <summary>
            /// Lädt eine Assembly von der Festplatte
            /// </summary>
            /// <param name="filename">Dateiname</param>
            /// <param name="data">Daten</param>
            /// <returns>Ok oder nicht</returns>
            public bool LoadAssembly(string filename, ref byte[] data)
            {
                // Reads the entire file into memory; data is assigned only when the read succeeds.
                try
                {
                    if (!File.Exists(filename))
                    {
                        return false;
                    }

                    data = File.ReadAllBytes(filename);

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Erstellein eines Assemblydatensatzes!
            /// </summary>
            /// <param name="filename">Dateiname</param>
            /// <param name="privKey">RSA-Schlüssel</param>
            /// <param name="aeskey">AES-Key</param>
            /// <param name="aesiv">AES-IV</param>
            /// <param name="cad">CryptedAssemblyData</param>
            /// <returns>Ok oder nicht</returns>
            public bool CreateCryptedAssembly(string filename, RSAParameters privKey, string aeskey, string aesiv, ref CryptedAssemblyData cad)
            {
                // Packs one assembly file: reads its bytes, encrypts them with Aes keyed from
                // aeskey and aesiv, signs the ciphertext with the RSA private key (SHA-1 by
                // default), and stores both as Base64 in cad. Because the ciphertext is what gets
                // signed, LoadAndVerifyCryptedAssembly can check it before decrypting.
                Aes aes = null;
                byte[] asmBin;
                Tools.Rsa rsa;
                Tools tw;
                byte[] encFile;
                byte[] signature;
                Assembly a;
                try
                {
                    asmBin = null;
                    if (!LoadAssembly(filename, ref asmBin))
                    {
                        return false;
                    }

                    rsa = new Rsa();
                    rsa.SetPrivKey(privKey);

                    tw = new Tools();

                    aes = new Aes();
                    // Init failing means no key could be derived; nothing in cad has been written
                    // at this point.
                    if (!aes.Init(aeskey, aesiv))
                    {
                        return false;
                    }
                    encFile = aes.encrypt(asmBin);
                    // Disposed right after use; the finally disposes again, which the disposed
                    // flag turns into no work.
                    aes.Dispose();

                    // signData returns an empty array instead of throwing when the private key is
                    // unusable, for example a key holding only public values.
                    signature = rsa.signData(encFile);

                    // cad must refer to an existing object; a null one throws at this assignment
                    // and the method returns false.
                    cad.assembly = tw.b2b64(encFile);
                    cad.hash = tw.b2b64(signature);

                    a = Assembly.Load(asmBin);
                    cad.name = a.FullName.Split(',')[0];

                    return true;

                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (aes != null)
                    {
                        aes.Dispose();
                    }
                }
            }

            /// <summary>
            /// Speichert CryptedAssemblyData auf Festplatte
            /// </summary>
            /// <param name="cad">CryptedAssemblyData</param>
            /// <param name="filename">Dateiname</param>
            /// <returns>Ok oder nicht</returns>
            public bool SaveCryptedAssembly(CryptedAssemblyData cad, string filename)
            {
                // Writes a single CryptedAssemblyData as XML, the format LoadCryptedAssembly reads
                // back.
                MemoryStream msOut = null;
                FileStream fs = null;

                try
                {
                    msOut = new MemoryStream();
                    fs = new FileStream(filename, FileMode.Create, FileAccess.Write);

                    XmlSerializer serializer = new XmlSerializer(typeof(CryptedAssemblyData));
                    serializer.Serialize(msOut, cad);

                    msOut.Seek(0, SeekOrigin.Begin);
                    fs.Write(msOut.ToArray(), 0, (int)msOut.Length);

                    msOut.Close();
                    fs.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (msOut != null)
                    {
                        msOut.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }

            /// <summary>
            /// Lädt und verifiziert Assemblydaten!
            /// </summary>
            /// <param name="asm">Output eines gültigen Assemblys</param>
            /// <param name="cad">CryptedAssemblyData</param>
            /// <param name="aeskey">AES-Key</param>
            /// <param name="aesiv">AES-IV</param>
            /// <param name="pubKey">RSA-Publickey</param>
            /// <returns>Ok oder nicht</returns>
            public bool LoadAndVerifyCryptedAssembly(ref Assembly asm, CryptedAssemblyData cad, string aeskey, string aesiv, RSAParameters pubKey)
            {
                // Checks the RSA signature on the still-encrypted bytes first and decrypts and
                // loads only when it matches, so altered ciphertext never reaches Assembly.Load.
                // pubKey must pair with the private key used in CreateCryptedAssembly, and aeskey
                // and aesiv must be the same strings used there.
                Aes aes = null;
                try
                {
                    aes = new Aes();
                    if (!aes.Init(aeskey, aesiv))
                    {
                        return false;
                    }

                    Tools tw = new Tools();

                    Rsa rsa = new Rsa();
                    rsa.SetPubKey(pubKey);

                    // Invalid Base64 in cad.hash or cad.assembly throws FormatException, which
                    // ends in false.
                    byte[] signature = tw.b642b(cad.hash);

                    // verifyData uses SHA-1, matching the default of signData in
                    // CreateCryptedAssembly.
                    if (!rsa.verifyData(tw.b642b(cad.assembly), signature))
                    {
                        return false;
                    }

                    // cad.assembly is decoded a second time here; with a wrong key or IV decrypt
                    // usually returns an empty array, on which Assembly.Load throws, so the method
                    // returns false.
                    byte[] asmBin = aes.decrypt(tw.b642b(cad.assembly));
                    aes.Dispose();

                    // The loaded assembly stays in the application domain; asm is assigned only
                    // after the load succeeds.
                    asm = Assembly.Load(asmBin);

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (aes != null)
                    {
                        aes.Dispose();
                    }
                }
            }

            /// <summary>
            /// Lädt unverifiziert ein verschlüsseltes Assembly aus der Festplatte
            /// </summary>
            /// <param name="asm">Assembly</param>
            /// <param name="filename">Pfad + Dateiname</param>
            /// <param name="aeskey">AES-Key</param>
            /// <param name="aesiv">AES-IV</param>
            /// <returns>Ok oder nicht</returns>
            public bool LoadCryptedAssembly(ref Assembly asm, string filename, string aeskey, string aesiv)
            {
                // Only the assembly field of the XML is used: it is Base64-decoded, decrypted and
                // loaded, so success depends on aeskey and aesiv matching the strings used when
                // the file was packed.
                MemoryStream msIn = null;
                Aes aes = null;
                try
                {
                    if (!File.Exists(filename))
                    {
                        return false;
                    }

                    byte[] cryptedAsmFromFile = File.ReadAllBytes(filename);

                    XmlSerializer serializer = new XmlSerializer(typeof(CryptedAssemblyData));

                    msIn = new MemoryStream(cryptedAsmFromFile);
                    msIn.Seek(0, SeekOrigin.Begin);
                    // The reader built from SafeXmlReaderSettings rejects DOCTYPE declarations,
                    // and a root element other than CryptedAssemblyData makes Deserialize throw;
                    // both end in false.
                    CryptedAssemblyData cad = (CryptedAssemblyData)serializer.Deserialize(XmlReader.Create(msIn, Tools.SafeXmlReaderSettings()));

                    aes = new Aes();
                    if (!aes.Init(aeskey, aesiv))
                    {
                        return false;
                    }

                    Tools tw = new Tools();
                    byte[] asmBin = aes.decrypt(tw.b642b(cad.assembly));
                    aes.Dispose();

                    asm = Assembly.Load(asmBin);

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    if (msIn != null)
                    {
                        msIn.Close();
                    }
                    if (aes != null)
                    {
                        aes.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Uhrzeit-Zeugs!
        /// </summary>
        public class TimeServerRequest
        {
            /// <summary>
            /// Serverliste
            /// </summary>
            private List<string> _serverList = new List<string>();

            /// <summary>
            /// Timeout für die Abfrage!
            /// </summary>
            private static int _timeout = 300;

            /// <summary>
            /// Setzt für die Requests den globalen/statischen Timeout
            /// </summary>
            public static int timeout
            {
                // Static and shared by every instance, in milliseconds as UdpClient's
                // ReceiveTimeout expects; the default is 300. Changing it affects every later
                // query in the process.
                get
                {
                    return _timeout;
                }
                set
                {
                    _timeout = value;
                }
            }

            /// <summary>
            /// Setzt eine Serverliste, mit "," separiert!
            /// </summary>
            public string serverList
            {
                // Appends to the existing list rather than replacing it, so setting the property
                // twice keeps both lists. Example: "a, b,,c" gives "a", "b" and "c", while "a, ,b"
                // keeps the blank entry, which Trim turns into an empty name. A null value throws
                // at Split.
                set
                {
                    string[] split = value.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < split.Length; i++)
                    {
                        _serverList.Add(split[i].Trim());
                    }
                }
            }

            /// <summary>
            /// Abfrage nach Zeit!
            /// </summary>
            /// <param name="server">Server</param>
            /// <param name="port">Port</param>
            /// <param name="dt">DateTime</param>
            /// <returns>Status</returns>
            public bool GetUdpTime(string server, int port, ref DateTime dt)
            {
                // Sends one 48-byte request and reads the transmit timestamp from the reply; dt
                // receives whole seconds since 1 January 1900 as a DateTime with unspecified kind,
                // and the fraction in bytes 36 to 39 is not used.
                byte[] NTPData = new byte[48];
                NTPData[0] = 0x1B;     // first byte = client request
                byte[] tx_time_arr;
                UdpClient udp = null;
                try
                {
                    udp = new UdpClient();
                    // The receive timeout does not apply to this DNS lookup; only the first
                    // address returned is used.
                    IPAddress[] addresses = Dns.GetHostAddresses(server);
                    //sanity check
                    if (addresses.Length == 0)
                    {
                        return false;
                    }
                    IPEndPoint ipEp = new IPEndPoint(addresses[0], port);
                    // Connect on a UDP client fixes the default remote endpoint, so Send needs no
                    // address and Receive takes datagrams from that endpoint.
                    udp.Connect(ipEp);
                    udp.Send(NTPData, NTPData.Length);
                    // Set after Send but before Receive, the only call it needs to affect; when no
                    // reply arrives in time Receive throws SocketException and the catch returns
                    // false.
                    udp.Client.ReceiveTimeout = Tools.TimeServerRequest.timeout;
                    // Receive replaces NTPData with the reply buffer, whose length is whatever the
                    // server sent, which is why the length is checked next.
                    NTPData = udp.Receive(ref ipEp);
                    udp.Close();
                    //sanity check
                    if (NTPData.Length != 48)
                    {
                        return false;
                    }

                    // Bytes 32 to 35 hold the transmit seconds in big-endian order; they are
                    // copied in reverse so BitConverter reads them on a little-endian machine.
                    tx_time_arr = new byte[4];
                    tx_time_arr[0] = (byte)(NTPData[35] & 0x7f);
                    tx_time_arr[1] = NTPData[34];
                    tx_time_arr[2] = NTPData[33];
                    tx_time_arr[3] = NTPData[32];

                    uint serverTime = BitConverter.ToUInt32(tx_time_arr, 0);
                    // NTP seconds count from 1900-01-01 in UTC, so the resulting DateTime is
                    // server time in UTC, not local time.
                    dt = new DateTime(1900, 1, 1);
                    dt = dt.AddSeconds(serverTime);
                    return true;
                }
                catch (Exception)
                {
                    // On any failure dt is set to the local clock, so callers must use the return
                    // value, not dt, to tell a server time from the fallback.
                    dt = DateTime.Now;
                    return false;
                }
                finally
                {
                    if (udp != null)
                    {
                        udp.Close();
                    }
                }
            }

            /// <summary>
            /// Fragt nach Zeit, auf allen Servern
            /// </summary>
            /// <param name="dt">DateTime</param>
            /// <returns>Status</returns>
            public bool GetTime(ref DateTime dt)
            {
                // Tries servers in the order they were added, each on port 123, and stops at the
                // first answer; with an empty list or no answers dt becomes DateTime.Now and the
                // result is false. Each unreachable server can cost a DNS lookup plus the receive
                // timeout.
                for (int i = 0; i < _serverList.Count; i++)
                {
                    if (GetUdpTime(_serverList[i], 123, ref dt))
                    {
                        return true;
                    }
                }
                dt = DateTime.Now;
                return false;
            }
        }
    }
}
