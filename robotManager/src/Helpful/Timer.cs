/*
 * A countdown: IsReady holds once the stopwatch, started at construction and restarted by Reset,
 * has passed the countdown, or after ForceReady until the next Reset.
 */
using System.Diagnostics;

namespace robotManager.Helpful
{
    /// <summary>
    /// Ready once its time has passed since it was made or last reset.
    /// </summary>
    public class Timer
    {
        private readonly Stopwatch _watch = Stopwatch.StartNew();
        private double _countDownMs;
        private bool _forceReady;

        /// <summary>
        /// The default of 0 makes a new timer ready at once.
        /// </summary>
        public Timer(double countDownMs = 0)
        {
            _countDownMs = countDownMs;
        }

        public bool IsReady
        {
            get { return _forceReady || _watch.ElapsedMilliseconds >= _countDownMs; }
        }

        public void ForceReady()
        {
            _forceReady = true;
        }

        public void Reset(double countDownMs = -1)
        {
            // A negative argument, the default, keeps the previous countdown, so new Timer(500)
            // followed by Reset() waits another 500 ms.
            if (countDownMs >= 0)
                _countDownMs = countDownMs;
            _forceReady = false;
            _watch.Restart();
        }
    }
}
