using System.Diagnostics;

namespace WALTR.CommonTypes
{
    public static class ItunesConnection {
        /// <summary>
        /// Ends every running process named iTunes.
        /// </summary>
        public static void CloseItunes_Execute() {
            foreach (Process process in Process.GetProcessesByName("iTunes")) {
                process.Kill();
            }
        }
    }
}
