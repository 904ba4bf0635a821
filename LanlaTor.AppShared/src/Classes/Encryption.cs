/*
 * Encrypts strings and byte arrays under a key derived by PBKDF2 from the shared secret and salt.
 * Encrypt deflates the data first, then writes a 4-byte IV length, the random IV and the AES
 * ciphertext. Decrypt reads the IV back through ReadByteArray, decrypts the rest and inflates it.
 * The key is derived again on each call, so both ends need the same secret and salt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LanlaTor.AppShared.Classes
{
    public class Encryption
    {
        private byte[] salt;
        private string sharedSecret;

        public Encryption(string sharedSecret, byte[] salt)
        {
            this.sharedSecret = sharedSecret;
            this.salt = salt;
        }

        public byte[] Encrypt(string strData)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(strData);
            return Encrypt(data);
        }

        public byte[] Encrypt(byte[] data)
        {
            // Compression must come before encryption, because Decrypt inflates only after
            // decrypting; changing the order on one side breaks round-tripping.
            data = Compress(data);

            RijndaelManaged aes = new RijndaelManaged();

            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(sharedSecret, salt);
            // The default 256-bit key size yields 32 derived bytes. The IV is random per instance
            // and is not derived, so it has to travel with the message.
            aes.Key = pdb.GetBytes(aes.KeySize / 8);

            ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

            using (MemoryStream ms = new MemoryStream())
            {
                // The header is the IV length as a 4-byte int in machine byte order (16 for the
                // default block), then the IV, which is the exact layout ReadByteArray parses.
                ms.Write(BitConverter.GetBytes(aes.IV.Length), 0, 4);
                ms.Write(aes.IV, 0, aes.IV.Length);

                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }

                // The buffer is read only after the CryptoStream is disposed, because disposal
                // writes the final padded block.
                return ms.ToArray();
            }
        }

        public string DecryptToString(byte[] data)
        {
            byte[] decryptedBytes = Decrypt(data);

            return System.Text.Encoding.UTF8.GetString(decryptedBytes);
        }

        public byte[] Decrypt(byte[] data)
        {
            RijndaelManaged aes = new RijndaelManaged();
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(sharedSecret, salt);
            aes.Key = pdb.GetBytes(aes.KeySize / 8);

            using (MemoryStream ms = new MemoryStream())
            {
                using (MemoryStream msData = new MemoryStream(data))
                {
                    // Reading the header leaves msData at the first ciphertext byte for the
                    // CryptoStream.
                    aes.IV = ReadByteArray(msData);

                    ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                    using (CryptoStream cs = new CryptoStream(msData, decryptor, CryptoStreamMode.Read))
                    {
                        byte[] buffer = new byte[1024];
                        int read = 0;
                        while (true)
                        {
                            read = cs.Read(buffer, 0, buffer.Length);
                            ms.Write(buffer, 0, read);
                            if (read <= 0) break;
                        }
                    }

                    return Decompress(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Reads an int32 length prefix and then that many bytes; a short read of either throws
        /// SystemException.
        /// </summary>
        private static byte[] ReadByteArray(Stream s)
        {
            byte[] rawLength = new byte[sizeof(int)];
            if (s.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
            {
                throw new SystemException("Stream did not contain properly formatted byte array");
            }

            int length = BitConverter.ToInt32(rawLength, 0);
            // Negative lengths, and on seekable streams lengths past the remaining bytes, are
            // rejected before the buffer is allocated.
            if (length < 0 || (s.CanSeek && length > s.Length - s.Position))
            {
                throw new SystemException("Stream did not contain properly formatted byte array");
            }

            byte[] buffer = new byte[length];
            if (s.Read(buffer, 0, buffer.Length) != buffer.Length)
            {
                throw new SystemException("Did not read byte array properly");
            }

            return buffer;
        }

        /// <summary>
        /// Produces raw deflate with no zlib or gzip header; the output is read after disposal so
        /// the last block is flushed.
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (DeflateStream dstream = new DeflateStream(output, CompressionLevel.Optimal))
            {
                dstream.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }

        public static byte[] Decompress(byte[] data)
        {
            MemoryStream input = new MemoryStream(data);
            MemoryStream output = new MemoryStream();
            using (DeflateStream dstream = new DeflateStream(input, CompressionMode.Decompress))
            {
                dstream.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
