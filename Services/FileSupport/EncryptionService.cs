/*
 * Keys are read or made once per process, when the class is first used. Each instance splits those
 * 64 bytes into an AES key and an HMAC key. Decrypt checks the length and the signature before it
 * decrypts, so a changed or foreign file throws CryptographicException rather than yielding wrong
 * bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Dorvevia.G3.Services.FileSupport.Interfaces;

namespace Dorvevia.G3.Services.FileSupport
{
    /// <summary>
    /// Encrypts files with AES and signs them with HMAC-SHA256, both keyed from random keys made on first use
    /// and kept in KeyFile, protected for the current user (DPAPI). A file holds the IV, the cipher text and the signature of both.
    /// </summary>
    public class EncryptionService : IEncryptionService
    {
        private const int IvLength = 16;
        private const int SignatureLength = 32;
        /// <summary>
        /// Passed to DPAPI as optional entropy on both Protect and Unprotect; a different value
        /// makes an existing key file unreadable.
        /// </summary>
        private static readonly byte[] Salt = { 0x44, 0x6F, 0x72, 0x76, 0x65, 0x76, 0x69, 0x61, 0x47, 0x33 };
        private static readonly string KeyFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dorvevia Marine\\CDS G3\\", "FileSupport.key");
        /// <summary>
        /// Must stay below KeyFile, because static initializers run in text order and
        /// LoadOrCreateKeys reads KeyFile; an exception here surfaces as
        /// TypeInitializationException on first use.
        /// </summary>
        private static readonly byte[] Keys = LoadOrCreateKeys();
        /// <summary>
        /// Bytes 0 to 31 give a 256-bit AES key, and bytes 32 to 63 give the HMAC key.
        /// </summary>
        private readonly byte[] _aesKey = Keys.Take(32).ToArray();
        private readonly byte[] _signatureKey = Keys.Skip(32).ToArray();

        private static byte[] LoadOrCreateKeys()
        {
            if (File.Exists(KeyFile))
            {
                // Unprotect throws CryptographicException when the file was protected for another
                // user or with other entropy.
                return ProtectedData.Unprotect(File.ReadAllBytes(KeyFile), Salt, DataProtectionScope.CurrentUser);
            }

            var keys = new byte[64];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(keys);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(KeyFile));
            File.WriteAllBytes(KeyFile, ProtectedData.Protect(keys, Salt, DataProtectionScope.CurrentUser));
            return keys;
        }

        public void Encrypt(MemoryStream stream, string filePath)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(_aesKey, aes.IV))
            {
                var plain = stream.ToArray();
                var content = aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                File.WriteAllBytes(filePath, content.Concat(Sign(content)).ToArray());
            }
        }

        public MemoryStream Decrypt(string filePath)
        {
            var file = File.ReadAllBytes(filePath);
            // 48 bytes is the least that can hold an IV and a signature.
            if (file.Length < IvLength + SignatureLength)
            {
                throw new CryptographicException($"{filePath} is not an encrypted file");
            }

            var content = file.Take(file.Length - SignatureLength).ToArray();
            // The last 32 bytes must equal the HMAC of everything before them, and this is checked
            // before any decryption.
            if (!Sign(content).SequenceEqual(file.Skip(content.Length)))
            {
                throw new CryptographicException($"{filePath} was not encrypted by this service");
            }

            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(_aesKey, content.Take(IvLength).ToArray()))
            {
                // Bad padding throws CryptographicException; a MemoryStream over a new array
                // starts at position 0.
                return new MemoryStream(decryptor.TransformFinalBlock(content, IvLength, content.Length - IvLength));
            }
        }

        private byte[] Sign(byte[] content)
        {
            using (var hmac = new HMACSHA256(_signatureKey))
            {
                return hmac.ComputeHash(content);
            }
        }
    }
}
