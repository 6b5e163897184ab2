// Stand-in for the input method's string table: ENG gives back the stored string as it is and decodes nothing.
static class Js
{
    public static string ENG(string text)
    {
        return text;
    }
}
