// Stand-in for the outside logging library Logger, which no registry serves:
// each message is written as a line to the console.
using System;

namespace Logger
{
    public static class Log
    {
        public static void InfoFormat(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }

        public static void Error(string message)
        {
            Console.WriteLine(message);
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }
}
