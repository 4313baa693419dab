using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace htcore
{
    /// <summary>
    /// Shared values and helpers: the list of hash algorithms and the text hash used by the licence
    /// check.
    /// </summary>
    public class basefunk
    {
        /// <summary>The algorithms that hashwrap computes, in the order the windows list them.</summary>
        public ArrayList hash_types = new ArrayList(new string[] {
            "ADLER32", "CRC16", "CRC32", "CRC32-C", "CRC32-K", "FCS16", "FCS32",
            "MD5", "SHA1", "SHA256", "SHA384", "SHA512", "RIPEMD160", "TIGER" });

        /// <summary>The lowercase hex MD5 of the UTF-8 bytes of the text.</summary>
        public string hash_string(string text)
        {
            using (MD5 md5 = MD5.Create())
                return hashwrap.to_hex(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
    }
}
