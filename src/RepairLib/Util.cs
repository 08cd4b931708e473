using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace RepairLib
{
    /// <summary>
    /// Drive and file helpers for the device dialog, Auto Detect, Export and the repair tools.
    /// </summary>
    public static class Util
    {
        // Characters that Windows refuses in a path, besides the control characters.
        private static readonly char[] invalidPathChars = { '<', '>', '"', '|', '?', '*' };

        /// <summary>
        /// A Windows found on a fixed drive: the drive ("C:"), the file version of its ntdll.dll and
        /// a text that describes it.
        /// </summary>
        public sealed class DriveWindowsVersion
        {
            public string Drive;
            public string Version;
            public string Description;
        }

        /// <summary>
        /// The fixed drives as "C:", "D:" and so on. The array ends with a null, which callers read
        /// up to.
        /// </summary>
        public static string[] GetFixedDrives()
        {
            List<string> drives = new List<string>();

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Fixed)
                    drives.Add(drive.Name.TrimEnd('\\'));
            }

            drives.Add(null);
            return drives.ToArray();
        }

        /// <summary>
        /// True for a drive written as one letter and a colon, such as "C:".
        /// </summary>
        public static bool IsValidDriveLetter(string drive)
        {
            return drive != null && drive.Length == 2 && char.ToUpperInvariant(drive[0]) >= 'A' &&
                   char.ToUpperInvariant(drive[0]) <= 'Z' && drive[1] == ':';
        }

        /// <summary>
        /// True when a path such as "C:\boot\boot.sdi" holds no character that Windows refuses, and
        /// a colon only as the drive's.
        /// </summary>
        public static bool isFileNameOK(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            for (int i = 0; i < path.Length; i++)
            {
                if (path[i] < ' ' || Array.IndexOf(invalidPathChars, path[i]) != -1)
                    return false;

                if (path[i] == ':' && i != 1)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Today's date in a form that may stand in a file name.
        /// </summary>
        public static string ShortDateStr()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// True when the Windows folder holds a System32\ntdll.dll of NT 6.0 or 6.1, that is Windows
        /// Vista or Windows 7.
        /// </summary>
        public static bool NT_DLL_7orVista(string windowsFolder)
        {
            FileVersionInfo version = GetNtDllVersion(windowsFolder);

            return version != null && version.FileMajorPart == 6 &&
                   (version.FileMinorPart == 0 || version.FileMinorPart == 1);
        }

        /// <summary>
        /// Adds each fixed drive whose Windows folder holds a System32\ntdll.dll, with that file's
        /// version.
        /// </summary>
        public static void GetDriveOSList(List<DriveWindowsVersion> list)
        {
            string[] drives = GetFixedDrives();

            for (int i = 0; drives[i] != null; i++)
            {
                FileVersionInfo version = GetNtDllVersion(drives[i] + "\\Windows");

                if (version == null)
                    continue;

                DriveWindowsVersion found = new DriveWindowsVersion();
                found.Drive = drives[i];
                found.Version = version.FileVersion;
                found.Description = "Windows " + version.ProductVersion;
                list.Add(found);
            }
        }

        private static FileVersionInfo GetNtDllVersion(string windowsFolder)
        {
            string path = Path.Combine(Path.Combine(windowsFolder, "System32"), "ntdll.dll");

            if (!File.Exists(path))
                return null;

            return FileVersionInfo.GetVersionInfo(path);
        }
    }
}
