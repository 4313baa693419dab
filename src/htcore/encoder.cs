using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace htcore
{
    /// <summary>
    /// Reads the licence file. Its format: the first 16 bytes are the initialisation vector, the
    /// rest is the AES-256-CBC (PKCS7 padding) ciphertext of UTF-8 text whose lines are
    /// "field=value" pairs separated by line breaks. The AES key is the SHA-256 of the UTF-8 key
    /// string.
    /// </summary>
    public class encoder
    {
        /// <summary>
        /// The decrypted lines of the file. Throws when the file is missing, too short, or does not
        /// decrypt with the key.
        /// </summary>
        public string[] read_data_file(string path, string key)
        {
            byte[] data = File.ReadAllBytes(path);
            if (data.Length < 32)
                throw new CryptographicException("The data file is too short.");

            using (SHA256 sha = SHA256.Create())
            using (Aes aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(plain).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }
    }
}
