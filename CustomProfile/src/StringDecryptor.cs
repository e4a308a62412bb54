/*
 * Decodes Base64 text and decrypts it with Rijndael, using a 32-byte key and 16-byte IV derived by
 * PBKDF2 from this assembly's module version id and a fixed salt. The decryptor is built once
 * under a lock and reused by all calls.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

internal static class StringDecryptor
{
    internal static string Decrypt(string encoded)
    {
        // Throws FormatException on text that is not valid Base64.
        byte[] encryptedBytes = Convert.FromBase64String(encoded);
        using (MemoryStream memoryStream = new MemoryStream(encryptedBytes))
        {
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, GetDecryptor(), CryptoStreamMode.Read))
            {
                using (StreamReader reader = new StreamReader(cryptoStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }

    private static ICryptoTransform GetDecryptor()
    {
        lock(_lock)
        {
            if (_decryptor == null)
            {
                var keyDerivation = new Rfc2898DeriveBytes(Assembly.GetExecutingAssembly().ManifestModule.ModuleVersionId.ToString(), Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));
                // Key and IV come from consecutive reads of one derivation, 32 bytes then the next
                // 16, so this order matters.
                _decryptor = (new RijndaelManaged()).CreateDecryptor(keyDerivation.GetBytes(32), keyDerivation.GetBytes(16));
            }
            return _decryptor;
        }
    }

    private static ICryptoTransform _decryptor;
    private static object _lock = new object();
}
