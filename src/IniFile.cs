/*
 * Reads and writes key=value settings grouped under [section] headers in one text file, matching
 * section and key names without regard to case. Each call rereads the whole file into a list of
 * lines. GetString only looks values up. WriteString edits that list and writes every line back,
 * so comments, blank lines and other sections survive. FindSection and FindKey share one rule: a
 * section's body runs from the line after its header up to the next header line or the end of the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LightenXLS
{
    ///<summary>定義ファイル（ini）読み書きクラス</summary>
    /// <remarks>
    ///  Windowsのプロファイル関数と同じ規則で、マネージドコードのみで読み書きする。
    ///  [section] 行と key=value 行、名前の大文字小文字は区別しない。
    /// </remarks>
    public class IniFile
    {
        /// <summary>
        /// Fixed at construction; the file need not exist until WriteString creates it.
        /// </summary>
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>値の取得。ファイル・セクション・キーがなければ既定値を返す。</summary>
        public string GetString(string section, string key, string def)
        {
            if (!File.Exists(path))
            {
                return def;
            }
            List<string> lines = new List<string>(File.ReadAllLines(path));
            // FindKey returns -1 when FindSection gives -1, so a missing section and a missing key
            // both fall through to def.
            int i = FindKey(lines, FindSection(lines, section), key);
            if (i < 0)
            {
                return def;
            }
            // The value is everything after the first '=', trimmed, so " Language = English "
            // yields "English" and any later '=' stays in the value.
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>値の書き込み。キーはその場で書き換え、なければキー・セクション・ファイルを追加する。</summary>
        public void WriteString(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string line = key + "=" + value;
            int s = FindSection(lines, section);
            int i = FindKey(lines, s, key);
            if (i >= 0)
            {
                // The whole line is replaced, so spacing and the key's case become what the caller
                // passed, e.g. "Language=Japanese" turns into "language=English".
                lines[i] = line;
            }
            else
            {
                if (s < 0)
                {
                    // A missing section is appended at the end of the file together with its first
                    // key.
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    // セクションの最後の空行でない行の後ろに追加する
                    int last = s;
                    // Blank lines are skipped when tracking the last line, so in "[Default]",
                    // "threadcount=2", "", "[other]" the new key lands after "threadcount=2" and
                    // the blank separator stays before "[other]".
                    for (int j = s + 1; j < lines.Count && !IsSection(lines[j]); j++)
                    {
                        if (lines[j].Trim() != "") { last = j; }
                    }
                    lines.Insert(last + 1, line);
                }
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        private static bool IsSection(string line)
        {
            string t = line.Trim();
            // A trimmed line is a header only if it both starts with '[' and ends with ']'; "[a"
            // is not one.
            return t.StartsWith("[") && t.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // Trim('[', ']') strips the brackets and the final Trim the inner spaces, so "[
                // Default ]" matches "default".
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>s 行目のセクション内のキーの行（セクションがなければ -1）</summary>
        private static int FindKey(List<string> lines, int s, string key)
        {
            if (s < 0)
            {
                return -1;
            }
            for (int i = s + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                // Lines without '=' or starting with '=' are skipped, and the first matching key
                // in the section wins.
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
