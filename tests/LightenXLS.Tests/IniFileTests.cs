/*
 * Exercises IniFile against a fresh temporary file per test, deleted in Dispose. Lookups ignore
 * case and fall back to the default. Writes edit or insert lines and keep the rest of the file.
 */
using System;
using System.IO;
using Xunit;

namespace LightenXLS.Tests
{
    public class IniFileTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "lightenxls-" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void GetString_matches_names_without_case_and_falls_back_to_the_default()
        {
            IniFile ini = new IniFile(path);
            // The file does not exist yet, so the default comes back.
            Assert.Equal("none", ini.GetString("default", "language", "none"));

            // "[other]" holds the same key first, so the lookup must stay inside the matching
            // section.
            File.WriteAllLines(path, new[] { "[other]", "language=French", "[Default]", " Language = English ", "threadcount=2" });
            Assert.Equal("English", ini.GetString("DEFAULT", "LANGUAGE", "none"));
            Assert.Equal("none", ini.GetString("default", "auto_open", "none"));
            Assert.Equal("none", ini.GetString("missing", "language", "none"));
        }

        [Fact]
        public void WriteString_changes_or_adds_and_keeps_every_other_line()
        {
            IniFile ini = new IniFile(path);
            ini.WriteString("default", "language", "English");
            Assert.Equal(new[] { "[default]", "language=English" }, File.ReadAllLines(path));

            File.WriteAllLines(path, new[] { "; settings", "[Default]", "Language=Japanese", "threadcount=2", "", "[other]", "x=1" });
            ini.WriteString("default", "language", "English");
            ini.WriteString("default", "auto_open", "1");
            ini.WriteString("new", "y", "2");
            // The key is rewritten in the caller's case, auto_open goes before the blank line, and
            // "[new]" is appended at the end.
            Assert.Equal(new[] { "; settings", "[Default]", "language=English", "threadcount=2", "auto_open=1", "", "[other]", "x=1", "[new]", "y=2" },
                File.ReadAllLines(path));
        }
    }
}
