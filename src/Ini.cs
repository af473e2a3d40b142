/*
 * Reads and writes single keys of an INI file by scanning its lines, with no caching between
 * calls. Each call rereads the whole file at sPath. WriteValue then writes the whole file back. A
 * line opening with "[" and ending with "]" starts a section. Lines before the first header count
 * as section "". Keys are matched as an exact "key=" prefix of the trimmed line, so "key = v" does
 * not match. With duplicate keys, the first one in the section wins.
 */
using System.Collections.Generic;
using System.IO;

namespace LinkCheck
{
    /// <summary>
    /// Reads and writes an INI file of [Section] headers and key=value lines.
    /// </summary>
    public class Ini
    {
        private string sPath;

        public Ini(string sPath)
        {
            this.sPath = sPath;
        }

        /// <summary>
        /// 读取键值，文件、节或键不存在时返回""
        /// </summary>
        public string ReadValue(string sSection, string sKey)
        {
            // A missing file reads as empty, the same as a missing section or key.
            if (!File.Exists(sPath))
            {
                return "";
            }
            string sCurrent = "";
            foreach (string sLine in File.ReadAllLines(sPath))
            {
                string s = sLine.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    // A later header with the same name resumes that section, so its keys are
                    // found too.
                    sCurrent = s.Substring(1, s.Length - 2);
                }
                else if (sCurrent == sSection && s.StartsWith(sKey + "="))
                {
                    // The value is everything after the first "=", taken from the trimmed line, so
                    // outer spaces are lost.
                    return s.Substring(sKey.Length + 1);
                }
            }
            return "";
        }

        /// <summary>
        /// 写入键值：替换该键的行，或在节末尾加入该键，节不存在时一并加入；其它行保持不变
        /// </summary>
        public void WriteValue(string sSection, string sKey, string sValue)
        {
            List<string> aLines = new List<string>();
            if (File.Exists(sPath))
            {
                aLines.AddRange(File.ReadAllLines(sPath));
            }
            string sCurrent = "";
            // iInsert ends up just after the last non-blank line of the last header named
            // sSection. For "[A]","x=1","","[B]", writing A/y=2 inserts at index 2, after x=1 and
            // before the blank line.
            int iInsert = -1;
            for (int i = 0; i < aLines.Count; i++)
            {
                string s = aLines[i].Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    sCurrent = s.Substring(1, s.Length - 2);
                    if (sCurrent == sSection)
                    {
                        iInsert = i + 1;
                    }
                }
                else if (sCurrent == sSection && s.StartsWith(sKey + "="))
                {
                    // The replaced line loses any indentation it had, and the rest of the file is
                    // written back as read.
                    aLines[i] = sKey + "=" + sValue;
                    File.WriteAllLines(sPath, aLines.ToArray());
                    return;
                }
                else if (sCurrent == sSection && s != "")
                {
                    iInsert = i + 1;
                }
            }
            // No such header was seen, which includes a missing or empty file, so a header is
            // appended and the key goes straight after it.
            if (iInsert < 0)
            {
                aLines.Add("[" + sSection + "]");
                iInsert = aLines.Count;
            }
            aLines.Insert(iInsert, sKey + "=" + sValue);
            File.WriteAllLines(sPath, aLines.ToArray());
        }
    }
}
