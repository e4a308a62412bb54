/*
 * Holds one guide cut from a guide file's text and reads its header values and its steps from that
 * text. The constructor stores the text and the parent file, then fills the header fields at once.
 * IsValid is true only if that pass threw nothing. Steps are parsed on first use: the first read
 * of Steps cuts the text into ZygorStep objects, and later reads return that same list.
 */
using System;
using System.Collections.Generic;
using Quester.Bot;

namespace Quester.Profile.Zygor
{
    class ZygorGuide : zProfileZGP
    {
        public ZygorGuideFile ParentFile { get; private set; }
        public string Name { get; private set; }
        public string _apepafaofeaEkesav { get; private set; }
        public string _vagit { get; private set; }
        public float _joawatiw { get; private set; }
        public bool _uraxiofaneaqSu { get; private set; }
        public List<string> _ikaiceiqekou { get; private set; }
        public string _utosuitoixuo { get; private set; }

        /// <summary>
        /// Null until the first read of Steps. Only ParseStepsList sets it, and that runs only
        /// while it is null, so each guide is parsed once.
        /// </summary>
        List<ZygorStep> _steps;
        public List<ZygorStep> Steps
        {
            get
            {
                // The lock on the guide stops two threads from both seeing null and parsing the
                // steps twice.
                lock (this)
                {
                    if (_steps == null)
                    {
                        ParseStepsList();
                    }
                    return _steps;
                }
            }
        }

        public ZygorGuide(string textSerialized, ZygorGuideFile parent)
        {
            IsValid = false;

            // Blank text gives an invalid guide with no parent; FindGuide returns one of these
            // when nothing matches.
            if (string.IsNullOrWhiteSpace(textSerialized))
            {
                return;
            }

            TextSerialized = textSerialized;
            ParentFile = parent;
            IsValid = ParseGuideWithSharedProperties();
        }
        private bool ParseGuideWithSharedProperties()
        {
            try
            {
                // Name is read between two markers. Each other header field is read from its own
                // marker up to the end of that line. If anything throws, the method returns false
                // and keeps the fields already set.
                Name = StringBetween(TextSerialized, Iruatotoad.FuxaisigakijiAfou(), Iruatotoad.Iqocope(), true);
                _apepafaofeaEkesav = StringBetween(TextSerialized, Iruatotoad.Cialaoseogofax(), Environment.NewLine, true);
                _vagit = StringBetween(TextSerialized, Iruatotoad.IhoukiCedoq(), Environment.NewLine, true);
                _utosuitoixuo = StringBetween(TextSerialized, Iruatotoad.Ebiwemotujoa(), Environment.NewLine, true);
                // _joawatiw holds the ParseFloat result of the text on its line.
                _joawatiw = ParseFloat(StringBetween(TextSerialized, Iruatotoad.Kepoepeunuag(), Environment.NewLine, true));
                // True only when the lower-cased text equals the Ovuamuel() string exactly; any
                // other text gives false.
                _uraxiofaneaqSu = StringBetween(TextSerialized, Iruatotoad.Geaweuwi(), Environment.NewLine, true).ToLower() == Iruatotoad.Ovuamuel();
                _ikaiceiqekou = new List<string>();
                foreach (var l in Lines)
                {
                    // The prefix test runs on the trimmed, lower-cased line, so it ignores case
                    // and leading spaces. The stored text keeps its case: it is the trimmed line
                    // with as many leading characters removed as Raepela() has.
                    if (l.Trim().ToLower().StartsWith(Iruatotoad.AkenoideuTaok()))
                    {
                        string str = l.Trim().Remove(0, Iruatotoad.Raepela().Length);
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            _ikaiceiqekou.Add(str);
                        }
                    }
                }
                return true;
            }
            catch (Exception) { }
            return false;
        }
        void ParseStepsList()
        {
            //We use the text content, As it is more convenient
            _steps = new List<ZygorStep>();
            // _steps must be set before anything is added. The adds below go through Steps,
            // whose getter would call this method again while _steps is null. The lock is
            // re-entrant on the same thread, so that nested read does not block.
            string textToParse = TextSerialized.Trim();

            // The marker is searched with a line break on each side, which relies on
            // ZygorGuideFile having turned every break into Environment.NewLine. Because the text
            // is trimmed first, a marker on the very first line is not found.
            int indexOpen = textToParse.IndexOf(Environment.NewLine + Iruatotoad.Eviqija() + Environment.NewLine, 0, StringComparison.Ordinal);
            if (indexOpen >= 0)
            {
                while (true)
                {
                    if ((indexOpen + 1) > textToParse.Length - 1)
                    {
                        return;
                    }

                    // Each chunk runs from indexOpen up to the next closing marker, and that
                    // marker becomes the start of the following chunk. Example: an opening marker
                    // at 40 and closing markers at 120 and 300 give the chunks 40–120 and 120–300,
                    // then 300 to the end of the text.
                    int indexClosing = textToParse.IndexOf(Environment.NewLine + Iruatotoad.Jaesoxu() + Environment.NewLine, indexOpen + 1, StringComparison.Ordinal);
                    if (indexClosing == indexOpen || indexClosing < 0)
                    {
                        // With no later closing marker, all the text from indexOpen onward becomes
                        // the last step.
                        Steps.Add(new ZygorStep(textToParse.Remove(0, indexOpen), this));
                        return;
                    }
                    if (indexClosing != indexOpen)
                    {
                        Steps.Add(new ZygorStep(textToParse.Remove(indexClosing).Remove(0, indexOpen), this));
                        indexOpen = indexClosing;
                    }
                }
            }           
        }
    }
}
