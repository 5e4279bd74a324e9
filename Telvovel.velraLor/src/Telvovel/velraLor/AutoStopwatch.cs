/*
 * Times a span of code: the stopwatch starts when the object is built, and disposing it, usually
 * at the end of a using block, stops it and writes the message with the elapsed milliseconds to
 * the console.
 */
using System;
using System.Diagnostics;

namespace Telvovel.velraLor
{
    class AutoStopwatch : IDisposable
    {
        private bool disposedValue;
        readonly string message;
        readonly Stopwatch stopwatch = new Stopwatch();

        public AutoStopwatch(string message)
        {
            this.message = message;
            stopwatch.Start();
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose print nothing, so the time is reported at most once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // dabei Zustand verwalteter Objekte (verwaltete Objekte)
                    stopwatch.Stop();
                    // The trailing "\n" plus WriteLine's own line break leaves a blank line after
                    // each report.
                    Console.WriteLine($"{message}: {stopwatch.ElapsedMilliseconds} ms\n");
                    
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
