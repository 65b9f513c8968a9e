/*
 * Encrypts and decrypts strings with Triple DES in ECB mode, turning the ciphertext into Base64
 * text and back. Both methods rebuild the key on each call from the MD5 hash of the fixed key
 * string, so the shared des and hashmd5 instances carry nothing between calls that changes the
 * result.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    class FunzioniHash
    {
        /// <summary>
        /// E' la stringa da modificare per il criptaggio
        /// </summary>
        private String myKey = "CHIAVE_SEGRETA_PLACEHOLDER";        
        private TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
        private MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
        
        /// <summary>
        /// Per la cifratura
        /// </summary>
        public String Cifra(String testo)
        {
            // The 16-byte MD5 digest serves as a two-key Triple DES key; Cifra and DeCifra must
            // derive it the same way or decryption fails.
            des.Key = hashmd5.ComputeHash(UTF8Encoding.ASCII.GetBytes(myKey));
            des.Mode = CipherMode.ECB;
            ICryptoTransform desEncrypt = des.CreateEncryptor();
            ASCIIEncoding ByteConverter = new ASCIIEncoding();

            byte[] BytesToBeEncrypted = ByteConverter.GetBytes(testo);

            return Convert.ToBase64String(desEncrypt.TransformFinalBlock( BytesToBeEncrypted,0,  BytesToBeEncrypted.Length));
        }

        /// <summary>
        /// Per la decodifica
        /// </summary>
        public String DeCifra(String testo)
        {

            des.Key = hashmd5.ComputeHash(UTF8Encoding.ASCII.GetBytes(myKey));
            des.Mode = CipherMode.ECB;
            ICryptoTransform desDecrypt = des.CreateDecryptor();

            try
            {
                byte[] BytesToBeDecrypted = Convert.FromBase64String(testo);

                return UTF8Encoding.ASCII.GetString(desDecrypt.TransformFinalBlock(BytesToBeDecrypted,0,BytesToBeDecrypted.Length));
            }
            catch 
            { 
                // Any failure, such as text that is not valid Base64 or bad padding after
                // decryption, yields an empty string instead of an exception.
                return ""; 
            }
        }
    }
}
