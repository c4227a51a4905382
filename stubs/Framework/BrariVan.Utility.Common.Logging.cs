// Stand-in for the host client's BrariVan.Utility.Common.Logging, written from the add-in's calls.
namespace BrariVan.Utility.Common.Logging
{
    public class Log
    {
        public static void Debug(string arg1) { throw new NotImplementedException(); }
        public static void Error(Exception e) { throw new NotImplementedException(); }
        /// <summary>Writes the time taken and the formatted message to the trace.</summary>
        public static void Timing(Stopwatch span, string format, object id) { System.Diagnostics.Trace.WriteLine(span.Elapsed + " " + string.Format(format, id)); }
    }

    public class Stopwatch
    {
        readonly System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();
        public System.TimeSpan Elapsed { get { return _watch.Elapsed; } }
        /// <summary>Stops the watch started at construction and returns it.</summary>
        public Stopwatch Stop() { _watch.Stop(); return this; }
    }

}
