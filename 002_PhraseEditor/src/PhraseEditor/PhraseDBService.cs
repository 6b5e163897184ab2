namespace PhraseEditor
{
    /// <summary>
    /// Holds no state, and its constructor does nothing.
    /// </summary>
    public class PhraseDBService
    {
        public PhraseDBService(){

        }
    }
}
