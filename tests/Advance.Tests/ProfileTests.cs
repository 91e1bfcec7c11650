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
    }
}
