using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace JalteMex
{
    /// <summary>
    /// Settings kept in an ini file: [Section] lines and key=value lines below them. Numbers are
    /// written and read in invariant culture.
    /// </summary>
    public class SAIConfigIni
    {
        private readonly string _fileName;
        private readonly Dictionary<string, Dictionary<string, string>> _sections = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// With readFile true the existing file's settings are loaded; otherwise it starts empty.
        /// </summary>
        public SAIConfigIni(string fileName, bool readFile)
        {
            _fileName = fileName;
            if (!readFile || !File.Exists(fileName))
                return;
            Dictionary<string, string> keys = Section("");
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith('[') && line.EndsWith(']'))
                    keys = Section(line[1..^1].Trim());
                else if (eq > 0)
                    keys[line[..eq].Trim()] = line[(eq + 1)..].Trim();
            }
        }

        private Dictionary<string, string> Section(string name)
        {
            if (!_sections.TryGetValue(name, out var keys))
                _sections[name] = keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return keys;
        }

        /// <summary>
        /// The stored value as T (an enum by its member name), or defaultValue when there is none.
        /// </summary>
        public T Read<T>(T defaultValue, string section, string key)
        {
            if (!_sections.TryGetValue(section, out var keys) || !keys.TryGetValue(key, out string text))
                return defaultValue;
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), text);
            return (T)System.Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        public void Write<T>(T value, string section, string key)
        {
            Section(section)[key] = System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void Save()
        {
            var sb = new StringBuilder();
            foreach (var (name, keys) in _sections)
            {
                if (keys.Count == 0)
                    continue;
                if (name != "")
                    sb.AppendLine($"[{name}]");
                foreach (var (key, value) in keys)
                    sb.AppendLine($"{key}={value}");
            }
            File.WriteAllText(_fileName, sb.ToString());
        }
    }
}
