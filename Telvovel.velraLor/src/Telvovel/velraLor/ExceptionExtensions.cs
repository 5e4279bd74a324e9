/*
 * Wraps any exception in one whose message is "CLR Exception:", a line break and the original's
 * full text, with HResult fixed at -999; FormatForVB6 only builds it, so the caller must throw it.
 */
using System;

namespace Telvovel.velraLor
{
    internal class WrappedForVB6Exception : Exception
    {
        const string CRLF = "\r\n";

        internal WrappedForVB6Exception(Exception e)
            : base(Summarize(e))
        {
            this.HResult = -999;
        }

        static string Summarize(Exception e)
        {
            // The original survives only as this text; base(string) leaves InnerException null.
            return $"CLR Exception:{CRLF}{e.ToString()}";
        }
    }

    public static class ExceptionExtensions
    {
        public static Exception FormatForVB6(this Exception e)
        {
            return new WrappedForVB6Exception(e);
        }
    }      
}
