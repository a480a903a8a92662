/*
 * Checks IniLib against a temporary INI file that is unique to each test instance, and each test
 * deletes the file at its end. The tests pin down four rules: a later write to the same section
 * and key replaces the earlier value, lookups ignore case, empty values and missing keys interact
 * with the default and the ref argument in set ways, and reads stop at 254 characters.
 */
using System.IO;
using Xunit;

namespace SmsPlatClient.Tests
{
    public class IniLibTests
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "inilib-test-" + System.Guid.NewGuid() + ".ini");

        [Fact]
        public void WrittenValuesReadBack()
        {
            Assert.NotEqual(0, IniLib.Write(file, "Server", "Url", "http://127.0.0.1:8731/"));
            Assert.NotEqual(0, IniLib.Write(file, "Other", "Url", "other"));
            Assert.NotEqual(0, IniLib.Write(file, "Server", "Url", "http://127.0.0.1:9000/"));
            string value = "";
            Assert.Equal(22, IniLib.Read(file, "server", "URL", ref value, "none"));
            Assert.Equal("http://127.0.0.1:9000/", value);
            IniLib.Read(file, "Other", "Url", ref value, "none");
            Assert.Equal("other", value);
            File.Delete(file);
        }

        [Fact]
        public void MissingKeyGivesTheDefaultAndEmptyLeavesTheValueAlone()
        {
            IniLib.Write(file, "Server", "Empty", "");
            string value = "old";
            // An empty stored value reads as length 0 and leaves the ref string untouched; it does
            // not fall back to "dflt".
            Assert.Equal(0, IniLib.Read(file, "Server", "Empty", ref value, "dflt"));
            Assert.Equal("old", value);
            Assert.Equal(0, IniLib.Read(file, "Server", "Missing", ref value, ""));
            Assert.Equal("old", value);
            Assert.Equal(4, IniLib.Read(file, "Server", "Missing", ref value, "dflt"));
            Assert.Equal("dflt", value);
            File.Delete(file);
        }

        [Fact]
        public void LongValuesAreCutAt254Characters()
        {
            IniLib.Write(file, "Server", "Long", new string('x', 300));
            string value = "";
            Assert.Equal(254, IniLib.Read(file, "Server", "Long", ref value, ""));
            Assert.Equal(new string('x', 254), value);
            File.Delete(file);
        }
    }
}
