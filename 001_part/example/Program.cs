using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
///     The host's part, in short: shows the symbol keypad at the point given as "x y" on the
///     command line, and a menu beside it that does not take the focus.
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        KeypadForm keypad = new KeypadForm();
        keypad.SetPosition(int.Parse(args[0]), int.Parse(args[1]));
        keypad.ShowWithoutFocus();

        NonActivatingMenu menu = new NonActivatingMenu();
        menu.Items.Add("Font: " + FontResolver.ResolveFontFamily().Name);
        menu.Items.Add("Hide keypad", null, delegate { keypad.HideWindow(); });
        menu.Items.Add("Quit", null, delegate { Application.Exit(); });
        menu.Closed += delegate { menu.BeginInvoke(new MethodInvoker(menu.ShowNoActivate)); };
        menu.Location = new Point(10, 10);
        menu.ShowNoActivate();
        Application.Run();
    }
}
