/*
 * Converts chosen worksheets of an xlsx workbook into CSV files beside the workbook. ReadExcel
 * unpacks the zip into a working folder and checks that every requested sheetN.xml exists before
 * writing anything. It then loads the shared string table once and converts the sheets in parallel
 * through WriteSheet. WriteSheet turns each cell into text with CellText and StringText and
 * escapes it with Quote. After loading, the shared list is only read, so the parallel workers
 * share it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace LightenXLS
{
    ///<summary>変換クラス（xlsx → CSV）</summary>
    public class LightenXLS_Ctrl
    {
        /// <summary>ブックの指定シートをCSVに変換する</summary>
        /// <param name="srcbook">xlsxファイルのパス</param>
        /// <param name="sheets">シート番号（カンマ区切り）</param>
        /// <param name="threadcnt">同時に変換するシート数</param>
        /// <param name="xmlnsp">シートXMLの名前空間</param>
        /// <param name="enc">"Shift-JIS" または "UTF-8"</param>
        /// <param name="lang">"English" なら英語のメッセージ</param>
        /// <param name="autoopemode">"1" なら変換後にCSVを開く</param>
        public void ReadExcel(string srcbook, string sheets, string threadcnt, string xmlnsp, string enc, string lang, string autoopemode)
        {
            // ブックを作業フォルダに展開する（前回の内容は消す）
            string datadir = f_main.appdatadir + "\\data";
            // Clearing the folder first keeps parts of an earlier workbook from mixing with this
            // one.
            if (Directory.Exists(datadir))
            {
                Directory.Delete(datadir, true);
            }
            ZipFile.ExtractToDirectory(srcbook, datadir);

            string[] sbuf = sheets.Split(',');
            int[] nums = new int[sbuf.Length];
            string[] sheetfiles = new string[sbuf.Length];
            // Sheet numbers map straight to part names, e.g. "1, 2" gives sheet1.xml and
            // sheet2.xml (int.Parse accepts the space); one missing sheet ends the run before any
            // CSV is written.
            for (int i = 0; i < sbuf.Length; i++)
            {
                nums[i] = int.Parse(sbuf[i]);
                sheetfiles[i] = datadir + "\\xl\\worksheets\\sheet" + nums[i] + ".xml";
                if (!File.Exists(sheetfiles[i]))
                {
                    MessageBox.Show(lang == "English" ? "Sheet " + nums[i] + " is not found" : "シート" + nums[i] + "が見つかりません");
                    return;
                }
            }

            // 共有文字列（ふりがな rPh は除く）
            List<string> shared = new List<string>();
            string sstpath = datadir + "\\xl\\sharedStrings.xml";
            // Without a shared string table the list stays empty.
            if (File.Exists(sstpath))
            {
                XmlDocument sst = new XmlDocument();
                sst.Load(sstpath);
                XmlNamespaceManager nsm = new XmlNamespaceManager(sst.NameTable);
                nsm.AddNamespace("x", xmlnsp);
                // The list index equals the position of the si element, which is the number a
                // t="s" cell stores in v.
                foreach (XmlNode si in sst.SelectNodes("//x:si", nsm))
                {
                    shared.Add(StringText(si, nsm));
                }
            }

            Encoding encoding = Encoding.GetEncoding(enc);
            // Output is the workbook path without extension plus "_N.csv", e.g. C:\x\book.xlsx and
            // sheet 2 give C:\x\book_2.csv.
            string bookbase = Path.Combine(Path.GetDirectoryName(srcbook), Path.GetFileNameWithoutExtension(srcbook));
            string[] outfiles = new string[nums.Length];

            // threadcnt caps how many sheets convert at once; each iteration fills only its own
            // slot of outfiles and writes its own file.
            Parallel.For(0, nums.Length, new ParallelOptions { MaxDegreeOfParallelism = int.Parse(threadcnt) }, i =>
            {
                outfiles[i] = bookbase + "_" + nums[i] + ".csv";
                WriteSheet(sheetfiles[i], outfiles[i], encoding, shared, xmlnsp);
            });

            if (autoopemode == "1")
            {
                foreach (string outfile in outfiles)
                {
                    System.Diagnostics.Process.Start(outfile);
                }
            }

            MessageBox.Show(lang == "English" ? "Convert Completed" : "変換が完了しました");
        }

        /// <summary>1シートをCSVに書き出す。飛ばされた行・列は空行・空欄にする。</summary>
        private static void WriteSheet(string sheetpath, string csvpath, Encoding encoding, List<string> shared, string xmlnsp)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(sheetpath);
            XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
            nsm.AddNamespace("x", xmlnsp);
            using (StreamWriter sw = new StreamWriter(csvpath, false, encoding))
            {
                int rowno = 0;
                foreach (XmlElement row in doc.SelectNodes("//x:sheetData/x:row", nsm))
                {
                    // A row without r takes the next number. Gaps become empty lines: after row 2,
                    // r=4 writes one "\r\n" for row 3.
                    int r = row.HasAttribute("r") ? int.Parse(row.GetAttribute("r")) : rowno + 1;
                    for (; rowno < r - 1; rowno++)
                    {
                        sw.Write("\r\n");
                    }
                    rowno = r;

                    StringBuilder line = new StringBuilder();
                    // col counts columns already written. For A2 then C2, C2 gives cc=3 with
                    // col=1, so two commas are added and the line is "...,,3".
                    int col = 0;
                    foreach (XmlElement c in row.SelectNodes("x:c", nsm))
                    {
                        int cc = c.HasAttribute("r") ? ColumnNumber(c.GetAttribute("r")) : col + 1;
                        for (; col < cc; col++)
                        {
                            if (col > 0) { line.Append(','); }
                        }
                        line.Append(Quote(CellText(c, shared, nsm)));
                    }
                    // Columns after the last present cell are not padded.
                    sw.Write(line.ToString() + "\r\n");
                }
            }
        }

        /// <summary>セルの値：共有文字列、インライン文字列、または v の値</summary>
        private static string CellText(XmlElement c, List<string> shared, XmlNamespaceManager nsm)
        {
            string t = c.GetAttribute("t");
            if (t == "inlineStr")
            {
                XmlNode inl = c.SelectSingleNode("x:is", nsm);
                return inl == null ? "" : StringText(inl, nsm);
            }
            XmlNode v = c.SelectSingleNode("x:v", nsm);
            if (v == null)
            {
                return "";
            }
            // For t="s" the v text is an index into shared; every other type writes v as stored,
            // e.g. "12.5".
            return t == "s" ? shared[int.Parse(v.InnerText)] : v.InnerText;
        }

        /// <summary>文字列要素（si / is）の t の連結。ふりがな rPh の t は含めない。</summary>
        private static string StringText(XmlNode node, XmlNamespaceManager nsm)
        {
            StringBuilder sb = new StringBuilder();
            // The XPath takes only direct t children and t inside r runs, so the t nested under
            // rPh is not matched.
            foreach (XmlNode t in node.SelectNodes("x:t | x:r/x:t", nsm))
            {
                sb.Append(t.InnerText);
            }
            return sb.ToString();
        }

        /// <summary>セル参照（"C5" など）の列番号（A = 1）</summary>
        private static int ColumnNumber(string cellref)
        {
            int n = 0;
            foreach (char ch in cellref)
            {
                // Reading stops at the first character outside A–Z, so "AB12" gives 1*26+2 = 28.
                if (ch < 'A' || ch > 'Z') { break; }
                n = n * 26 + (ch - 'A' + 1);
            }
            return n;
        }

        /// <summary>カンマ・ダブルクォート・改行を含む値はクォートし、クォートは二重にする</summary>
        private static string Quote(string value)
        {
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            // E.g. a,"b" becomes "a,""b""".
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
