/*
 * Shows a borderless, topmost window that stays off the taskbar and does not take focus, and
 * places it within the screen under the requested point. The show, hide, redraw and
 * hide-if-visible methods re-run themselves on the form's thread through Invoke when called from
 * another thread.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

/// <summary>
///     Borderless form
/// </summary>
public class ScreenBoundForm : Form
{
    private IContainer components;
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        this.SuspendLayout();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(0, 0);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        TopLevel = true;
        TopMost = true;
        this.ResumeLayout(false);
    }
    private Point mLastPosition = new Point(0, 0);
    public ScreenBoundForm()
    {
        this.InitializeComponent();
    }
    /// <summary>
    ///     Safe Location setter
    /// </summary>
    /// <param name="x">x</param>
    /// <param name="y">y</param>
    public void SetPosition(int x, int y)
    {
        Point newLocation = new Point(x, y);
        // The check compares against the last requested point, not the clamped Location, so
        // repeating a request returns early even if that request was moved by clamping.
        if (newLocation == mLastPosition) {
            // same as last setting don't do anything
            return;
        }
        Screen screen;
        if (Screen.AllScreens.Length == 1) {
            screen = Screen.PrimaryScreen;
        } else {
            screen = Screen.FromPoint(newLocation);
        }
        // A point left of or above the screen is pulled to its edge (0 on the primary screen) before
        // the other edge checks.
        if (x < screen.Bounds.Left) {
            x = screen.Bounds.Left;
        }
        if (y < screen.Bounds.Top) {
            y = screen.Bounds.Top;
        }
        // The right and bottom checks use WorkingArea rather than Bounds. For example, with a
        // working-area right edge of 1920, x = 2000 becomes 1910.
        if (x >= screen.WorkingArea.Right) {
            x = screen.WorkingArea.Right - 10;
        }
        if (y >= screen.WorkingArea.Bottom) {
            y = screen.WorkingArea.Bottom - 10;
        }
        Location = new Point(x, y);
        // The unclamped request is stored so the early return above matches what callers pass in.
        mLastPosition = newLocation;
    }
    public void SetPosition(Point aPoint)
    {
        this.SetPosition(aPoint.X, aPoint.Y);
    }
    protected override CreateParams CreateParams
    {
        get {
            CreateParams cp = base.CreateParams;
            int CS_IME_SAVEBITS = 0x00010800;  // IME class style and saved bits
            int WS_EX_NOACTIVATE = 0x08000000; // don't take the focus when shown or clicked
            cp.ClassStyle |= CS_IME_SAVEBITS;
            cp.ExStyle |= WS_EX_NOACTIVATE;
            return cp;
        }
    }
    /// <summary>
    /// Together with WS_EX_NOACTIVATE, this lets Show display the form without taking focus from
    /// the active window.
    /// </summary>
    protected override bool ShowWithoutActivation
    {
        get { return true; }
    }
    public void ShowWithoutFocus()
    {
        if (this.InvokeRequired) {
            this.Invoke(new MethodInvoker(ShowWithoutFocus));
            return;
        }
        base.Show();
        // If Show left the form hidden, the handle is shown through WinApi, and then Visible is
        // set.
        if (!Visible) {
            WinApi.ShowWindow(Handle);
        }
        this.Visible = true;
    }
    public void HideWindow()
    {
        if (this.InvokeRequired) {
            this.Invoke(new MethodInvoker(HideWindow));
            return;
        }
        // This goes through WinApi instead of Form.Hide, unlike HideSafely.
        WinApi.ShowWindow(Handle, 0);
    }
    public void Redraw()
    {
        if (this.InvokeRequired) {
            this.Invoke(new MethodInvoker(Redraw));
            return;
        }
        this.Refresh();
    }
    public void HideSafely()
    {
        if (this.InvokeRequired) {
            this.Invoke(new MethodInvoker(HideSafely));
            return;
        }
        // On a form that is already hidden, this does nothing.
        if (Visible) {
            Hide();
        }
    }
}
