/*
 * Tests the input method's on-screen controls at two levels: Windows Forms state, and the X
 * windows beneath them. They cover the keypad's layout and painting, how a form's position is kept
 * inside the screen's working area, showing and hiding from other threads, menus and a button that
 * show without activation, and font resolution. Whether a window is mapped is read through
 * user32's ShowWindow and libX11's XQueryTree, using one display connection opened for the whole
 * class. The assembly-wide collection setting makes tests run one at a time, since they share that
 * connection and process-wide state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ImeControlsTests
{
    /// <summary>
    /// Starts the action on a new thread and pumps this thread's message queue with DoEvents until
    /// the thread ends. Any work the worker posts back to the UI thread can then run instead of
    /// waiting behind a blocked test.
    /// </summary>
    static void RunOnAnotherThread(Action action)
    {
        Thread thread = new Thread(() => action());
        thread.Start();
        while (thread.IsAlive)
            Application.DoEvents();
    }

    // The X window is mapped: ShowWindow answers whether it was visible, and shows it again.
    static bool Mapped(Control control)
    {
        return WinApi.ShowWindow(control.Handle);
    }

    /// <summary>
    /// XOpenDisplay with a null name opens the display named by the DISPLAY environment variable.
    /// The connection below is opened once, when the class is first used, and every test shares it.
    /// </summary>
    [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
    static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

    /// <summary>
    /// XQueryTree fills in the window's root and parent. The child list and count are discarded, so
    /// only the parent is returned and the root is passed out.
    /// </summary>
    static IntPtr ParentOf(IntPtr window, out IntPtr root)
    {
        XQueryTree(display, window, out root, out IntPtr parent, out _, out _);
        return parent;
    }

    // Under Mono each control's Handle is an inner X window; the window holding it is a mapped child of the root.
    static bool MappedTopLevel(Control control)
    {
        IntPtr outer = ParentOf(control.Handle, out IntPtr root);
        // The && order matters: Mapped shows the window as a side effect, so it runs only after
        // the outer window is found to hang directly from the root.
        return ParentOf(outer, out _) == root && Mapped(control);
    }

    [Fact]
    public void KeypadShowsFortySixKeysInFourRowsPaintingBothTexts()
    {
        using (KeypadForm keypad = new KeypadForm())
        {
            KeypadButton[] keys = keypad.Controls.OfType<KeypadButton>().ToArray();
            // Forty-six keys whose tops take exactly four distinct values, so the keys fall into
            // four rows.
            Assert.Equal(46, keys.Length);
            Assert.Equal(4, keys.Select(key => key.Top).Distinct().Count());
            KeypadButton first = keys.Single(key => key.Location == new Point(5, 4));
            Assert.Equal("ᒚ", first.PrimaryText);
            Assert.Equal("㥵", first.SecondaryText);

            using (Bitmap bitmap = new Bitmap(first.Width, first.Height))
            {
                first.DrawToBitmap(bitmap, new Rectangle(Point.Empty, first.Size));
                // A pixel counts as green only when G beats both R and B by more than 50. For
                // example, (40, 200, 40) passes, while (120, 160, 120) fails because 160 is not
                // above 170. Only the key's top-left 12 by 12 pixels are searched.
                Func<Color, bool> green = color => color.G > color.R + 50 && color.G > color.B + 50;
                Assert.Contains(Enumerable.Range(0, 12), x => Enumerable.Range(0, 12).Any(y => green(bitmap.GetPixel(x, y))));
            }
        }
    }

    [Fact]
    public void SetPositionKeepsTheFormInsideTheWorkingArea()
    {
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        using (ScreenBoundForm form = new ScreenBoundForm())
        {
            // A point above and left of the working area moves to its corner, and a point inside
            // is kept. A point past the bottom right ends 10 pixels in from the right and bottom
            // edges.
            form.SetPosition(-5, -7);
            Assert.Equal(new Point(0, 0), form.Location);
            form.SetPosition(new Point(40, 30));
            Assert.Equal(new Point(40, 30), form.Location);
            form.SetPosition(area.Right, area.Bottom + 100);
            Assert.Equal(new Point(area.Right - 10, area.Bottom - 10), form.Location);

            // a request equal to the last one is skipped
            form.Location = new Point(1, 2);
            // The form stays at (1, 2) even though the request would put it elsewhere, so the
            // comparison is with the last request, not with the current Location.
            form.SetPosition(area.Right, area.Bottom + 100);
            Assert.Equal(new Point(1, 2), form.Location);
        }
    }

    [Fact]
    public void ShowingAndHidingWorkFromAnotherThread()
    {
        using (KeypadForm keypad = new KeypadForm())
        {
            keypad.ShowWithoutFocus();
            Assert.True(Mapped(keypad));
            RunOnAnotherThread(keypad.Redraw);

            RunOnAnotherThread(keypad.HideWindow);
            // ShowWindow with 0, which is SW_HIDE in Win32, answers whether the window was visible
            // without showing it again as Mapped would. False means the hide from the other thread
            // reached the X window.
            Assert.False(WinApi.ShowWindow(keypad.Handle, 0));
            RunOnAnotherThread(keypad.HideSafely);
            // HideSafely is checked through Visible, the Windows Forms state, rather than through
            // the X window.
            Assert.False(keypad.Visible);

            RunOnAnotherThread(keypad.ShowWithoutFocus);
            Assert.True(keypad.Visible);
            Assert.True(Mapped(keypad));
        }
    }

    [Fact]
    public void MenusAndButtonShowWithoutActivation()
    {
        using (NonActivatingMenu menu = new NonActivatingMenu())
        using (NonActivatingContextMenu contextMenu = new NonActivatingContextMenu())
        using (NonActivatingButton button = new NonActivatingButton())
        {
            menu.Items.Add("menu");
            menu.ShowNoActivate();
            contextMenu.Items.Add("context");
            contextMenu.ShowWithoutActivation();
            button.ShowWithoutActivation();

            // Each of the three controls must be visible to Windows Forms and also mapped as a
            // top-level X window.
            foreach (Control control in new Control[] { menu, contextMenu, button })
            {
                Assert.True(control.Visible);
                Assert.True(MappedTopLevel(control));
            }
        }
    }

    [Fact]
    public void FontResolverPicksAnInstalledFamilyOnceAndKeepsIt()
    {
        // The generic sans-serif family resolves to an installed font, so its name must be found;
        // the invented name must not be.
        Assert.True(FontResolver.IsFontInstalled(FontFamily.GenericSansSerif.Name));
        Assert.False(FontResolver.IsFontInstalled("No Such Font"));

        FontFamily family = FontResolver.ResolveFontFamily();
        Assert.True(FontResolver.IsFontInstalled(family.Name));
        // A second call returning the same name shows the first resolution is kept.
        Assert.Equal(family.Name, FontResolver.ResolveFontFamily().Name);
    }
}
