/*
 * Decodes Base64 text, then decrypts it with Rijndael using a key and IV derived from the running
 * module's version ID. The decryptor is built once under a lock and reused by later calls.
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
        var data = Convert.FromBase64String(encoded);

        using (var ms = new MemoryStream(data))
        {
            using (var cs = new CryptoStream(ms, GetDecryptor(), CryptoStreamMode.Read))
            {
                using (var sr = new StreamReader(cs))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }

    private static ICryptoTransform GetDecryptor()
    {
        lock (_decryptorLock)
        {
            if (_decryptor == null)
            {
                var deriveBytes = new Rfc2898DeriveBytes(
                    Assembly.GetExecutingAssembly().ManifestModule.ModuleVersionId.ToString(),
                    Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));

                // The key takes the first 32 derived bytes and the IV takes the next 16, so the
                // two GetBytes calls must stay in this order.
                _decryptor = new RijndaelManaged().CreateDecryptor(deriveBytes.GetBytes(32), deriveBytes.GetBytes(16));
            }

            return _decryptor;
        }
    }

    private static ICryptoTransform _decryptor;
    private static object _decryptorLock = new object();
}
