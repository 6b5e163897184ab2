/*
 * Paints a keypad key: a normal button face, then two text labels over it. PrimaryText is small
 * and green near the top-left corner; SecondaryText is larger and black, a few pixels further in.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class KeypadButton : System.Windows.Forms.Button
{
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// These are plain fields with no change notification, so a new value appears only on the next
	/// repaint, for example after Invalidate.
	/// </summary>
	public string PrimaryText;
	public string SecondaryText;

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

	public KeypadButton ()
	{
		InitializeComponent ();
	}

	protected override void OnPaint (PaintEventArgs e)
	{
		// The base paint runs first so the two labels are drawn on top of the button face.
		base.OnPaint (e);

		using Font primaryFont = new Font (Js.ENG ("ᒪᓛᓒᓊᓕ"), 6f);
		using Font candidateFont = new Font (Js.ENG ("ᒹᒶᓒᓗᓐᒵᓒᒾ"), 8f);
		Graphics g = e.Graphics;

		g.DrawString (PrimaryText, primaryFont, Brushes.Green, new PointF (3f, 3f));
		g.DrawString (SecondaryText, candidateFont, Brushes.Black, new PointF (8f, 8f));
	}
}
