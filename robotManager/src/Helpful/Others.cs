/*
 * A static toolbox: file and folder helpers, file dialogs, HTTP requests, number and text parsing,
 * AES encoding of key-file lines, a millisecond clock and a shared random source. Most methods
 * catch their exceptions, log them through Logging and return a neutral value ("", an empty array,
 * false or 0), so callers check results instead of catching. The task-based request overloads run
 * the shared Request method on the thread pool. _random and _times are shared by every caller, and
 * Random locks around its use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace robotManager.Helpful
{
    public static class Others
    {
        /// <summary>
        /// System.Random is not thread-safe, hence the lock in Random.
        /// </summary>
        private static readonly Random _random = new Random();
        /// <summary>
        /// Started when the class is first used, so Times counts from then.
        /// </summary>
        private static readonly Stopwatch _times = Stopwatch.StartNew();
        /// <summary>
        /// The SHA-256 hash of a fixed phrase gives a 32-byte key, an AES-256 key, used by both
        /// StringToEncryptString and EncryptStringToString.
        /// </summary>
        private static readonly byte[] _keyFileKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("robotManager.Others key file"));

        #region Files and folders

        /// <summary>
        /// The folder of the running program.
        /// </summary>
        public static string GetCurrentDirectory
        {
            // The folder of the executable; Logging and Settings build their paths from it.
            get { return System.Windows.Forms.Application.StartupPath; }
        }

        public static bool ExistFile(string path)
        {
            try
            {
                return File.Exists(path);
            }
            catch (Exception e)
            {
                Logging.WriteError("Others > ExistFile(string path): " + e, true);
            }
            return false;
        }

        public static string ReadFile(string path, bool showError = true)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception e)
            {
                // With showError false a caller can probe a file that may be missing without
                // filling the log.
                if (showError)
                    Logging.WriteError("Others > ReadFile(string path): " + e, true);
            }
            // "" is returned for a failed read and for an empty file alike.
            return "";
        }

        public static string[] ReadFileAllLines(string path)
        {
            try
            {
                return File.ReadAllLines(path);
            }
            catch (Exception e)
            {
                Logging.WriteError("Others > ReadFileAllLines(string path): " + e, true);
            }
            // An empty array on failure, so callers can loop over the result without a null check.
            return new string[0];
        }

        public static bool WriteFile(string path, string content)
        {
            try
            {
                File.WriteAllText(path, content);
                return true;
            }
            catch (Exception e)
            {
                // The error is logged and false returned; a file that was partly written is left
                // as it is.
                Logging.WriteError("Others > WriteFile(string path, string content): " + e, true);
            }
            return false;
        }

        public static string ArrayToTextByLine(string[] lines)
        {
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Names (without folder) of the files of the folder that fit the pattern.
        /// </summary>
        public static string[] GetFilesDirectory(string folder, string pattern = "*.*")
        {
            try
            {
                if (Directory.Exists(folder))
                    return Directory.GetFiles(folder, pattern).Select(Path.GetFileName).ToArray();
            }
            catch (Exception e)
            {
                Logging.WriteError("Others > GetFilesDirectory(string folder, string pattern): " + e, true);
            }
            return new string[0];
        }

        /// <summary>
        /// Paths, relative to the folder, of the files of the folder and its subfolders that fit
        /// the pattern.
        /// </summary>
        public static string[] GetFilesDirectoryAndSubDirectory(string folder, string pattern = "*.*")
        {
            try
            {
                if (Directory.Exists(folder))
                    return Directory.GetFiles(folder, pattern, SearchOption.AllDirectories)
                        .Select(f => f.Substring(folder.Length).TrimStart('\\', '/')).ToArray();
            }
            catch (Exception e)
            {
                Logging.WriteError("Others > GetFilesDirectoryAndSubDirectory(string folder, string pattern): " + e, true);
            }
            return new string[0];
        }

        public static string DialogBoxOpenFile(string folder, string filter)
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog {InitialDirectory = folder, Filter = filter})
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dialog.FileName : "";
        }

        public static string DialogBoxSaveFile(string folder, string filter)
        {
            using (var dialog = new System.Windows.Forms.SaveFileDialog {InitialDirectory = folder, Filter = filter})
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dialog.FileName : "";
        }

        /// <summary>
        /// Writes a shortcut file: the target, its arguments and working folder as "key=value"
        /// lines.
        /// </summary>
        public static bool CreateShortcut(string shortcutPath, string targetPath, string arguments, string description, string iconPath, string workingDirectory)
        {
            try
            {
                // The shortcut's folder is created first; the file itself is plain text with a
                // "[Shortcut]" header and one key=value line for each argument.
                Directory.CreateDirectory(Path.GetDirectoryName(shortcutPath));
                return WriteFile(shortcutPath, ArrayToTextByLine(new[]
                {
                    "[Shortcut]", "Target=" + targetPath, "Arguments=" + arguments, "Description=" + description,
                    "Icon=" + iconPath, "WorkingDirectory=" + workingDirectory
                }));
            }
            catch (Exception e)
            {
                Logging.WriteError("Others > CreateShortcut(...): " + e, true);
            }
            return false;
        }

        public static void OpenWebBrowserOrApplication(string urlOrPath)
        {
            try
            {
                // Process.Start with a URL or a document path opens it with the shell's default
                // handler.
                Process.Start(urlOrPath);
            }
            catch (Exception e)
            {
                Logging.WriteError("Others > OpenWebBrowserOrApplication(string urlOrPath): " + e, true);
            }
        }

        #endregion

        #region Web

        private static string WithData(string url, string data)
        {
            // The data goes after "?" or, when the url already has a query, after "&": "a?x=1"
            // with "y=2" gives "a?x=1&y=2", and "a" gives "a?y=2". Empty data leaves the url
            // unchanged. The data is not escaped here.
            return string.IsNullOrEmpty(data) ? url : url + (url.Contains("?") ? "&" : "?") + data;
        }

        /// <summary>
        /// GET of url with data as its query; the reply, or "" on failure.
        /// </summary>
        public static string GetRequest(string url, string data = "")
        {
            try
            {
                using (var client = new WebClient())
                    return client.DownloadString(WithData(url, data));
            }
            catch (Exception e)
            {
                // Logged at debug level with the message only, not the stack.
                Logging.WriteDebug("Others > GetRequest(string url, string data): " + e.Message);
            }
            return "";
        }

        public static Task<string> GetRequest(string url, string data, bool keepAlive, int timeoutMs)
        {
            // The url is built inside the task and Request catches its own errors, so a failed
            // request normally shows as a result of "".
            return Task.Run(() => Request(WithData(url, data), null, keepAlive, timeoutMs));
        }

        public static Task<string> PostRequest(string url, Dictionary<string, string> data, bool keepAlive, int timeoutMs)
        {
            // Keys and values are percent-encoded and a null value is sent as empty: a key "a"
            // with value "x y" gives "a=x%20y".
            string body = string.Join("&", data.Select(d => Uri.EscapeDataString(d.Key) + "=" + Uri.EscapeDataString(d.Value ?? "")));
            return Task.Run(() => Request(url, body, keepAlive, timeoutMs));
        }

        private static string Request(string url, string postBody, bool keepAlive, int timeoutMs)
        {
            try
            {
                var request = (HttpWebRequest) WebRequest.Create(url);
                request.KeepAlive = keepAlive;
                // The timeout, in milliseconds, covers GetRequestStream and GetResponse.
                request.Timeout = timeoutMs;
                // A null body means GET; any body, even "" from an empty dictionary, makes the
                // request a POST.
                if (postBody != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(postBody);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = bytes.Length;
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
                // The response and its reader are disposed after the whole body has been read as
                // text.
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (Exception e)
            {
                // The url is part of the debug line, so failures from the different callers can be
                // told apart.
                Logging.WriteDebug("Others > Request(" + url + "): " + e.Message);
            }
            return "";
        }

        public static bool DownloadFile(string url, string path, bool showError, bool overwrite)
        {
            try
            {
                // With overwrite false an existing file counts as success and nothing is
                // downloaded.
                if (!overwrite && File.Exists(path))
                    return true;
                using (var client = new WebClient())
                    client.DownloadFile(url, path);
                return true;
            }
            catch (Exception e)
            {
                if (showError)
                    Logging.WriteError("Others > DownloadFile(string url, string path): " + e, true);
            }
            return false;
        }

        #endregion

        #region Parsing and text

        public static int ParseInt(string text)
        {
            int result;
            // The success flag is dropped; TryParse leaves 0 when the text is not an integer.
            ParseInt(text, out result);
            return result;
        }

        public static bool ParseInt(string text, out int result)
        {
            // Null becomes "", the text is trimmed and read with invariant culture;
            // NumberStyles.Integer allows a leading sign but no thousands separators, so "1,000"
            // fails.
            return int.TryParse((text ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        public static int ParseInt(string text, out bool success)
        {
            int result;
            success = ParseInt(text, out result);
            return result;
        }

        public static uint ParseUInt(string text)
        {
            uint result;
            ParseUInt(text, out result);
            return result;
        }

        public static bool ParseUInt(string text, out uint result)
        {
            // A negative number such as "-1" fails for uint and gives 0.
            return uint.TryParse((text ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        public static long ParseLong(string text)
        {
            long result;
            // Failure and overflow both give 0, with no way to tell them from a real 0.
            long.TryParse((text ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// Takes a dot or a comma as the decimal mark.
        /// </summary>
        public static bool ParseFloat(string text, out float result)
        {
            // The comma is turned into a dot before the invariant parse, so "1,5" gives 1.5 while
            // "1,000.5" becomes "1.000.5" and fails.
            return float.TryParse((text ?? "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        }

        public static float ParseFloat(string text, out bool success)
        {
            float result;
            success = ParseFloat(text, out result);
            return result;
        }

        /// <summary>
        /// The text between the first start marker and the next end marker after it; "" when
        /// either is missing.
        /// </summary>
        public static string StringBetween(string text, string start, string end, bool trim = true)
        {
            // Ordinal search, not culture-aware; a null text or marker throws, since nothing here
            // catches.
            int begin = text.IndexOf(start, StringComparison.Ordinal);
            if (begin < 0)
                return "";
            begin += start.Length;
            // The end marker is searched for only after the start marker: "a[b]c[d]" with "[" and
            // "]" gives "b".
            int stop = text.IndexOf(end, begin, StringComparison.Ordinal);
            if (stop < 0)
                return "";
            string result = text.Substring(begin, stop - begin);
            return trim ? result.Trim() : result;
        }

        /// <summary>
        /// "MaxDistance" becomes "Max Distance".
        /// </summary>
        public static string ReplaceUpperCharBySpaceChar(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                // A space goes only where a capital follows a character that is not a capital, so
                // runs of capitals stay together: "MaxHP" gives "Max HP".
                if (i > 0 && char.IsUpper(text[i]) && !char.IsUpper(text[i - 1]))
                    result.Append(' ');
                result.Append(text[i]);
            }
            return result.ToString();
        }

        /// <summary>
        /// Encodes a line of the key file (AES, Base64); EncryptStringToString reverses it.
        /// </summary>
        public static string StringToEncryptString(string text)
        {
            // Aes.Create gives a fresh random IV each time, so the same text encodes differently
            // on each call.
            using (var aes = Aes.Create())
            {
                aes.Key = _keyFileKey;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                // Aes defaults to CBC mode with PKCS7 padding, which the decryptor below relies on
                // as well.
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                // The 16-byte IV is put in front of the cipher text so that EncryptStringToString
                // can read it back.
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        /// <summary>
        /// Decodes a line written by StringToEncryptString; "" when it is not such a line.
        /// </summary>
        public static string EncryptStringToString(string text)
        {
            try
            {
                byte[] data = Convert.FromBase64String(text);
                using (var aes = Aes.Create())
                {
                    aes.Key = _keyFileKey;
                    // The first 16 bytes are the IV; the rest is decrypted. Bad Base64, data that
                    // is too short or bad padding throw and give "".
                    aes.IV = data.Take(16).ToArray();
                    byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
            catch (Exception e)
            {
                Logging.WriteDebug("Others > EncryptStringToString(string text): " + e.Message);
            }
            return "";
        }

        #endregion

        /// <summary>
        /// Milliseconds since the program started.
        /// </summary>
        public static long Times
        {
            // A Stopwatch is not affected by changes to the system clock.
            get { return _times.ElapsedMilliseconds; }
        }

        /// <summary>
        /// A random number from min to max, both included.
        /// </summary>
        public static int Random(int min, int max)
        {
            lock (_random)
                return _random.Next(min, max + 1);
        }
    }
}
