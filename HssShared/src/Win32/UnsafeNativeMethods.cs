/*
 * Declares the kernel32 GetVolumeInformation import, used to read a volume's serial number.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Hss.Shared.Win32
{
    internal class UnsafeNativeMethods
    {
        /// <summary>
        /// Returns false on failure; SetLastError lets Marshal.GetLastWin32Error report the Win32
        /// error code afterwards.
        /// </summary>
        [DllImport(KERNEL32, CharSet = CharSet.Auto, SetLastError = true, BestFitMapping = false)]
        internal static extern bool GetVolumeInformation(
                string drive, [Out] StringBuilder volumeName, int volumeNameBufLen,
                out int volSerialNumber, out int maxFileNameLen, out int fileSystemFlags,
                [Out] StringBuilder fileSystemName, int fileSystemNameBufLen);

        const string KERNEL32 = "kernel32.dll";
    }
}
