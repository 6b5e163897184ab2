/*
 * A Button that creates its own window as a parentless, top-level popup carrying the no-activate
 * extended style. ShowWithoutActivation makes sure that window exists, passes its handle to
 * WinApi, then marks the button visible.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

public class NonActivatingButton : Button
{
    private IContainer components = null;

    public NonActivatingButton()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Adding the button to the container ties its disposal to the container's. A null container
    /// throws NullReferenceException before InitializeComponent runs.
    /// </summary>
    public NonActivatingButton(IContainer container)
    {
        container.Add(this);

        InitializeComponent();
    }

    protected override CreateParams CreateParams
    {
       get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x08000000;    // WS_EX_NOACTIVATE
            cp.Style = (cp.Style & ~0x40000000) | unchecked((int)0x80000000);    // WS_POPUP, not WS_CHILD: it has no parent
            cp.Parent = IntPtr.Zero;
            return cp;
        }
    }

    public void ShowWithoutActivation()
    {
        // Reading Handle creates the window from CreateParams if needed, so the WinApi calls below
        // receive a created window.
        if (this.Handle == IntPtr.Zero)
        {
          CreateControl();
        } 
         WinApi.SetParent(this.Handle, IntPtr.Zero);
        WinApi.ShowWindow(this.Handle);

          // Setting Visible last makes the control's own Visible property report true after the
          // WinApi calls.
          this.Visible = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }
}
