using System.Windows.Forms;
using System;
using System.ComponentModel;

/// <summary>
///     Dropdown menu that is shown without taking the focus
/// </summary>
public class NonActivatingMenu : ToolStripDropDownMenu
{
    private IContainer components = null;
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
    }
    public NonActivatingMenu()
    {
        this.InitializeComponent();
        ShowCheckMargin = false;
    }
    public NonActivatingMenu(IContainer container)
    {
        // Registering with the container disposes this menu along with it; a null container throws
        // here.
        container.Add(this);
        this.InitializeComponent();
        ShowCheckMargin = false;
    }
    protected override CreateParams CreateParams
    {
        get {
            CreateParams cp = base.CreateParams;
            int WS_EX_NOACTIVATE = 0x08000000; // don't take the focus when shown or clicked
            cp.ExStyle |= WS_EX_NOACTIVATE;
            // A null parent keeps the menu a top-level popup rather than a child window of the
            // control that opens it.
            cp.Parent = System.IntPtr.Zero;
            return cp;
        }
    }
    /// <summary>
    /// Shows the menu while the user's active application keeps keyboard focus.
    /// </summary>
    public void ShowNoActivate()
    {
        if (this.Handle == IntPtr.Zero) {
            this.CreateControl(); // forces handle creation without setting them visible (unlike Show)
        }
        WinApi.SetParent(this.Handle, System.IntPtr.Zero);
        WinApi.ShowWindow(this.Handle);
        this.Visible = true;
    }
}
