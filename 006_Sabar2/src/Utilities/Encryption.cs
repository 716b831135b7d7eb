/*
 * Turns strings into Base64 Rijndael ciphertext and back with a fixed key and IV that both methods
 * share, so only text produced by Encrypt can be read back by Decrypt. Null or empty input gives
 * an empty string in both directions.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Sabar2.Utilities
{
    public static class Encryption
    {
        /// <summary>
        /// Guid.ToByteArray yields 16 bytes, so the key is 128 bits and the IV matches Rijndael's
        /// default 128-bit block size.
        /// </summary>
        static byte[] key = new Guid("00000000-0000-0000-0000-000000000001").ToByteArray();
        static byte[] iv = new Guid("00000000-0000-0000-0000-000000000002").ToByteArray();

        public static string Encrypt(string input)
        {
            if (input == null) return "";
            if (input.Length == 0) return "";

            SymmetricAlgorithm provider = SymmetricAlgorithm.Create("Rijndael");

            byte[] plainTextBytes = Encoding.UTF8.GetBytes(input);

            ICryptoTransform encryptor = provider.CreateEncryptor(key, iv);

            // TransformFinalBlock encrypts the whole input in one call and adds the provider's
            // default padding.
            byte[] cipherBytes = encryptor.TransformFinalBlock(plainTextBytes, 0, plainTextBytes.Length);

            return Convert.ToBase64String(cipherBytes);
        }

        public static string Decrypt(string input)
        {
            if (input == null) return "";
            if (input.Length == 0) return "";

            SymmetricAlgorithm provider = SymmetricAlgorithm.Create("Rijndael");

            // Non-Base64 input throws FormatException here, and ciphertext made with another key
            // fails in the decryptor instead of returning text.
            byte[] cipherBytes = Convert.FromBase64String(input);

            ICryptoTransform decryptor = provider.CreateDecryptor(key, iv);

            byte[] plainBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);

            return Encoding.UTF8.GetString(plainBytes);
        }
    }
}
