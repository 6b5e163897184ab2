// Stand-in for the input method's phrase database service, which PhraseDBService is the client of.
// It keeps the user's phrases in one UTF-8 file, a line a phrase (phrase, tab, reading), and takes
// each character's readings from Debian's rime-data-terra-pinyin.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace PhraseEditor
{
    static class PhraseDatabase
    {
        const string ReadingFile = "/usr/share/rime-data/terra_pinyin.dict.yaml";

        static string loadedPath;
        static List<KeyValuePair<string, string>> rows;
        static Dictionary<char, List<string>> readings;

        /// <summary>
        /// The phrase file: the environment variable PHRASE_EDITOR_FILE, else phrases.txt in the
        /// user's application-data folder.
        /// </summary>
        static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("PHRASE_EDITOR_FILE")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PhraseEditor", "phrases.txt");
            }
        }

        /// <summary>
        /// The phrases, loaded from the phrase file on first use and again when the setting names
        /// another file.
        /// </summary>
        static List<KeyValuePair<string, string>> Rows
        {
            get
            {
                string path = FilePath;
                if (path != loadedPath)
                {
                    rows = new List<KeyValuePair<string, string>>();
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                        {
                            string[] fields = line.Split('\t');
                            if (fields.Length == 2)
                                rows.Add(new KeyValuePair<string, string>(fields[0], fields[1]));
                        }
                    }
                    loadedPath = path;
                }
                return rows;
            }
        }

        public static int NumberOfRow()
        {
            return Rows.Count;
        }

        public static KeyValuePair<string, string> DataAtRow(int row)
        {
            return Rows[row];
        }

        /// <summary>
        /// Appends the phrase with its default reading.
        /// </summary>
        public static void AddNewRow(string phrase)
        {
            Rows.Add(new KeyValuePair<string, string>(phrase, ReadingsForCharacter(phrase).FirstOrDefault() ?? ""));
        }

        public static void SetPhraseAtRow(string phrase, int row)
        {
            Rows[row] = new KeyValuePair<string, string>(phrase, Rows[row].Value);
        }

        public static void SetNewReadingForPhraseAtRow(string reading, int row)
        {
            Rows[row] = new KeyValuePair<string, string>(Rows[row].Key, reading);
        }

        public static void DeleteRow(int row)
        {
            Rows.RemoveAt(row);
        }

        public static void Save()
        {
            string path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, Rows.Select(row => row.Key + "\t" + row.Value), new UTF8Encoding(false));
        }

        /// <summary>
        /// One character's readings, the most frequent first; for several characters one entry,
        /// each one's most frequent reading joined by commas; nothing for a character it doesn't know.
        /// </summary>
        public static List<string> ReadingsForCharacter(string characters)
        {
            List<List<string>> each = characters.Select(ReadingsOf).ToList();
            if (each.Count == 1)
                return new List<string>(each[0]);
            if (each.Count == 0 || each.Any(list => list.Count == 0))
                return new List<string>();
            return new List<string> { string.Join(",", each.Select(list => list[0])) };
        }

        /// <summary>
        /// The dictionary's lines after "...": a character or word, a tab, its pinyin with a tone
        /// digit, and sometimes a tab and a percentage. A reading with a percentage comes before one
        /// without; the rest keep the file's order.
        /// </summary>
        static List<string> ReadingsOf(char character)
        {
            if (readings == null)
            {
                readings = File.ReadLines(ReadingFile, Encoding.UTF8)
                    .SkipWhile(line => line != "...")
                    .Select(line => line.Split('\t'))
                    .Where(fields => fields.Length >= 2 && fields[0].Length == 1)
                    .GroupBy(fields => fields[0][0])
                    .ToDictionary(group => group.Key, group => group
                        .OrderByDescending(fields => fields.Length > 2 ? double.Parse(fields[2].TrimEnd('%'), CultureInfo.InvariantCulture) : -1)
                        .Select(fields => fields[1])
                        .ToList());
            }
            List<string> found;
            return readings.TryGetValue(character, out found) ? found : new List<string>();
        }
    }
}
