using System;
using System.Linq;

using Microsoft.Win32;

using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Management;
using System.Collections.Generic;

using Hss.Shared.Extensions;
using Hss.Shared.Win32;

namespace Hss.Shared
{
    /// <summary>
    /// Builds a stable user identifier: "I" followed by 32 uppercase hex digits of an MD5 over a
    /// fixed prefix and the machine traits chosen by the registry hash version.
    /// </summary>
    public class UserHash
    {
        public static string Value
        {
            get
            {
                try
                {
                    // The debug file's write time is checked on every read, so editing that file
                    // forces a recompute without restarting the process.
                    if (String.IsNullOrEmpty(_value) || UpdateLastModified())
                    {
                        _value = GetUniqueUserHash();
                    }
                }
                catch {};

                return _value;
            }
        }

        public static string GetUniqueUserHash()
        {
            // The result is always 33 characters, so this cap of 256 never actually trims it.
            return GetUniqueUserId().Left(MAX_USER_HASH_LEN);
        }

        // Get Last updated time of HASH_INFO_FILE_DEBUG
        static bool UpdateLastModified()
        {
            bool bChanged = false;
            try
            {
                if (File.Exists(HASH_INFO_FILE_DEBUG))
                {
                    DateTime lastWrite = File.GetLastWriteTimeUtc(HASH_INFO_FILE_DEBUG);
                    // The first sighting of the file counts as a change, because no earlier time
                    // was stored.
                    bChanged = _lastModifiedTime != null ? (_lastModifiedTime.Value != lastWrite) : true;
                    _lastModifiedTime = lastWrite;
                }
            }
            catch {};

            return bChanged;
        }

        private static string GetUniqueUserId()
        {
            // Limit the MachineId to 255 characters, so we can prepend an prefix
            string machineId = GetUniqueMachineId().Left(UNIQUE_ID_TO_HASH_MAX_STR - SIZEOF_PREFIX);

            // Compute an MD5 combining the prefix and machineId
            MD5CryptoServiceProvider md5Hash = new MD5CryptoServiceProvider();
            byte[] data = Encoding.ASCII.GetBytes(HASH_PREFIX);
            // Both parts are fed to a single MD5 in order, so the digest equals MD5 of the prefix
            // followed by the machine id, with no separator.
            md5Hash.TransformBlock(data, 0, data.Length, data, 0);
            data = Encoding.ASCII.GetBytes(machineId);
            md5Hash.TransformFinalBlock(data, 0, data.Length);
            byte[] md5 = md5Hash.Hash;

            if (File.Exists(HASH_INFO_FILE_DEBUG))
            {
                string[] lines = File.ReadAllLines(HASH_INFO_FILE_DEBUG);
                if (lines.Length != 0)
                {
                    // The value is in decimal
                    byte b;
                    // A decimal 0 to 255 on the first line replaces the final digest byte; any
                    // other text leaves the digest unchanged.
                    if (Byte.TryParse(lines[0], out b))
                        md5[md5.Length - 1] = b;
                }
            }

            // Convert the md5 into hex characters
            return PLATFORM_PREFIX + BinaryToHex(md5);
        }
        
        // Returns a unique machine identifier containing
        //   <Volume Serial Number as hexadecimal string>
        //   <Machine Name>
        //   <MAC Addresses or Machine GUID>
        //   <BIOS SerialNumber - if available>
        private static string GetUniqueMachineId()
        {
            StringBuilder sb = new StringBuilder(UNIQUE_ID_TO_HASH_MAX_STR);

            //
            // The following code is to retrieve the volume information for the program's drive
            // This should generated a unique 32-bit identifier
            //
            int volSerialNumber, unused;
            // The root of the program's own folder is queried, so the serial doesn't depend on
            // the directory the process is started in.
            if (UnsafeNativeMethods.GetVolumeInformation(
                Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory), null, 0,
                out volSerialNumber,
                out unused,
                out unused,
                null, 0))
            {
                // Lowercase hex with no padding, e.g. 0x0A1B2C3D becomes "a1b2c3d"; negative
                // serials print as their 32-bit pattern.
                sb.Append(volSerialNumber.ToString("x"));
            }

            // For backwards compatibility, HASH versions below 3 will include MachineName
            int hashVersion = GetHashVersion();
            try
            {
                if (hashVersion < 3)
                {
                    // The host name is capped at 63 characters (256 / 4 - 1).
                    sb.Append(Dns.GetHostName().Left(UNIQUE_ID_TO_HASH_MAX_STR / 4 - SIZEOF_PREFIX));
                }
            }
            catch {};

            // For backwards compatibility, HASH version 0 and 1 will include all the MAC addresses
            if (hashVersion < 2)
            {
                try
                {
                    sb.Append(GetAllAdapterNames());
                }
                catch {};
            }
            else
            {
                try
                {
                    sb.Append(GetMachineGuid());
                }
                catch {};
            }

