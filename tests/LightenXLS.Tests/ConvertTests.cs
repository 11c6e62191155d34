/*
 * Builds a small xlsx workbook by hand in the test's temporary folder and drives the real form to
 * convert it. Settings reach the form through the per-user ini written by WriteIni. The tests
 * compare the exact bytes of each CSV and check that refused inputs leave no CSV behind.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LightenXLS.Tests
{
    public class ConvertTests : FormTestBase
    {
        /// <summary>
        /// Every part declares the SpreadsheetML main namespace as its default namespace.
        /// </summary>
        private const string Ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"";

        // Sheet 1: shared strings (Japanese with a phonetic run, a comma and quotes, rich text), a number,
        // an inline string, a skipped column and a skipped row.
        private const string Sheet1Csv = "日本語,12.5,inline\r\n\"a,\"\"b\"\"\",,3\r\n\r\n,abc\r\n";
        /// <summary>
        /// Sheet 2 reuses shared string 0, so the phonetic run must be dropped there too.
        /// </summary>
        private const string Sheet2Csv = "日本語\r\n";

        private string Book { get { return Path.Combine(Dir, "book.xlsx"); } }

        public ConvertTests()
        {
            using (ZipArchive zip = ZipFile.Open(Book, ZipArchiveMode.Create))
            {
                // Expecting "日本語" proves the rPh text is left out, and the third si split into
                // runs "ab" and "c" must come out as "abc".
                Add(zip, "xl/sharedStrings.xml", "<sst " + Ns + "><si><t>日本語</t><rPh sb=\"0\" eb=\"3\"><t>ニホンゴ</t></rPh><phoneticPr fontId=\"1\"/></si>"
                    + "<si><t>a,\"b\"</t></si><si><r><t>ab</t></r><r><t>c</t></r></si></sst>");
                Add(zip, "xl/worksheets/sheet1.xml", "<worksheet " + Ns + "><sheetData>"
                    + "<row r=\"1\"><c r=\"A1\" t=\"s\"><v>0</v></c><c r=\"B1\"><v>12.5</v></c><c r=\"C1\" t=\"inlineStr\"><is><t>inline</t></is></c></row>"
                    + "<row r=\"2\"><c r=\"A2\" t=\"s\"><v>1</v></c><c r=\"C2\"><v>3</v></c></row>"
                    + "<row r=\"4\"><c r=\"B4\" t=\"s\"><v>2</v></c></row></sheetData></worksheet>");
                Add(zip, "xl/worksheets/sheet2.xml", "<worksheet " + Ns + "><sheetData><row r=\"1\"><c r=\"A1\" t=\"s\"><v>0</v></c></row></sheetData></worksheet>");
            }
        }

        private static void Add(ZipArchive zip, string name, string xml)
        {
            // UTF8Encoding(false) writes the parts without a byte-order mark.
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            {
                w.Write(xml);
            }
        }

        private void Convert(string path, string sheets, bool utf8 = false)
        {
            // Two sheets may convert at once, and auto_open=0 keeps the output from being opened.
            WriteIni("threadcount=2", "auto_open=0");
            using (f_main form = Open())
            {
                Find<TextBox>(form, "txtInFilePath").Text = path;
                Find<TextBox>(form, "txtTargetSheet").Text = sheets;
                Find<RadioButton>(form, utf8 ? "rdUTF8" : "rdJIS").Checked = true;
                Click(form, "btnExec");
            }
        }

        [Theory]
        [InlineData(false, "shift_jis")]
        [InlineData(true, "utf-8")]
        public void Converts_the_chosen_sheets_in_the_chosen_charset(bool utf8, string charset)
        {
            Convert(Book, "1, 2", utf8);
            Encoding enc = Encoding.GetEncoding(charset);
            // Expected bytes are the encoding's preamble plus the text: empty for shift_jis and a
            // byte-order mark for utf-8.
            Assert.Equal(enc.GetPreamble().Concat(enc.GetBytes(Sheet1Csv)), File.ReadAllBytes(Path.Combine(Dir, "book_1.csv")));
            Assert.Equal(enc.GetPreamble().Concat(enc.GetBytes(Sheet2Csv)), File.ReadAllBytes(Path.Combine(Dir, "book_2.csv")));
        }

        [Theory]
        [InlineData("book.xlsx", "1,3")]  // the book has no sheet 3
        [InlineData("", "1")]
        [InlineData("book.zip", "1")]
        [InlineData("book.xlsx", "a")]
        public void Writes_nothing_when_a_check_refuses(string name, string sheets)
        {
            // The copy gives the "book.zip" case a real zip under a name that is not .xlsx; the
            // other cases are a missing sheet, an empty path and a non-numeric sheet list.
            File.Copy(Book, Path.Combine(Dir, "book.zip"));
            Convert(name == "" ? "" : Path.Combine(Dir, name), sheets);
            Assert.Empty(Directory.GetFiles(Dir, "*.csv"));
        }
    }
}
