/*
 * A key/value pair for bound combo boxes, and a list of text lines read from and written to a file,
 * where a line "name=value" is found by its name.
 */
using System.Collections.Generic;
using System.IO;

namespace PublicUntility
{
    public class ListItem
    {
        public ListItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class StringList
    {
        private readonly List<string> _lines = new List<string>();

        /// <summary>
        /// A missing file leaves the list empty.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            _lines.Clear();
            if (File.Exists(fileName))
            {
                _lines.AddRange(File.ReadAllLines(fileName));
            }
        }

        public void SaveToFile(string fileName)
        {
            File.WriteAllLines(fileName, _lines.ToArray());
        }

        public void AppendText(string text)
        {
            _lines.Add(text);
        }

        /// <summary>
        /// Index of the first line whose name (the text before '=', or the whole line) is the given
        /// name, or -1.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < _lines.Count; i++)
            {
                int separator = _lines[i].IndexOf('=');
                string lineName = separator < 0 ? _lines[i] : _lines[i].Substring(0, separator);
                if (lineName.Trim() == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The text after '=' on the line of that name, or an empty string.
        /// </summary>
        public string GetValue(string name)
        {
            int index = IndexOf(name);
            if (index < 0)
            {
                return string.Empty;
            }
            string line = _lines[index];
            return line.Substring(line.IndexOf('=') + 1);
        }
    }
}
