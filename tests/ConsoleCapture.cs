using System;
using System.IO;

namespace Bot.Tests
{
    /// <summary>
    /// Captures the console (the log and the game's "[Game]" lines, written from other threads)
    /// until disposed; Text reads it under the writers' lock.
    /// </summary>
    public sealed class ConsoleCapture : IDisposable
    {
        private readonly StringWriter _log = new StringWriter();
        private readonly TextWriter _writer;
        private readonly TextWriter _console = Console.Out;

        public ConsoleCapture()
        {
            _writer = TextWriter.Synchronized(_log);
            Console.SetOut(_writer);
        }

        public string Text
        {
            get
            {
                lock (_writer)
                    return _log.ToString();
            }
        }

        public void Clear()
        {
            lock (_writer)
                _log.GetStringBuilder().Clear();
        }

        public void Dispose()
        {
            Console.SetOut(_console);
        }
    }
}
