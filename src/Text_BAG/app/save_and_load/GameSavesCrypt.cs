/*
 * Encrypts an XML save document into a file and decrypts it back, using Rijndael with a 256-bit
 * block and a key and IV each taken as the SHA-256 hash of a fixed string. encrypt and decrypt
 * must use the same strings, so files made by GameFilesCrypt, whose strings differ, do not open
 * here.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Xml;

namespace Text_BAG.app.save_and_load
{
    class GameSavesCrypt
    {
        private string password = "-?>qq1qr; OOy_m*;i9> !:[)F";
        private string phrase = "*Fs.Q CW}HfCep_[y1zu";


        /// <summary>
        /// Encrypts an XML document into a file.
        /// </summary>
        /// <param name="cryptedFile">Encrypted output file.</param>
        /// <param name="xmlDoc">Document to encrypt.</param>
        public void encrypt(String cryptedFile, XmlDocument xmlDoc)
        {
            using (var os = new FileStream(cryptedFile, FileMode.Create))
            using (var rijn = new RijndaelManaged { BlockSize = 256 })
            using (var cs = new CryptoStream(os,
                rijn.CreateEncryptor(GetKeyFromText(password), GetKeyFromText(phrase)),
                CryptoStreamMode.Write))
                xmlDoc.Save(cs);
        }

        /// <summary>
        /// Decrypts a file into an XML document.
        /// </summary>
        /// <param name="cryptedFile">Encrypted input file.</param>
        public XmlDocument decrypt(String cryptedFile)
        {
            XmlDocument xmlDoc = null;

            using (var os = new FileStream(cryptedFile, FileMode.Open))
            using (var rijn = new RijndaelManaged { BlockSize = 256 })
            using (var cs = new CryptoStream(os,
                rijn.CreateDecryptor(GetKeyFromText(password), GetKeyFromText(phrase)),
                CryptoStreamMode.Read))
            {
                // XmlResolver is null, so no external resource named in the document is fetched;
                // errors from decryption or parsing are not caught and reach the caller.
                XmlReader reader = new XmlTextReader(cs) { XmlResolver = null };
                xmlDoc = new XmlDocument();
                xmlDoc.Load(reader);
                reader.Close();
            }

            return xmlDoc;
        }

        private byte[] GetKeyFromText(string text)
        {
            // SHA-256 always yields 32 bytes, the size both the key and the 256-bit-block IV need;
            // Encoding.Unicode hashes the UTF-16 bytes of the text.
            SHA256 provider = new SHA256Managed();
            return provider.ComputeHash(Encoding.Unicode.GetBytes(text));
        }
    }
}
