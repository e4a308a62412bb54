/*
 * Turns Base64 text back into a string with a Rijndael decryptor. Its key and IV come from
 * Rfc2898DeriveBytes, using the running assembly's module version id as the password and a fixed
 * salt. The decryptor is built on the first Decrypt call and kept in a shared static field for
 * every later call.
 */
using System;
using System.Reflection;
using System.Resources;

internal static class StringDecryptor
{
    internal static System.Security.Cryptography.ICryptoTransform _decryptor;

    internal static string Decrypt(string encoded)
    {
        System.Byte[] bytes;
        if (_decryptor == null)
        {
            _decryptor = CreateDecryptor();
        }
        // Input that is not valid Base64 throws FormatException here, before any decryption
        // happens.
        bytes = System.Convert.FromBase64String(encoded);
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(bytes))
        {
            using (System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, _decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(cryptoStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }

    internal static System.Security.Cryptography.ICryptoTransform CreateDecryptor()
    {
        System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.ModuleVersionId.ToString(), System.Text.Encoding.UTF8.GetBytes("wduxbEapAGSohLzNtp"));
        // The 32-byte key is read before the 16-byte IV from the same derived stream, so swapping
        // the two calls would change both values.
        return new System.Security.Cryptography.RijndaelManaged().CreateDecryptor(deriveBytes.GetBytes(32), deriveBytes.GetBytes(16));
    }
}
