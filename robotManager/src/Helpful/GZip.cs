/*
 * Wraps System.IO.Compression.GZipStream to compress and decompress whole files, byte arrays and
 * UTF-8 strings. The string and Base64 methods delegate to the byte-array overloads, and
 * Decompress builds on the file-based DecompressOnMemory. Each method catches its own exceptions
 * and logs them, then reports failure as false, an empty array or string.Empty. Callers therefore
 * cannot tell a failure from empty input or empty content.
 */
#region Using Directives

using System;
using System.IO;
using System.IO.Compression;
using System.Text;

#endregion

namespace robotManager.Helpful
{
    public class GZip
    {
        public static bool Decompress(string filename)
        {
            try
            {
                var decompressedBytes = DecompressOnMemory(filename);
                // A missing file, corrupt data and an empty archive all give zero bytes, so
                // nothing is written and the result is false.
                if (decompressedBytes.Length > 0)
                {
                    // The output name drops the last three characters, e.g. "log.txt.gz" becomes
                    // "log.txt". An existing file of that name is overwritten, and a name shorter
                    // than three characters throws and yields false.
                    File.WriteAllBytes(filename.Remove(filename.Length - 3), decompressedBytes);
                    return true;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.EqekasiruwLefelo() + e, true);
                return false;
            }
            return false;
        }

        public static byte[] DecompressOnMemory(string filename)
        {
            try
            {
                if (!File.Exists(filename))
                    return new byte[0];

                // FileShare.Read lets other readers keep the archive open while it is
                // decompressed.
                using (var fileStream = new FileStream(filename, FileMode.Open,FileAccess.Read, FileShare.Read))
                {
                    using (var decompressionStream = new GZipStream(fileStream, CompressionMode.Decompress))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            decompressionStream.CopyTo(memoryStream);
                            return memoryStream.ToArray();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                 // This overload logs through Logging.WriteDebug, where the other methods use
                 // Logging.WriteError.
                 Logging.WriteDebug(robotManagerGlobalSetting.WeuxedAqul() + e);
            }
            return new byte[0];
        }

        public static byte[] DecompressOnMemory(byte[] fileBytes)
        {
            try
            {
                // Null or empty input returns an empty array without creating a GZipStream.
                if ((fileBytes == null) || (fileBytes.Length == 0))
                    return new byte[0];

                using (var fileStream = new MemoryStream(fileBytes))
                {
                    using (var decompressionStream = new GZipStream(fileStream, CompressionMode.Decompress))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            decompressionStream.CopyTo(memoryStream);
                            return memoryStream.ToArray();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.Goakewaoluj() + e, true);
            }
            return new byte[0];
        }

        public static bool Compress(string filename, string toFile)
        {
            try
            {
                // Copies in 4096-byte chunks, so memory use stays fixed whatever the file size.
                var buffer = new byte[4096];
                // A missing source returns false without creating toFile and without logging.
                if (File.Exists(filename))
                {
                    // File.Create truncates toFile if it already exists. The using blocks dispose
                    // the GZipStream before output, and that disposal writes the gzip trailer into
                    // the file.
                    using (var input = File.Open(filename, FileMode.Open))
                    using (var output = File.Create(toFile))
                    using (var compressionStream = new GZipStream(output, CompressionMode.Compress))
                    {
                        int count;
                        while ((count = input.Read(buffer, 0, buffer.Length)) != 0)
                            compressionStream.Write(buffer, 0, count);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.Ahuepe() + e, true);
                return false;
            }
            return false;
        }

        public static byte[] CompressInMemory(string stringAtCompress)
        {
            try
            {
                // The string is encoded as UTF-8, the same encoding DecompressInMemoryFromBase64
                // uses to decode.
                if (!string.IsNullOrEmpty(stringAtCompress))
                    return CompressInMemory(Encoding.UTF8.GetBytes(stringAtCompress));
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.Oweiguo() + e, true);
            }
            return new byte[0];
        }

        public static byte[] CompressInMemory(byte[] file)
        {
            try
            {
                if ((file != null) && (file.Length > 0))
                {
                    var resultComp = new byte[0];
                    var buffer = new byte[4096];
                    using (var input = new MemoryStream(file))
                    {
                        using (var output = new MemoryStream())
                        {
                            using (var compressionStream = new GZipStream(output, CompressionMode.Compress))
                            {
                                int count;
                                while ((count = input.Read(buffer, 0, buffer.Length)) != 0)
                                    compressionStream.Write(buffer, 0, count);
                            }
                            // ToArray runs only after the GZipStream is disposed, so the trailer
                            // is included. MemoryStream.ToArray still works after the GZip stream
                            // has closed it.
                            resultComp = output.ToArray();
                        }
                    }

                    return resultComp;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.RaiqieGie() + e, true);
            }
            return new byte[0];
        }

        public static string CompressInMemoryToBase64(string stringAtCompress)
        {
            try
            {
                var compressed = CompressInMemory(stringAtCompress);
                // An empty compression result, whether from null or empty input or from a failure,
                // gives string.Empty rather than the Base64 of nothing.
                if (compressed.Length > 0)
                    return Convert.ToBase64String(compressed);
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.VoadakapiajOri() + e, true);
            }
            return string.Empty;
        }

        /// <summary>
        /// The reverse of CompressInMemoryToBase64. Empty input and failure both give
        /// string.Empty.
        /// </summary>
        public static string DecompressInMemoryFromBase64(string base64)
        {
            try
            {
                // Invalid Base64 throws FormatException, which is logged here. Valid Base64 that
                // is not gzip data is caught inside DecompressOnMemory instead, and its empty
                // array decodes to an empty string.
                if (!string.IsNullOrEmpty(base64))
                    return Encoding.UTF8.GetString(DecompressOnMemory(Convert.FromBase64String(base64)));
            }
            catch (Exception e)
            {
                Logging.WriteError("GZip > DecompressInMemoryFromBase64(string base64): " + e, true);
            }
            return string.Empty;
        }
    }
}
