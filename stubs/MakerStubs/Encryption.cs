// Stand-in for the maker's Encryption library: its private key does not ship, so every licence
// text is refused.
using System.Security.Cryptography;

namespace Encryption
{
    /// <summary>
    /// Decrypts licence texts with the maker's RSA private key, which this stand-in lacks.
    /// </summary>
    public class RSAEncryption
    {
        /// <summary>
        /// Always throws: without the private key no licence text can be decrypted.
        /// </summary>
        public string RSADecrypt(string encrypted)
        {
            throw new CryptographicException("The licence cannot be decrypted: the private key does not ship.");
        }
    }
}
