// Stand-in for the maker's FileSplit library: there is no disk serial to read here, so the serial
// is derived from this machine's id.
using System;
using System.IO;

namespace FileSplit
{
    /// <summary>
    /// Facts about this machine.
    /// </summary>
    public class MachineInfo
    {
        private static readonly MachineInfo instance = new MachineInfo();

        /// <summary>
        /// The one shared instance.
        /// </summary>
        public static MachineInfo I() { return instance; }

        /// <summary>
        /// The first eight characters of /etc/machine-id, upper case; the machine name where that
        /// file is missing.
        /// </summary>
        public string GetHardDiskSerialNumber()
        {
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            return id.Substring(0, Math.Min(8, id.Length)).ToUpperInvariant();
        }
    }
}
