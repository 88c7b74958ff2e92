/*
 * Wraps a DES cipher with hash and hex helpers. setdeskey derives the key and IV, and the string
 * and stream variants of DesEncrypt and DesDecrypt then use that shared deskey. Strings go into
 * the CryptoStream as text and come out as a lowercase hex string, and they are decrypted back the
 * same way. Streams travel as raw bytes in a MemoryStream. setdeskey must run before encrypting or
 * decrypting, so that instances given the same passphrase agree on key and IV. The string helpers
 * signal failure with an empty string; the stream variants show a message box and return null.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.IO;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Klasse für Dateiverschlüsselung
    /// </summary>
    public class crypto
    {
        /// <summary>
        /// XmlIgnore keeps the cipher object out of XML serialization of this class.
        /// </summary>
        [XmlIgnore]
        public System.Security.Cryptography.SymmetricAlgorithm deskey;
        /// <summary>
        /// Its eight characters encode to eight UTF-8 bytes, the DES IV length that setdeskey
        /// assigns.
        /// </summary>
        private string des_iv = "A53FD10C";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public crypto()
        {
            // A DES provider defaults to CBC mode with PKCS7 padding, which both decrypt methods
            // depend on to remove the padding.
            deskey = new DESCryptoServiceProvider();
        }

        /// <summary>
        /// liefert MD5-Hashcode zu einem String
        /// </summary>
        /// <param name="input">HASH-Quelle</param>
        /// <returns>MD5-Hash</returns>
        public string getMD5(string input)
        {
            try
            {
                MD5 md5 = MD5.Create();
                // The bytes come from Encoding.Default, so the hash of non-ASCII input depends on
                // that encoding. MD5 yields 16 bytes, which print as 32 hex characters.
                byte[] hashBytes = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // x2 formats each byte as exactly two lowercase digits, so byte 10 becomes 0a
                    // and every byte keeps a fixed width.
                    sb.Append(hashBytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Any exception is discarded and an empty string is returned instead of a hash.
                return "";
            }
        }

        /// <summary>
        /// liefert SHA1-Hashcode zu einem String
        /// </summary>
        /// <param name="input">HASH-Quelle</param>
        /// <returns>SHA1-Hash</returns>
        public string getSHA1(string input)
        {
            try
            {
                SHA1 sha1 = SHA1.Create();
                byte[] hashBytes = sha1.ComputeHash(System.Text.Encoding.Default.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++) { sb.Append(hashBytes[i].ToString("x2")); }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        /// <summary>
        /// wandelt Byte-Array in HEX-String
        /// </summary>
        /// <param name="input">Byte-Array</param>
        /// <returns>HEX-String</returns>
        public string byte2hex(byte[] input)
        {
            try
            {
                string hex = "";
                for (int i = 0; i < input.Length; i++)
                {
                    // Null input throws inside the try and ends as an empty string; an empty array
                    // also yields an empty string.
                    hex += input[i].ToString("x2");
                }
                return hex;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        /// <summary>
        /// wandelt HEX-String in Byte-Array
        /// </summary>
        /// <param name="input">HEX-String</param>
        /// <returns>Byte-Array</returns>
        public byte[] hex2byte(string input)
        {
            try
            {
                // Two hex characters make one byte, so an odd length drops the last character; for
                // example, five characters yield two bytes.
                int pChar = input.Length / 2;
                byte[] bytes = new byte[pChar];
                for (int i = 0; i < pChar; i++)
                {
                    bytes[i] = Convert.ToByte(input.Substring(i * 2, 2), 16);
                }
                return bytes;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // A non-hex character or null input returns a single zero byte instead of
                // throwing. That single byte then fails to decrypt in DesDecrypt and ends there as
                // an empty string.
                return new byte[] { 0 };
            }
        }

        /// <summary>
        /// setzt Schlüssel der DES-Verschlüsselung
        /// </summary>
        /// <param name="k"></param>
        public void setdeskey(string k)
        {
            try
            {
                string K = getMD5(k);
                // The MD5 hex of the passphrase has 32 characters, and only the first 8 are
                // encoded. This gives the 8-byte DES key, whose bytes are always hex digit
                // characters.
                byte[] byKey = System.Text.Encoding.UTF8.GetBytes(K.ToCharArray(), 0, 8);
                byte[] byte_iv = System.Text.Encoding.UTF8.GetBytes(des_iv);
                deskey.Key = byKey;
                deskey.IV = byte_iv;
            }
            catch (Exception ex)
            {
                // On failure the exception is swallowed, and any previously set key and IV stay in
                // place.
                ex.ToString();
            }
        }

        /// <summary>
        /// DES-Verschlüsselung
        /// </summary>
        /// <param name="PlainText">zu verschlüsselnder Klartext</param>
        /// <returns>verschlüsselter Hex-Text</returns>
        public string DesEncrypt(string PlainText)
        {
            try
            {
                MemoryStream fsEncrypted = new MemoryStream();
                CryptoStream csEncrypted = new CryptoStream(fsEncrypted, deskey.CreateEncryptor(), CryptoStreamMode.Write);
                StreamWriter swEncrypted = new StreamWriter(csEncrypted);
                // WriteLine appends Environment.NewLine to the plaintext, and DesDecrypt removes
                // exactly one trailing newline to undo it.
                swEncrypted.WriteLine(PlainText);
                // Closing the writer flushes into the CryptoStream and closes it, which writes the
                // final padded block. Reading the MemoryStream before this would lose the last
                // block; ToArray still works after the MemoryStream is closed.
                swEncrypted.Close();
                csEncrypted.Close();
                byte[] result = fsEncrypted.ToArray();
                fsEncrypted.Close();
                string temp;
                temp = byte2hex(result);
                return temp;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "";
            }
        }

        /// <summary>
        /// DES-Verschlüsselung
        /// </summary>
        /// <param name="PlainText">MemoryStream</param>
        /// <returns>byte-Array mit verschlüsselten Daten</returns>
        public byte[] DesEncrypt(System.IO.MemoryStream PlainText)
        {
            try
            {
                MemoryStream fsEncrypted = new MemoryStream();
                CryptoStream csEncrypted = new CryptoStream(fsEncrypted, deskey.CreateEncryptor(), CryptoStreamMode.Write);
                // ToArray copies the whole buffer, so the data is encrypted from the start
                // regardless of the stream's Position.
                csEncrypted.Write(PlainText.ToArray(), 0, (int)PlainText.Length);
                csEncrypted.Close();
                byte[] result = fsEncrypted.ToArray();
                fsEncrypted.Close();
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error:");
                return null;
            }
        }

        /// <summary>
        /// DES-Dekodierung
        /// </summary>
        /// <param name="input">verschlüsselter Hex-Text</param>
        /// <returns>Klartext</returns>
        public string DesDecrypt(string input)
        {
            try
            {
                byte[] bytes = hex2byte(input);
                MemoryStream fsDecrypted = new MemoryStream(bytes);
                CryptoStream csDecrypted = new CryptoStream(fsDecrypted, deskey.CreateDecryptor(), CryptoStreamMode.Read);
                StreamReader srDecrypted = new StreamReader(csDecrypted);
                string result = srDecrypted.ReadToEnd();
                // The ordinal check removes only the single trailing newline that DesEncrypt
                // appended; newlines inside the text stay.
                if (result.EndsWith(Environment.NewLine, StringComparison.Ordinal))
                    result = result.Substring(0, result.Length - Environment.NewLine.Length);
                srDecrypted.Close();
                csDecrypted.Close();
                fsDecrypted.Close();
                return result;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // A wrong key, bad hex or corrupted data all end here as an empty string, which
                // looks the same as an encrypted empty text.
                return "";
            }
        }

        /// <summary>
        /// DES-Dekodierung
        /// </summary>
        /// <param name="input">byte-Array mit verschlüsselten Daten</param>
        /// <returns>MemoryStream mit Klartext-Daten</returns>
        public MemoryStream DesDecrypt(byte[] input)
        {
            try
            {
                MemoryStream fsDecrypted = new MemoryStream(input);
                CryptoStream csDecrypted = new CryptoStream(fsDecrypted, deskey.CreateDecryptor(), CryptoStreamMode.Read);
                MemoryStream result = new MemoryStream();
                byte[] bufuffer = new byte[4096];
                int item = 0;
                // Reads in 4096-byte chunks until Read returns 0, which happens after the final
                // block has been unpadded.
                while ((item = csDecrypted.Read(bufuffer, 0, bufuffer.Length)) > 0)
                {
                    result.Write(bufuffer, 0, item);
                }
                csDecrypted.Close();
                fsDecrypted.Close();
                // Rewinds the result so callers can read it from the start.
                result.Seek(0, System.IO.SeekOrigin.Begin);
                return result;
            }
            catch (Exception ex)
            {
                // A wrong key or truncated data usually surfaces here as a CryptographicException.
                // The user sees its message and the caller receives null, which it must check for.
                XtraMessageBox.Show(ex.Message, "Error:");
                return null;
            }
        }
    }
}
