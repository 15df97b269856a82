using System.IO;

namespace Dorvevia.G3.Services.FileSupport.Interfaces
{
    /// <summary>
    /// Decrypt returns a new MemoryStream that the caller owns and must dispose.
    /// </summary>
    public interface IEncryptionService
    {
        /// <summary>
        /// Encrypts all of the stream's bytes, whatever its position, into the file
        /// </summary>
        void Encrypt(MemoryStream stream, string filePath);

        /// <summary>
        /// Decrypts a file written by Encrypt; throws when the file was not
        /// </summary>
        /// <returns>The decrypted bytes, at position 0</returns>
        MemoryStream Decrypt(string filePath);
    }
}
