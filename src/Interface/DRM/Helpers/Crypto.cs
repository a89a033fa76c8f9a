/*
 * Hashes IDs to lowercase hex SHA-256 and AES-CBC encrypts text under a key that is the SHA-256
 * digest of ProductConfig's DRM_KEY.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using EduUtils.Data;

namespace EduUtils.Interface.DRM.Helpers
{
    public class Crypto
    {
        public string HashID(string id)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(id))).ToLowerInvariant();
        }

        // The random IV is written before the cipher text.
        public string DRMEncrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(ProductConfig.getInstance().DRM_KEY));
                // Aes.Create picks a random IV, so the same text encrypts differently on each
                // call; padding defaults to PKCS7.
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }
    }
}
