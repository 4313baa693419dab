using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Digests;

namespace htcore
{
    /// <summary>
    /// Hashes a file with one of the algorithms named in basefunk.hash_types. The file is read as
    /// a stream, so files of any size are hashed without loading them whole.
    /// </summary>
    public class hashwrap
    {
        /// <summary>
        /// The lowercase hex digest of the file, or "*error*" when the file can't be read or the
        /// algorithm is not one of the known names.
        /// </summary>
        public string generate_hash(string filename, string algorithm)
        {
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    switch (algorithm)
                    {
                        case "ADLER32": return adler32(fs).ToString("x8");
                        case "CRC16": return crc(fs, 0xA001, 0, 0).ToString("x4");
                        case "CRC32":
                        case "FCS32": return crc(fs, 0xEDB88320, 0xFFFFFFFF, 0xFFFFFFFF).ToString("x8");
                        case "CRC32-C": return crc(fs, 0x82F63B78, 0xFFFFFFFF, 0xFFFFFFFF).ToString("x8");
                        case "CRC32-K": return crc(fs, 0xEB31D82E, 0xFFFFFFFF, 0xFFFFFFFF).ToString("x8");
                        case "FCS16": return crc(fs, 0x8408, 0xFFFF, 0xFFFF).ToString("x4");
                        case "TIGER": return tiger(fs);
                        case "MD5":
                        case "SHA1":
                        case "SHA256":
                        case "SHA384":
                        case "SHA512":
                        case "RIPEMD160":
                            using (HashAlgorithm ha = HashAlgorithm.Create(algorithm))
                                return to_hex(ha.ComputeHash(fs));
                    }
                }
            }
            catch (Exception)
            {
            }
            return "*error*";
        }

        /// <summary>
        /// A reflected, table-driven CRC of up to 32 bits: poly is the reflected polynomial, and
        /// the register starts at init and is xor-ed with xorout at the end.
        /// </summary>
        private uint crc(Stream stream, uint poly, uint init, uint xorout)
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? (c >> 1) ^ poly : c >> 1;
                table[n] = c;
            }

            uint reg = init;
            read_blocks(stream, delegate(byte[] buffer, int read)
            {
                for (int i = 0; i < read; i++)
                    reg = table[(reg ^ buffer[i]) & 0xFF] ^ (reg >> 8);
            });
            return reg ^ xorout;
        }

        private uint adler32(Stream stream)
        {
            uint a = 1, b = 0;
            read_blocks(stream, delegate(byte[] buffer, int read)
            {
                for (int i = 0; i < read; i++)
                {
                    a = (a + buffer[i]) % 65521;
                    b = (b + a) % 65521;
                }
            });
            return (b << 16) | a;
        }

        private string tiger(Stream stream)
        {
            TigerDigest digest = new TigerDigest();
            read_blocks(stream, delegate(byte[] buffer, int read) { digest.BlockUpdate(buffer, 0, read); });
            byte[] result = new byte[digest.GetDigestSize()];
            digest.DoFinal(result, 0);
            return to_hex(result);
        }

        /// <summary>Hands the stream to handler in blocks, with the count of bytes read each time.</summary>
        private void read_blocks(Stream stream, Action<byte[], int> handler)
        {
            byte[] buffer = new byte[65536];
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                handler(buffer, read);
        }

        internal static string to_hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
