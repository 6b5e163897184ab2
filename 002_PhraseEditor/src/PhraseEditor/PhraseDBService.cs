/*
 * A static pass-through over PhraseDatabase that exposes row counting, reading lookup, row
 * editing, deletion and saving. Each method forwards its arguments unchanged and returns whatever
 * PhraseDatabase returns. The constructor does nothing and holds no state, so callers use the
 * static methods directly.
 */
using System.Collections.Generic;

namespace PhraseEditor
{
    public class PhraseDBService
    {
        public PhraseDBService(){

        }

        public static int NumberOfRow()
        {
            return PhraseDatabase.NumberOfRow();
        }

        /// <summary>
        /// The phrase and its reading.
        /// </summary>
        public static KeyValuePair<string, string> DataAtRow(int row)
        {
            // Both strings come from PhraseDatabase; the row index is passed on without any range
            // check here.
            return PhraseDatabase.DataAtRow(row);
        }

        public static List<string> ReadingsForCharacter(string characters)
        {
            return PhraseDatabase.ReadingsForCharacter(characters);
        }

        public static void AddNewRow(string phrase)
        {
            PhraseDatabase.AddNewRow(phrase);
        }

        public static void SetPhraseAtRow(string phrase, int row)
        {
            PhraseDatabase.SetPhraseAtRow(phrase, row);
        }

        /// <summary>
        /// Only the reading of the row changes; its phrase is left as it is.
        /// </summary>
        public static void SetNewReadingForPhraseAtRow(string reading, int row)
        {
            PhraseDatabase.SetNewReadingForPhraseAtRow(reading, row);
        }

        public static void DeleteRow(int row)
        {
            PhraseDatabase.DeleteRow(row);
        }

        public static void Save()
        {
            PhraseDatabase.Save();
        }
    }
}
