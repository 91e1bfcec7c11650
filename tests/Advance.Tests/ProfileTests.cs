using System;
using System.IO;
using Advance.Tools;
using Xunit;

namespace Advance.Tests
{
    /// <summary>
    /// The INI rules S_INI relies on, through its own reads and writes. Each test works in its own
    /// temporary folder.
    /// </summary>
    public class ProfileTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "advance-ini-" + Guid.NewGuid().ToString("N"));

        public ProfileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WrittenValueReadsBackAndASecondWriteReplacesIt()
        {
            // A backslash path, as the program builds them; the write creates the file.
            string path = dir + "\\profile.ini";
            S_INI.saveDest(path, "first");
            S_INI.saveDest(path, "second");

            string desc = null;
            Assert.True(S_INI.readDest(ref desc, path));
            Assert.Equal("second", desc);
            Assert.True(File.Exists(Path.Combine(dir, "profile.ini")));
        }

        [Fact]
        public void MissingFileOrKeyGivesNothing()
        {
            string path = Path.Combine(dir, "profile.ini");
            string desc = "unchanged";
            Assert.False(S_INI.readDest(ref desc, path));

            File.WriteAllText(path, "[Config]\nVersion=1\n");
            Assert.False(S_INI.readDest(ref desc, path));
            Assert.Equal("unchanged", desc);
        }

        [Fact]
        public void NamesMatchWhateverTheirCase()
        {
            // A profile written elsewhere, with other case, spaces and Windows line ends.
            string path = Path.Combine(dir, "imported.ini");
            File.WriteAllText(path, "[CONFIG]\r\npid = 3010\r\n");

            string pid = null;
            Assert.True(S_INI.readConfigPID(ref pid, path));
            Assert.Equal("3010", pid);
        }

        [Fact]
        public void LongValueIsCutToTheReadBuffer()
        {
            string path = Path.Combine(dir, "profile.ini");
            S_INI.saveDest(path, new string('d', 60));

            string desc = null;
            Assert.True(S_INI.readDest(ref desc, path));
            Assert.Equal(new string('d', 49), desc);
        }
    }
}
