// Stand-in for the maker's KeyGen library: reads the licence file beside the program and names
// this machine's serial.
using System;
using System.IO;

namespace KeyGen
{
    /// <summary>
    /// The licence of this installation.
    /// </summary>
    public static class Licence
    {
        /// <summary>
        /// This machine's serial, which a licence must hold.
        /// </summary>
        public static string HDSN => FileSplit.MachineInfo.I().GetHardDiskSerialNumber();

        /// <summary>
        /// The encrypted text of Licence.lic beside the program; "" when there is none.
        /// </summary>
        public static string HDSNEncryted
        {
            get
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licence.lic");
                return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
            }
        }
    }
}
