using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Strings are held as Base64 text encrypted with Rijndael. The key comes from this module's
/// version ID, so the text only decrypts under the same module.
/// </summary>
internal static class StringDecryptor
{
    /// <summary>
    ///     Decryption module for string access.
    /// </summary>
    internal static ICryptoTransform decryptor;

    /// <summary>
    ///     Uses a static RijndaelManaged module to decrypt a cypherText.
    /// </summary>
    /// <param name="cypherText">CypherText to decrypt</param>
    /// <returns>decrypted input</returns>
    internal static string Decrypt(string cypherText)
    {
        // The transform is created on first use and shared by every later call.
        if (decryptor == null)
            decryptor = CreateDecryptor();

        // Bad Base64 throws a FormatException here. Text encrypted with a different key fails once
        // the stream is read.
        var input = Convert.FromBase64String(cypherText);

        using (var msDecrypt = new MemoryStream(input))
        using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
        using (var srDecrypt = new StreamReader(csDecrypt))
            return srDecrypt.ReadToEnd();
    }

    /// <summary>
    ///     Creates the decryption module used for working with strings.
    /// </summary>
    /// <returns>Decryption module</returns>
    internal static ICryptoTransform CreateDecryptor()
    {
        // The two GetBytes calls read one derived stream in order: the first 32 bytes are the key
        // and the next 16 are the IV. Swapping the calls changes both.
        var pdb = new Rfc2898DeriveBytes(
            Assembly.GetExecutingAssembly().ManifestModule.ModuleVersionId.ToString(),
            Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));

        return new RijndaelManaged().CreateDecryptor(pdb.GetBytes(32), pdb.GetBytes(16));
    }
}
