using System;
using System.Collections.Generic;
using System.IO;

namespace MilaVo
{
    /// <summary>
    /// Reads and writes "key=value" entries under "[section]" headers of one INI file. Section
    /// and key names are matched without regard to case.
    /// </summary>
    public class INI
    {
        private string _path;

        public INI(string path)
        {
            _path = path;
        }

        private List<string> ReadLines()
        {
            return File.Exists(_path) ? new List<string>(File.ReadAllLines(_path)) : new List<string>();
        }

        private static bool IsSection(string line, out string name)
        {
            string text = line.Trim();
            name = text.Length > 1 && text[0] == '[' && text[text.Length - 1] == ']' ? text.Substring(1, text.Length - 2).Trim() : null;
            return name != null;
        }

        /// <summary>
        /// Index of the line holding key in section, or -1; last is set to the last line of the
        /// section, or -1 when there is no such section.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int last)
        {
            bool inSection = false;
            last = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string name;
                if (IsSection(lines[i], out name))
                {
                    inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        last = i;
                    }
                    continue;
                }
                if (!inSection)
                {
                    continue;
                }
                if (lines[i].Trim().Length > 0)
                {
                    last = i;
                }
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The value of key in section, or "" when the file, section or key is missing.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int last;
            int index = Find(lines, section, key, out last);
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets key in section, adding the key, the section or the file when missing.
        /// </summary>
        public void Writue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int last;
            int index = Find(lines, section, key, out last);
            string entry = key + "=" + value;
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else if (last >= 0)
            {
                lines.Insert(last + 1, entry);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            File.WriteAllLines(_path, lines.ToArray());
        }
    }
}
