/*
 * Checks that the form shows the settings of the per-user ini at start and writes its controls
 * back to the file through the settings button. A sheet box that is not a comma list of numbers
 * must leave the file unchanged.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LightenXLS.Tests
{
    public class FormTests : FormTestBase
    {
        [Fact]
        public void Start_shows_the_settings_of_the_per_user_file()
        {
            // English text, the UTF-8 charset, auto-open and sheet 2 must all show in the
            // controls.
            WriteIni("language=English", "def_charset=UTF-8", "auto_open=1", "target_sheet=2");
            using (f_main form = Open())
            {
                Assert.Equal("Sheet Number", Find<Label>(form, "lblTgtSht").Text);
                Assert.Equal("Execute", Find<Button>(form, "btnExec").Text);
                Assert.True(Find<RadioButton>(form, "rdUTF8").Checked);
                Assert.True(Find<RadioButton>(form, "rdEnglish").Checked);
                Assert.True(Find<CheckBox>(form, "chkAutoOpen").Checked);
                Assert.Equal("2", Find<TextBox>(form, "txtTargetSheet").Text);
            }

            // Started from another working directory, the icon is still found beside the executable.
            WriteIni("language=Japanese");
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Dir);
            try
            {
                using (f_main form = Open())
                {
                    Assert.Equal("変換対象シート", Find<Label>(form, "lblTgtSht").Text);
                    Assert.True(Find<RadioButton>(form, "rdJapanese").Checked);
                    // With no def_charset key, the Shift-JIS button is expected to be checked.
                    Assert.True(Find<RadioButton>(form, "rdJIS").Checked);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void Update_writes_the_controls_into_the_per_user_file()
        {
            WriteIni("language=English", "target_sheet=1", "threadcount=2", "def_charset=Shift-JIS", "auto_open=0");
            using (f_main form = Open())
            {
                Find<TextBox>(form, "txtTargetSheet").Text = "1, 3";
                Find<RadioButton>(form, "rdUTF8").Checked = true;
                Find<CheckBox>(form, "chkAutoOpen").Checked = true;
                Click(form, "btnUpSetting");
            }
            // Keys keep their order and only values change, as IniFile.WriteString does; "1, 3" is
            // stored with its space.
            Assert.Equal(new[] { "[default]", "language=English", "target_sheet=1, 3", "threadcount=2", "def_charset=UTF-8", "auto_open=1" },
                File.ReadAllLines(IniPath));
        }

        [Theory]
        [InlineData("a")]
        [InlineData("1,,3")]
        public void Update_refuses_a_sheet_box_that_is_not_numbers(string sheets)
        {
            WriteIni("target_sheet=1", "def_charset=Shift-JIS");
            using (f_main form = Open())
            {
                Find<TextBox>(form, "txtTargetSheet").Text = sheets;
                Find<RadioButton>(form, "rdUTF8").Checked = true;
                Click(form, "btnUpSetting");
            }
            // The file must be unchanged, including def_charset, even though UTF-8 was chosen.
            Assert.Equal(new[] { "[default]", "target_sheet=1", "def_charset=Shift-JIS" }, File.ReadAllLines(IniPath));
        }
    }
}
