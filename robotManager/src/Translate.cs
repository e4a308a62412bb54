using System;
using System.Collections.Generic;
using System.IO;
using robotManager.Helpful;

namespace robotManager
{
    /// <summary>
    /// The texts of the program in the chosen language: a file of Langue\ holds the translation of
    /// each English text; a text with none stays as it is.
    /// </summary>
    public static class Translate
    {
        public const string _poFileExtension = ".xml";
        private static Dictionary<string, string> _translations = new Dictionary<string, string>();

        public enum Id
        {
            No_State_selected,
            Warning_You_will_do_nothing_in_game,
            State_Main_working,
        }

        [Serializable]
        public class Translation
        {
            public string Id = "";
            public string Text = "";
        }

        public static string Get(string text)
        {
            string translated;
            if (text != null && _translations.TryGetValue(text, out translated))
                return translated;
            return text;
        }

        /// <summary>
        /// The English text of an Id is its name with spaces for underscores.
        /// </summary>
        public static string Get(Id id)
        {
            return Get(id.ToString().Replace("_", " "));
        }

        /// <summary>
        /// Loads Langue\fileName, a list of Translation; false when it cannot be read.
        /// </summary>
        public static bool Load(string fileName)
        {
            try
            {
                string path = Path.Combine(Path.Combine(Others.GetCurrentDirectory, "Langue"), fileName);
                if (!File.Exists(path))
                    return false;
                var list = Helpful.XmlSerializer.Deserialize<List<Translation>>(path);
                if (list == null)
                    return false;
                var translations = new Dictionary<string, string>();
                foreach (var translation in list)
                    translations[translation.Id] = translation.Text;
                _translations = translations;
                return true;
            }
            catch (Exception e)
            {
                Logging.WriteError("Translate > Load(string fileName): " + e, true);
            }
            return false;
        }

        public static void Reset()
        {
            _translations = new Dictionary<string, string>();
        }
    }
}
