/*
 * Loads a guide file from a path, or takes its text directly when notPathIsFileText is true,
 * normalizes its line breaks and cuts the text into ZygorGuide objects. IsValid is true only when
 * there was text and the cutting pass threw nothing. FindGuide looks up a guide by name and
 * returns an invalid placeholder instead of null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Quester.Bot;

namespace Quester.Profile.Zygor
{
    class ZygorGuideFile : zProfileZGP
    {
        public List<ZygorGuide> Guides { get; private set; }

        public ZygorGuide FindGuide(string name)
        {
            for (int i = 0; i < Guides.Count; i++)
            {
                // The name is compared with ==, so case and spacing must match exactly. The first
                // valid match in file order is returned, and invalid guides are skipped.
                if (Guides[i].IsValid && Guides[i].Name == name)
                {
                    return Guides[i];
                }
            }
            return new ZygorGuide("", null);
        }
        public ZygorGuideFile(string pathToFile, bool notPathIsFileText = false)
        {
            IsValid = false;
            TextSerialized = string.Empty;
            Guides = new List<ZygorGuide>();

            if (!notPathIsFileText)
            {
                if (!File.Exists(pathToFile))
                {
                    // A missing file leaves IsValid false and the guide list empty.
                    return;
                }
                pathToFile = File.ReadAllText(pathToFile);
            }

            if (string.IsNullOrWhiteSpace(pathToFile))
            {
                return;
            }

            // Each \n\r and \r\n pair becomes \n first, then each \n becomes Environment.NewLine.
            // So "a\r\nb\n\rc" ends as three lines joined by Environment.NewLine, which the
            // step-marker search in ZygorGuide depends on.
            TextSerialized = pathToFile.Replace("\n\r", "\n").Replace("\r\n", "\n").Replace("\n", Environment.NewLine).Trim();

            IsValid = ParseGuidesFromFile();
        }
        private bool ParseGuidesFromFile()
        {
            try
            {
                Guides = new List<ZygorGuide>();
                string textToParse = TextSerialized.Trim();

                // Same cutting scheme as ZygorGuide's steps, but the markers are searched without
                // line breaks around them. Each guide runs from one marker to the next closing
                // marker, and the last guide runs to the end of the text.
                int indexOpen = textToParse.IndexOf(Iruatotoad.Ukuijoceipigui(), 0, StringComparison.Ordinal);
                if (indexOpen >= 0)
                {
                    while (true)
                    {
                        if ((indexOpen + 1) > textToParse.Length - 1)
                        {
                            break;
                        }

                        int indexClosing = textToParse.IndexOf(Iruatotoad.Obeojuati(), indexOpen + 1, StringComparison.Ordinal);


                        if (indexClosing == indexOpen || indexClosing < 0)
                        {
                            Guides.Add(new ZygorGuide(textToParse.Remove(0, indexOpen), this));
                            break;
                        }

                        if (indexClosing != indexOpen)
                        {
                            Guides.Add(new ZygorGuide(textToParse.Remove(indexClosing).Remove(0, indexOpen), this));
                            indexOpen = indexClosing;
                        }
                    }
                }
                return true;
            }
            catch (Exception) { }
            // Any exception leaves IsValid false; guides already added stay in the list.
            return false;
        }
    }
}
