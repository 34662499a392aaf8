using System.IO;

namespace sellezo
{
    /// <summary>
    /// Reads a plain ini file: "[Section]" lines, then "Key = Value" lines.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// Returns the value of key in section, trimmed, or an empty string when it is not there.
        /// </summary>
        public string IniReadValue(string Section, string Key, string path)
        {
            string section = string.Empty;
            foreach (string line in File.ReadAllLines(path))
            {
                string s = line.Trim();
                int pos = s.IndexOf('=');
                if (s.StartsWith("["))
                    section = s.Trim('[', ']');
                else if (section == Section && pos > 0 && s.Substring(0, pos).Trim() == Key)
                    return s.Substring(pos + 1).Trim();
            }
            return string.Empty;
        }
    }
}
