// Stand-in for the host client's BrariVan.Utility.Common.Logging, written from the add-in's calls.
namespace BrariVan.Utility.Common.Logging
{
    /// <summary>The client's log: entries go to System.Diagnostics.Trace.</summary>
    public class Log
    {
        public static void Debug(string message) { System.Diagnostics.Trace.WriteLine("DEBUG " + message); }
        public static void Error(Exception e) { System.Diagnostics.Trace.WriteLine("ERROR " + e); }

        /// <summary>Logs the message (formatted with the id) and the time the stopped watch measured.</summary>
        public static void Timing(Stopwatch span, string message, object id)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("TIMING {0} ms: ", span.ElapsedMilliseconds) + string.Format(message, id));
        }
    }

    /// <summary>Measures from its construction; Stop gives the stopped watch as the measured span.</summary>
    public class Stopwatch
    {
        readonly System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();

        public long ElapsedMilliseconds { get { return _watch.ElapsedMilliseconds; } }

        public Stopwatch Stop()
        {
            _watch.Stop();
            return this;
        }
    }

}
