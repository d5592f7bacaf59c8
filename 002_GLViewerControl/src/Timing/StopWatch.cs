/*
 * Times a span in milliseconds: the inner Stopwatch starts as soon as an instance is constructed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Timing
{
    class StopWatch : IDisposable
    {
        Stopwatch sw;
        public StopWatch() { sw = new Stopwatch(); sw.Start(); }
        /// <summary>
        /// Reads the elapsed time without halting the timer, so each later call returns a larger or
        /// equal count.
        /// </summary>
        public long Stop() { return sw.ElapsedMilliseconds; }
        protected virtual void Dispose(bool d) { }
        public void Dispose() { this.Dispose(true); GC.SuppressFinalize(this); }
    }
}
