/*
 * Writes keys to a file line by line through StringToEncryptString, as the key list window does,
 * and adds a blank line and a foreign line. It then reads every line back through
 * EncryptStringToString, keeps only the non-blank results, and expects exactly the two keys in
 * order. It also checks that the first key never appears in plain text in the file.
 */
using System.IO;
using System.Linq;
using System.Text;
using robotManager.Helpful;
using Xunit;

namespace Bot.Tests.authManager
{
    public class KeyFileTests
    {
        // As KeyListWindow.SaveKeys writes the keys file and Window_Initialized reads it back.
        [Fact]
        public void KeysSurviveTheKeyFileAndForeignLinesAreSkipped()
        {
            string path = Path.Combine(Path.GetTempPath(), "keys-test.txt");
            var keys = new[] { "ABCD-1234-ÉFGH", "second key" };
            var writer = new StreamWriter(path);
            foreach (string key in keys)
                writer.WriteLine(Others.StringToEncryptString(key));
            writer.WriteLine("");
            writer.WriteLine("not a key line");
            writer.Close();

            var read = File.ReadAllLines(path, Encoding.Default)
                .Select(Others.EncryptStringToString)
                .Where(key => !string.IsNullOrWhiteSpace(key))
                .ToArray();

            Assert.Equal(keys, read);
            Assert.DoesNotContain(keys[0], File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
