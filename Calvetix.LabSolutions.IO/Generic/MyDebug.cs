/*
 * Static debug helper that owns a shared stopwatch and message list, but each of its methods does
 * nothing when called, so calls into it have no effect.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Calvetix.LabSolutions.IO.Generic
{
    static class MyDebug
    {
        private static Stopwatch _stp = new Stopwatch();
        private static List<string> _debugList = new List<string>();

        public static void Start()
        {

        }

        public static void Add(string mes)
        {

        }

        public static void Output()
        {

        }

        public static void OutputLog(string mes)
        {
        }
    }
}
