// Stand-in for the host client's BrariVan.Utility.Common.Logging, written from the add-in's calls.
namespace BrariVan.Utility.Common.Logging
{
    public class Log
    {
        /// <summary>Writes the message to the trace.</summary>
        public static void Debug(string message) { System.Diagnostics.Trace.WriteLine(message); }
        public static void Error(Exception e) { System.Diagnostics.Trace.WriteLine(e); }
        /// <summary>Writes the message, formatted with the id, and the time taken to the trace.</summary>
        public static void Timing(Stopwatch span, string message, object id) { System.Diagnostics.Trace.WriteLine(string.Format(message, id) + " (" + span.Elapsed.TotalMilliseconds + " ms)"); }
    }

    public class Stopwatch
    {
        readonly System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();

        /// <summary>Stops the watch started when it was made; the result holds the time taken.</summary>
        public Stopwatch Stop() { _watch.Stop(); return this; }
        public TimeSpan Elapsed { get { return _watch.Elapsed; } }
    }

}
