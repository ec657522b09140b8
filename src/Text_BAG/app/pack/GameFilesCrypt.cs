/*
 * Packs a list of OneFile objects into one encrypted file and reads it back. encrypt serializes
 * the list with BinaryFormatter straight into a Rijndael CryptoStream, and decrypt reverses this
 * while the nested binder admits only the listed types. Both methods derive the key and IV the
 * same way from the two fixed strings, so a file opens only with the same strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;

using System.Data;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Text_BAG.app.pack
{
    class GameFilesCrypt
    {
       
        /// <summary>
        /// GetKeyFromText hashes this into the 32-byte key, and phrase below into the 32-byte IV
        /// that the 256-bit block size needs.
        /// </summary>
        private string password = "xNg3Y-v&m'kx!R A]@Pp.$IeU11zT>";
        private string phrase = "]--)zn+ H1 =C,@[>Gg]";

        public void encrypt(String cryptedFile, List<OneFile> listOfFiles)
        {   
          // Create overwrites an existing file; the usings dispose the CryptoStream first, which
          // writes the final padded block before the file closes.
          using (var os = new FileStream(cryptedFile, FileMode.Create))
            using (var rijn = new RijndaelManaged { BlockSize = 256 })
            using (var cs = new CryptoStream(os,
                rijn.CreateEncryptor(GetKeyFromText(password), GetKeyFromText(phrase)),
                CryptoStreamMode.Write)){
                 BinaryFormatter binFormatter = new BinaryFormatter();
                 binFormatter.Serialize(cs, listOfFiles);
            }
        }   

        public List<OneFile> decrypt(String cryptedFile)
        {
            List<OneFile> tbgFile = null;
            using (var os = new FileStream(cryptedFile, FileMode.Open)){
               using (var rijn = new RijndaelManaged { BlockSize = 256 }){
                 // Any failure, such as bad padding from a wrong key or a type rejected by the
                 // binder, is caught here and logged with the file name after the last backslash,
                 // leaving the result null.
                 try{  
                   using (var cs = new CryptoStream(os,
                       rijn.CreateDecryptor(GetKeyFromText(password), GetKeyFromText(phrase)),
                       CryptoStreamMode.Read)){
                           BinaryFormatter binFormatter = new BinaryFormatter();
                           binFormatter.Binder = new PovoleneTypy();
                           tbgFile = (List<OneFile>)binFormatter.Deserialize(cs);   
                           }
                     } catch{
                         System.Console.WriteLine("CHYBA: " 
                             + os.Name.Substring(os.Name.LastIndexOf("\\")+1) 
                             + " se nepodařlo decryptovat");
                     }
               }
            }
            // Null when decryption or deserialization failed.
            return tbgFile;
        }

        private byte[]GetKeyFromText(string text){
            SHA256 provider = new SHA256Managed();
            return provider.ComputeHash(Encoding.Unicode.GetBytes(text));
        }

        /// <summary>
        /// Reads only the types that a packed game is made of; any other type stops the read.
        /// </summary>
        private class PovoleneTypy : SerializationBinder
        {
            private static readonly Type[] povolene = { typeof(List<OneFile>), typeof(OneFile[]), typeof(OneFile), typeof(ArrayList), typeof(Object[]), typeof(String) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // A name that cannot be resolved gives null, which is not in the list, so it is
                // rejected too.
                Type typ = Type.GetType(typeName + ", " + assemblyName);
                if (Array.IndexOf(povolene, typ) < 0)
                {
                    throw new SerializationException(typeName);
                }
                return typ;
            }
        }
    }

}
