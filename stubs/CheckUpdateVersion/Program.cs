// Stand-in for the updater CheckUpdateVersion.exe: it says what it is and ends. Its config holds
// sysVersion, the version that CalviVik takes as the current one.
using System;

namespace CheckUpdateVersion
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("CheckUpdateVersion: stand-in for the updater; it downloads nothing.");
        }
    }
}
