using System;
using System.Windows.Forms;

namespace PhraseEditor
{
    static class Program
    {
        /// <summary>
        /// Given a ykeykey:// link, adds its phrase and ends; else opens the editor.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length > 0 && args[0].StartsWith("ykeykey://"))
            {
                UrlPhraseHandler.HandleUrl(args[0]);
                return;
            }
            Application.Run(new EditorForm());
        }
    }
}
