/*
 * Applies the same non-activating setup to a ContextMenuStrip: its CreateParams add the
 * no-activate extended style and clear the parent. ShowWithoutActivation makes sure a handle
 * exists, passes it to WinApi, then marks the menu visible.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
public class NonActivatingContextMenu : System.Windows.Forms.ContextMenuStrip
{
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose (bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose ();
		}
		base.Dispose (disposing);
	}

	private void InitializeComponent ()
	{
		components = new System.ComponentModel.Container ();
	}

	public NonActivatingContextMenu ()
	{
		InitializeComponent ();
	}

	public NonActivatingContextMenu (IContainer container)
	{
		// Registering with the container means disposing the container also disposes this menu. A
		// null container throws before InitializeComponent runs.
		container.Add (this);

		InitializeComponent ();
	}

	protected override CreateParams CreateParams {
		get {
			CreateParams cp = base.CreateParams;
			cp.ExStyle |= 0x08000000;    // WS_EX_NOACTIVATE
			// Unlike NonActivatingButton, this class keeps the window style bits the base class
			// builds; only the extended style and the parent change.
			cp.Parent = IntPtr.Zero;
			return cp;
		}
	}

	public void ShowWithoutActivation ()
	{
		if (this.Handle == IntPtr.Zero) {
			CreateControl ();
		}

		WinApi.SetParent (this.Handle, IntPtr.Zero);
		WinApi.ShowWindow (this.Handle);

		this.Visible = true;

	}
}
