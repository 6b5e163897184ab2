using System;
using System.Text;
using System.Web;
using System.Windows.Forms;

using PhraseEditor;

class UrlPhraseHandler
{
    public static void HandleUrl(String deepLink)
    {
        // do/while(false) lets break act as an early exit.
        do
        {
            if (!deepLink.StartsWith("ykeykey://"))
                break;
            
            // The prefix has no escapes, so after decoding it is still the first 10 characters.
            string query = HttpUtility.UrlDecode(deepLink, Encoding.GetEncoding("utf-8"));
            query = query.Substring(10); // strip "ykeykey://", just keep the query part.
            // Slashes are removed everywhere, including a trailing one.
            query = query.Replace("/", String.Empty);

            // '_' separates phrase from readings. Three or more tokens are ignored.
            String[] splitQuery = query.Split(new Char[] {'_'});
            int numberOfTokens = splitQuery.Length;

            // With no '_', the whole query is the phrase, and it is stored without a reading.
            if (numberOfTokens < 2)
            {
                // add new phrase only
                
                string phrase = EditorForm.ValidatedString(query);
                // A phrase rejected by ValidatedString is neither added nor saved.
                if (phrase.Length != 0)
                {
                    PhraseDBService.AddNewRow(phrase);
                    PhraseDBService.Save();
                    MessageBox.Show("Add new phrase: " + phrase);
                }
            }
            else if (numberOfTokens == 2)
            {
                // add new phrase and reading
                if (AddPhraseAndReading(splitQuery[0], splitQuery[1]))
                {
                    // Saves only when the phrase was added.
                    PhraseDBService.Save();
                }
            }
        } while (false);
    }

    /// <summary>
    /// Adds the validated phrase with its readings, one a character, joined by commas; false,
    /// and nothing added, when their numbers differ.
    /// </summary>
    public static bool AddPhraseAndReading(String text, String reading)
    {
        String phrase = EditorForm.ValidatedString(text);

        char[] delimiter = { ',' };
        String[] readings = reading.Split(delimiter);

        // A two-character phrase needs two readings, such as "x,y".
        if (phrase.Length != readings.Length)
            return false;

        PhraseDBService.AddNewRow(phrase);
        // AddNewRow appends, so the new phrase is the last row.
        int row = PhraseDBService.NumberOfRow()-1;
        PhraseDBService.SetPhraseAtRow(phrase, row);
        PhraseDBService.SetNewReadingForPhraseAtRow(reading, row);
        return true;
    }
}
