/*
 * Decrypts Base64 strings with a Rijndael decryptor whose key and IV come from PBKDF2, using the
 * executing module's version id as the password and a fixed salt. The decryptor is built on the
 * first call and reused.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;

internal static class StringCipher
{
    internal static ICryptoTransform _decryptor;

    internal static string Decrypt(string encoded)
    {
        if (_decryptor == null)
        {
            _decryptor = CreateDecryptor();
        }

        var encryptedBytes = Convert.FromBase64String(encoded);
        using (var memoryStream = new MemoryStream(encryptedBytes))
        using (var cryptoStream = new CryptoStream(memoryStream, _decryptor, CryptoStreamMode.Read))
            using (var reader = new StreamReader(cryptoStream))
                return reader.ReadToEnd();
    }
    internal static ICryptoTransform CreateDecryptor()
    {
        var deriveBytes = new Rfc2898DeriveBytes(Assembly.GetExecutingAssembly().ManifestModule.ModuleVersionId.ToString(), Encoding.UTF8.GetBytes("YOUR_SALT_HERE"));
        // The first 32 derived bytes become the key and the next 16 the IV. Swapping the two calls
        // would change both values.
        return new RijndaelManaged().CreateDecryptor(deriveBytes.GetBytes(32), deriveBytes.GetBytes(16));
    }
}
