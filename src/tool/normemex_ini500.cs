using System;
using System.Collections.Generic;
using System.IO;

namespace tool
{
    /// <summary>
    /// INI文件读写类（读取缓冲区500个字符）
    /// </summary>
    class normemex_ini500
    {
        private String path;
        private Int32 size;

        public normemex_ini500(String INIPath) : this(INIPath, 500)
        {
        }

        protected normemex_ini500(String INIPath, Int32 buffer_size)
        {
            path = INIPath;
            size = buffer_size;
        }

        /// <summary>
        /// 写入INI文件：替换已有的键值，或添加键（及节）
        /// </summary>
        public void IniWriteValue(String Section, String Key, String Value)
        {
            List<String> lines = new List<String>();
            if (File.Exists(path))
            {
                lines.AddRange(File.ReadAllLines(path));
            }

            Int32 section_line = find_section(lines, Section);
            if (section_line < 0)
            {
                lines.Add("[" + Section + "]");
                section_line = lines.Count - 1;
            }
            Int32 i = find_key(lines, section_line, Key);
            if (i < lines.Count && !is_section(lines[i]))
            {
                lines[i] = Key + "=" + Value;
            }
            else
            {
                lines.Insert(i, Key + "=" + Value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// 读出INI文件：文件、节或键不存在时返回""
        /// </summary>
        public String IniReadValue(String Section, String Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }

            List<String> lines = new List<String>(File.ReadAllLines(path));
            Int32 section_line = find_section(lines, Section);
            Int32 i = find_key(lines, section_line, Key);
            if (section_line < 0 || i == lines.Count || is_section(lines[i]))
            {
                return "";
            }
            String value = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            return value.Length < size ? value : value.Substring(0, size - 1);
        }

        /// <summary>
        /// 返回节中键所在的行；键不存在时返回节末尾的下一行
        /// </summary>
        private static Int32 find_key(List<String> lines, Int32 section_line, String Key)
        {
            Int32 i = section_line + 1;
            while (i < lines.Count && !is_section(lines[i]) && key_of(lines[i]) != Key)
            {
                i++;
            }
            return i;
        }

        private static Int32 find_section(List<String> lines, String Section)
        {
            return lines.FindIndex(delegate(String line) { return is_section(line) && line.Trim() == "[" + Section + "]"; });
        }

        private static Boolean is_section(String line)
        {
            return line.Trim().StartsWith("[");
        }

        private static String key_of(String line)
        {
            Int32 pos = line.IndexOf('=');
            return pos < 0 ? null : line.Substring(0, pos).Trim();
        }
    }
}
