/*
 * Encrypts and decrypts stored passwords with AES as Base64 of a random per-call IV followed by
 * the cipher text. Both directions get their Aes from CreateAes, which derives the same 32-byte
 * key from the fixed passphrase and salt each time, so Decrypt can read what Encrypt wrote. Null
 * or empty input gives "" either way.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TalsaNix
{
    /// <summary>
    /// AES encryption of stored passwords (Base64 text: a random IV followed by the cipher text).
    /// </summary>
    public static class C_AesEncryption
    {
        private static readonly byte[] salt = Encoding.ASCII.GetBytes("TalsaNix.C_AesEncryption");
        private const string passPhrase = "TalsaNix stored password";

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(passPhrase, salt, 1000))
            {
                // 32 bytes makes a 256-bit key; each caller sets the IV itself.
                aes.Key = keyBytes.GetBytes(32);
            }
            return aes;
        }

        public static string Encrypt(string plainText)
        {
            if (String.IsNullOrEmpty(plainText))
                return "";
            using (Aes aes = CreateAes())
            using (MemoryStream stream = new MemoryStream())
            {
                aes.GenerateIV();
                // The IV goes first so that Decrypt can read it back.
                stream.Write(aes.IV, 0, aes.IV.Length);
                // Disposing the CryptoStream flushes the final padded block, so ToArray must come
                // after this block.
                using (CryptoStream cryptoStream = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText);
                    cryptoStream.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// The plain text; "" for an empty value.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (String.IsNullOrEmpty(cipherText))
                return "";
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = CreateAes())
            {
                // BlockSize is in bits: 128 / 8 = 16 IV bytes.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Decrypts what follows the IV; for example, 48 data bytes leave 32 bytes of
                    // cipher text.
                    byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
