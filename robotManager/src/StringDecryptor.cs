/*
 * Recovers plain strings from Base64 ciphertext by decrypting it with a Rijndael transform whose
 * key and IV are derived from the executing module's version identifier. Decrypt streams the bytes
 * through that transform, and GetDecryptor builds it once under a lock.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

internal static class StringDecryptor
{
    private static ICryptoTransform _decryptor;
    private static object _syncRoot = new object();

    internal static string Decrypt(string encodedText)
    {
        // Throws FormatException when the input is not valid Base64.
        byte[] buffer = System.Convert.FromBase64String(encodedText);

        using (MemoryStream inStream = new MemoryStream(buffer))
        using (CryptoStream cryptoStream = new CryptoStream(inStream, GetDecryptor(), CryptoStreamMode.Read))
        using (StreamReader reader = new StreamReader(cryptoStream))
        {
            return reader.ReadToEnd();
        }
    }

    private static ICryptoTransform GetDecryptor()
    {
        lock (_syncRoot)
        {
            if (_decryptor == null)
            {
                Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.ModuleVersionId.ToString(), Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));
                // The first 32 derived bytes become the key and the next 16 the IV, so these two
                // GetBytes calls must keep this order.
                _decryptor = new RijndaelManaged().CreateDecryptor(rfc2898DeriveBytes.GetBytes(32), rfc2898DeriveBytes.GetBytes(16));
            }
            return _decryptor;
        }
    }
}
