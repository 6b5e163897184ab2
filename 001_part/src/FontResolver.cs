/*
 * Picks one font family by testing a fixed list of candidate names against the installed families,
 * and keeps the first match in a static field. IsFontInstalled does each test, and
 * ResolveFontFamily calls it once per candidate, top to bottom. Later calls skip the list and
 * rebuild the family from the stored name. The last branch stores its name without testing it, so
 * the method always returns a family.
 */
using System.Drawing;
using System.Windows.Forms;

class FontResolver
{
    /// <summary>
    /// Empty until the first call to ResolveFontFamily stores a name. While it is empty, the whole
    /// candidate list is tested. Nothing in this class clears it again.
    /// </summary>
    static string strCustomFont = "";

    /// <summary>
    /// General: Check Font exist
    /// </summary>
    /// <param name="Name">Font Name</param>
    /// <returns>true: existed, false: not existed</returns>
    public static bool IsFontInstalled(string Name)
    {
        bool fExist = false;

        FontFamily[] FamilyList = FontFamily.Families;

        foreach (FontFamily MyFontFamily in FamilyList)
        {
            // GetName(0) returns the name in its language-neutral form, and == compares strings
            // exactly and case-sensitively, so a candidate must match that spelling. The loop
            // stops at the first hit.
            if (MyFontFamily.GetName(0) == Name)
            {
                fExist = true;
                break;
            }
        }

        return fExist;
    }


    /// <summary>
    /// Picks the first installed font from the preferred list and caches it
    /// </summary>
    /// <returns>Font Family for specified system</returns>
    public static FontFamily ResolveFontFamily()
    {

        // On this cached path each call still builds a new FontFamily from the stored name, so
        // each caller gets its own object.
        if (FontResolver.strCustomFont.Length > 0)
        {
            return new FontFamily(FontResolver.strCustomFont);
        }

        // Each branch passes the same Js.ENG argument to the test, the cache and the constructor,
        // so the stored name is always the one that passed IsFontInstalled.
        if (IsFontInstalled(Js.ENG("0F00020009000C0006020301")))
        {
            FontResolver.strCustomFont = Js.ENG("0F00020009000C0006020301");
            return new FontFamily(Js.ENG("0F00020009000C0006020301"));
        }
        else if (IsFontInstalled(Js.ENG("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒳᓑᓎᓗᓐᒱᓎᓒ")))
        {
            FontResolver.strCustomFont = Js.ENG("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒳᓑᓎᓗᓐᒱᓎᓒ");
            return new FontFamily(Js.ENG("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒳᓑᓎᓗᓐᒱᓎᓒ"));
        }
        else if (IsFontInstalled(Js.ENG("512F0F100F0F0302020001")))
        {
            FontResolver.strCustomFont = Js.ENG("512F0F100F0F0302020001");
            return new FontFamily(Js.ENG("512F0F100F0F0302020001"));

        }
        else if (IsFontInstalled(Js.ENG("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᓂᓊᒱᓎᓒ")))
        {
            FontResolver.strCustomFont = Js.ENG("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᓂᓊᒱᓎᓒ");
            return new FontFamily(Js.ENG("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᓂᓊᒱᓎᓒ"));
        }
        else if (IsFontInstalled(Js.ENG("醙穷꼽")))
        {
            FontResolver.strCustomFont = Js.ENG("醙穷꼽");
            return new FontFamily(Js.ENG("醙穷꼽"));
        }
        else if (IsFontInstalled(Js.ENG("稙醙穷꼽")))
        {
            FontResolver.strCustomFont = Js.ENG("稙醙穷꼽");
            return new FontFamily(Js.ENG("稙醙穷꼽"));
        }
        else if (IsFontInstalled(Js.ENG("ᒶᓒᓗᓐᒵᓒᒾ")))
        {
            FontResolver.strCustomFont = Js.ENG("ᒶᓒᓗᓐᒵᓒᒾ");
            return new FontFamily(Js.ENG("ᒶᓒᓗᓐᒵᓒᒾ"));
        }
        else if (IsFontInstalled(Js.ENG("ᒼᓒᓖᒱᓎᓒ")))
        {
            FontResolver.strCustomFont = Js.ENG("ᒼᓒᓖᒱᓎᓒ");
            return new FontFamily(Js.ENG("ᒼᓒᓖᒱᓎᓒ"));
        }
        else if (IsFontInstalled(Js.ENG("ᒼᓒᓖᒼᓞᓗ")))
        {
            FontResolver.strCustomFont = Js.ENG("ᒼᓒᓖᒼᓞᓗ");
            return new FontFamily(Js.ENG("ᒼᓒᓖᒼᓞᓗ"));
        }
        else if (IsFontInstalled(Js.ENG("ᒪᓛᓒᓊᓕᒉᒾᓗᓒᓌᓘᓍᓎᒉᒶᒼ")))
        {
            FontResolver.strCustomFont = Js.ENG("ᒪᓛᓒᓊᓕᒉᒾᓗᓒᓌᓘᓍᓎᒉᒶᒼ");
            return new FontFamily(Js.ENG("ᒪᓛᓒᓊᓕᒉᒾᓗᓒᓌᓘᓍᓎᒉᒶᒼ"));
        }
        else
        {
            // Reached only when no candidate matched. This name is stored and used without an
            // installed check.
            FontResolver.strCustomFont = Js.ENG("ᒪᓛᓒᓊᓕ");
            return new FontFamily(Js.ENG("ᒪᓛᓒᓊᓕ"));

        }
    }

}
