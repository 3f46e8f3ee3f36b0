/*
 * Keeps only a file path and works on the whole text file each call, so nothing is cached between
 * calls. Every read loads all lines, and every write loads them, changes or inserts one line and
 * writes all back. Names compare case-sensitively, keys ignore surrounding spaces, and a missing
 * file reads as having no sections.
 */
using System.Collections.Generic;
using System.IO;

namespace SydaLia
{
    /// <summary>
    /// Reads and writes a Windows-style INI file: "[Section]" lines, then "Key=Value" lines.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public bool ExistINIFile()
        {
            return File.Exists(path);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        private static string SectionOf(string line)
        {
            string s = line.Trim();
            // A section header is any line that, trimmed, starts with [ and ends with ]; " [Main]
            // " gives Main, and any other line returns null.
            return s.StartsWith("[") && s.EndsWith("]") ? s.Substring(1, s.Length - 2) : null;
        }

        public string[] GetSectionNames()
        {
            List<string> names = new List<string>();
            foreach (string line in ReadLines())
            {
                string section = SectionOf(line);
                // A name that appears under several headers is listed once, at its first position.
                if (section != null && !names.Contains(section)) names.Add(section);
            }
            return names.ToArray();
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int i, end = -1;
            for (i = 0; i < lines.Count; i++)
            {
                if (SectionOf(lines[i]) != Section) continue;
                // Scans the section's lines up to the next header or the file end; only the first
                // header with that name is searched.
                for (end = i + 1; end < lines.Count && SectionOf(lines[end]) == null; end++)
                {
                    int eq = lines[end].IndexOf('=');
                    if (eq > 0 && lines[end].Substring(0, eq).Trim() == Key)
                    {
                        lines[end] = Key + "=" + Value;
                        File.WriteAllLines(path, lines);
                        return;
                    }
                }
                break;
            }
            // end stays -1 only when no header matched. Otherwise it points just past the
            // section's last line, so for [A] x=1 [B], a new key in A lands before [B].
            if (end < 0)
            {
                lines.Add("[" + Section + "]");
                end = lines.Count;
            }
            lines.Insert(end, Key + "=" + Value);
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// The value as text, or "" when the section or key is missing.
        /// </summary>
        public string IniReadString(string Section, string Key)
        {
            string current = null;
            foreach (string line in ReadLines())
            {
                string section = SectionOf(line);
                if (section != null) { current = section; continue; }
                int eq = line.IndexOf('=');
                if (current == Section && eq > 0 && line.Substring(0, eq).Trim() == Key) return line.Substring(eq + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// The value as a number, or 0 when it is missing or no number.
        /// </summary>
        public int IniReadValue(string Section, string Key)
        {
            int value;
            int.TryParse(IniReadString(Section, Key), out value);
            return value;
        }
    }
}
