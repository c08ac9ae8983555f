/*
 * Loads name=value pairs from the file once at construction, then serves reads from memory and
 * rewrites the whole file on every write; a missing file starts with no values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CalroVex.PublicInterfaces.Settings
{
    /// <summary>
    /// The user's settings, kept as name=value lines in the file the host gives. A value is read
    /// back as the type of the default the caller passes, an enum included.
    /// </summary>
    public class UserSettings
    {
        readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public UserSettings(string filePath)
        {
            FilePath = filePath;
            if (File.Exists(filePath))
            {
                foreach (string line in File.ReadAllLines(filePath))
                {
                    // Only the first '=' splits, so a value may hold '='; lines with no '=' or an
                    // empty name are skipped, and a repeated name keeps its last value.
                    int split = line.IndexOf('=');
                    if (split > 0)
                        _values[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
        }

        public string FilePath { get; }

        public object GetUserSetting(string name, object defaultValue)
        {
            // An unknown name gives the default back, and a null default gives the stored text
            // unconverted.
            if (!_values.TryGetValue(name, out string text) || defaultValue == null)
                return text ?? defaultValue;
            Type type = defaultValue.GetType();
            // Enums are stored as their integer, so "2" read with an enum default gives that
            // enum's member of value 2.
            if (type.IsEnum)
                return Enum.ToObject(type, int.Parse(text, CultureInfo.InvariantCulture));
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        public void SetUserSetting(string name, object value)
        {
            _values[name] = value is Enum ? Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var lines = new List<string>();
            foreach (var pair in _values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }
}