            // For backwards compatibility, HASH version 0, 1 and 2 will *not* include BIOS SerialNumber, which is not available on all systems
            if (hashVersion == 3)
            {
                // For version 3, include the BIOS SerialNumber
                // This is to guarantee that the UID to Hash is unique
                try
                {
                    // Uppercased so that case differences between WMI reads don't change the hash.
                    sb.Append(GetBiosSerialNumber().ToUpperInvariant());
                }
                catch {};
            }

            return sb.ToString();
         }

        // Returns a string containing the hexadecimal equivalent of the binary array
        private static String BinaryToHex(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i=0; i < data.Length; ++i)
                sb.Append(data[i].ToString("X2"));
            return sb.ToString();
        }

        // Returns the Hash Version
        private static int GetHashVersion()
        {
            int hashVersion = LATEST_HASH_VERSION;
            try
            {
                // The 32-bit view is read even on 64-bit Windows, so the value must be written
                // under the 32-bit hive.
                using(RegistryKey localMachineRegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    using(RegistryKey hssKey = localMachineRegKey.OpenSubKey(ZENDALIO_HSS_SUBKEY))
                    {
                        if (hssKey != null)
                        {
                            // With no value present this yields 1, but with no key at all the
                            // version stays at 2; a value that is not a DWORD throws and also
                            // yields 2.
                            hashVersion = (int)hssKey.GetValue("hash_v", 1);
                        }
                    }
                }
            }
            catch {}
            return hashVersion;
        }

        // Returns the unique PC's identifier
        private static string GetMachineGuid()
        {
            string machineGuid = string.Empty;
            // MachineGuid is stored in the native view, so the 64-bit view is chosen on 64-bit
            // systems.
            using (var localMachineRegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, (Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32)))
            {
                using (RegistryKey cryptographyKey = localMachineRegKey.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography"))
                {
                    machineGuid = cryptographyKey.GetValue("MachineGuid", "").ToString().ToUpperInvariant();
                }
            }
            return machineGuid;
        }

        // Returns a combination of all the present MAC Addresses
        private static string GetAllAdapterNames()
        {
            // Adapter GUIDs are concatenated in registry enumeration order with no separator.
            StringBuilder sb = new StringBuilder(UNIQUE_ID_TO_HASH_MAX_STR);

            // Exclude adapters whose MAC address starts with 00FF
            var vmAdapters = new HashSet<string>(NetworkInterface.GetAllNetworkInterfaces()
                .Where(adapter => { return adapter.GetPhysicalAddress().ToString().StartsWith("00FF"); })
                .Select     (adapter => adapter.Id),
                StringComparer.OrdinalIgnoreCase);

            // Query the registry for all installed adapters
            using (var localMachineRegKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                using (RegistryKey adaptersRegKey = localMachineRegKey.OpenSubKey(TCP_IP_ADAPTERS_KEY))
                {
                    foreach (string subKeyName in adaptersRegKey.GetSubKeyNames())
                    {
                        // Ids are compared ignoring case, because the registry and the network
                        // interfaces may format the GUIDs differently.
                        if (vmAdapters.Contains(subKeyName))
                            continue;
                        sb.Append (subKeyName);
                    }
                }
            }
            return sb.ToString();
        }

        // Returns the BIOS serial number, read through WMI
        private static string GetBiosSerialNumber()
        {
            using (var searcher = new ManagementObjectSearcher("Select * From Win32_BIOS"))
            using (var results = searcher.Get())
            {
                foreach (ManagementObject wmi in results)
                {
                    // Returns the first non-blank serial; if there are none, the result is empty
                    // and contributes nothing.
                    var biosSerialNumber = wmi["SerialNumber"].ToString().Trim();
                    if (!String.IsNullOrEmpty(biosSerialNumber))
                    {
                        return biosSerialNumber;
                    }
                }
            }

            return String.Empty;
        }

        private static string _value = String.Empty;

        /// <summary>
        /// This is used when the hash key is missing or cannot be read.
        /// </summary>
        const int LATEST_HASH_VERSION = 2;
        const int MAX_USER_HASH_LEN = 256;
        const int MD5_DIGEST_LENGTH = 16;               // bytes
        const int SIZEOF_PREFIX = 1;   // PLATFORM_PREFIX
        const int UNIQUE_ID_TO_HASH_MAX_STR = 256;

        const string HASH_PREFIX = "AUTO_USERID_DIGEST";
        const string PLATFORM_PREFIX = "I";

        // Debug file that overrides the last byte of the md5
        const string HASH_INFO_FILE_DEBUG = @"C:\temp\hash-info-dbg.cfg";
        static DateTime? _lastModifiedTime;

        const string ZENDALIO_HSS_SUBKEY  = @"Software\HotspotShield";
        const string TCP_IP_ADAPTERS_KEY    = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Adapters";
    }
}
