// Stand-in for the host client's BrariVan.Utility.Common.Logging, written from the add-in's calls.
namespace BrariVan.Utility.Common.Logging
{
    public class Log
    {
        public static void Debug(string arg1) { throw new NotImplementedException(); }
        public static void Error(Exception e) { throw new NotImplementedException(); }
        public static void Timing(Stopwatch span, string arg2, object id) { throw new NotImplementedException(); }
    }

    public class Stopwatch
    {
        public Stopwatch Stop() { throw new NotImplementedException(); }
    }

}
