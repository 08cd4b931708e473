using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using RepairLib;
using Xunit;

namespace VisualBcd.Tests
{
    // The rules that the device dialog, Export and the repair tools rest on.
    public class RepairLibTests
    {
        [Fact]
        public void DriveLettersAreOneLetterAndAColon()
        {
            Assert.True(Util.IsValidDriveLetter("C:"));
            Assert.True(Util.IsValidDriveLetter("z:"));
            Assert.False(Util.IsValidDriveLetter("C"));
            Assert.False(Util.IsValidDriveLetter("C:\\"));
            Assert.False(Util.IsValidDriveLetter("1:"));
            Assert.False(Util.IsValidDriveLetter(""));
            Assert.False(Util.IsValidDriveLetter(null));
        }

        [Fact]
        public void FileNamesRefuseWhatWindowsRefuses()
        {
            Assert.True(Util.isFileNameOK("C:\\boot\\boot.sdi"));
            Assert.True(Util.isFileNameOK("C:"));
            Assert.False(Util.isFileNameOK(""));
            Assert.False(Util.isFileNameOK("C:\\boot\\bo?t.sdi"));
            Assert.False(Util.isFileNameOK("C:\\boot\\a<b"));
            Assert.False(Util.isFileNameOK("C:\\boot:x"));
            Assert.False(Util.isFileNameOK("C:\\boot\\a\tb"));
        }

        [Fact]
        public void FixedDrivesEndWithNull()
        {
            string[] drives = Util.GetFixedDrives();

            Assert.Null(drives[drives.Length - 1]);
            Assert.DoesNotContain(null, new ArraySegment<string>(drives, 0, drives.Length - 1));
        }

        // Whether a Windows folder whose System32 holds an ntdll.dll of the given file version, or
        // none, is taken; the folder is removed again.
        private static bool TakesWindowsFolder(string fileVersion)
        {
            string folder = Path.Combine(Path.GetTempPath(), "VisualBcdTests-" + Guid.NewGuid().ToString("N"));
            string system32 = Path.Combine(folder, "System32");
            Directory.CreateDirectory(system32);

            if (fileVersion != null)
            {
                AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("ntdll"), AssemblyBuilderAccess.Save, system32);
                builder.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyFileVersionAttribute).GetConstructor(new Type[] { typeof(string) }), new object[] { fileVersion }));
                builder.DefineVersionInfoResource();
                builder.DefineDynamicModule("ntdll", "ntdll.dll");
                builder.Save("ntdll.dll");
            }

            try
            {
                return Util.NT_DLL_7orVista(folder);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void NtDllOfVistaOr7IsTheOnlyOneTaken()
        {
            Assert.True(TakesWindowsFolder("6.1.7601.17514"));
            Assert.True(TakesWindowsFolder("6.0.6002.18005"));
            Assert.False(TakesWindowsFolder("5.1.2600.5512"));
            Assert.False(TakesWindowsFolder("10.0.19041.1"));
            Assert.False(TakesWindowsFolder(null));
        }
    }
}
