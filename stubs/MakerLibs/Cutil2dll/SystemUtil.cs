// Stand-in for the maker's Cutil2dll library (Cutil2dll.SystemUtil): sends a command line to the running CAD program.
// No CAD program is here to receive it, so the command is written to the log and the call returns.
using System;

namespace Cutil2dll
{
    public static class SystemUtil
    {
        public static int ExecuteCommand(string host, int timeout, string target, int code, string command)
        {
            Console.Error.WriteLine("ExecuteCommand " + target + " " + code + ": " + command);
            return 0;
        }
    }
}
