/*
 * Builds a fixed on-screen keypad of 46 KeypadButton keys in four rows of 12, 13, 11 and 10.
 * InitializeComponent creates every key and places it on a 28-pixel grid. It then adds the keys to
 * the form and sets the window's size, scaling and border. The constructor then gives each key a
 * PrimaryText and a SecondaryText, which KeypadButton paints over the key face. No key takes part
 * in Tab navigation.
 */
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;


public class KeypadForm : ScreenBoundForm
{
	private IContainer components = null;
	/// <summary>
	/// Row 1 keys, numbered left to right: twelve keys at y 4, with x running from 5 to 313 in
	/// 28-pixel steps.
	/// </summary>
	private KeypadButton row1Key1;
	private KeypadButton row1Key2;
	private KeypadButton row1Key3;
	private KeypadButton row1Key4;
	private KeypadButton row1Key5;
	private KeypadButton row1Key6;
	private KeypadButton row1Key7;
	private KeypadButton row1Key8;
	private KeypadButton row1Key9;
	private KeypadButton row1Key10;
	private KeypadButton row1Key11;
	private KeypadButton row1Key12;
	/// <summary>
	/// Row 2 has thirteen keys at y 28. row2Key13 at x 341 is the rightmost key on the form and
	/// sets the width the window must cover.
	/// </summary>
	private KeypadButton row2Key1;
	private KeypadButton row2Key2;
	private KeypadButton row2Key3;
	private KeypadButton row2Key4;
	private KeypadButton row2Key5;
	private KeypadButton row2Key6;
	private KeypadButton row2Key7;
	private KeypadButton row2Key8;
	private KeypadButton row2Key9;
	private KeypadButton row2Key10;
	private KeypadButton row2Key11;
	private KeypadButton row2Key12;
	private KeypadButton row2Key13;
	/// <summary>
	/// Row 3 has eleven keys at y 52; the last starts at x 285.
	/// </summary>
	private KeypadButton row3Key1;
	private KeypadButton row3Key2;
	private KeypadButton row3Key3;
	private KeypadButton row3Key4;
	private KeypadButton row3Key5;
	private KeypadButton row3Key6;
	private KeypadButton row3Key7;
	private KeypadButton row3Key8;
	private KeypadButton row3Key9;
	private KeypadButton row3Key10;
	private KeypadButton row3Key11;
	/// <summary>
	/// Row 4 has ten keys at y 76; the last starts at x 257, making this the shortest row.
	/// </summary>
	private KeypadButton row4Key1;
	private KeypadButton row4Key2;
	private KeypadButton row4Key3;
	private KeypadButton row4Key4;
	private KeypadButton row4Key5;
	private KeypadButton row4Key6;
	private KeypadButton row4Key7;
	private KeypadButton row4Key8;
	private KeypadButton row4Key9;
	private KeypadButton row4Key10;

	public KeypadForm ()
	{
		// This call must come first: every key field is null until InitializeComponent creates it,
		// so setting labels earlier would throw NullReferenceException.
		InitializeComponent ();

		// Each key gets both labels. KeypadButton draws PrimaryText at (3, 3) in a 6-point font
		// and SecondaryText at (8, 8) in an 8-point font, so the two share the key's top-left
		// area.
		row1Key1.PrimaryText = Js.ENG ("ᒚ");
		row1Key1.SecondaryText = Js.ENG ("㥵");

		row1Key2.PrimaryText = Js.ENG ("ᒛ");
		row1Key2.SecondaryText = Js.ENG ("㦕");

		row1Key3.PrimaryText = Js.ENG ("ᒜ");
		row1Key3.SecondaryText = Js.ENG ("㥹");

		row1Key4.PrimaryText = Js.ENG ("ᒝ");
		row1Key4.SecondaryText = Js.ENG ("䒆");

		row1Key5.PrimaryText = Js.ENG ("ᒞ");
		row1Key5.SecondaryText = Js.ENG ("䒇");

		row1Key6.PrimaryText = Js.ENG ("ᒟ");
		row1Key6.SecondaryText = Js.ENG ("㒁");

		row1Key7.PrimaryText = Js.ENG ("ᒠ");
		row1Key7.SecondaryText = Js.ENG ("㒂");

		row1Key8.PrimaryText = Js.ENG ("ᒡ");
		row1Key8.SecondaryText = Js.ENG ("㒅");

		row1Key9.PrimaryText = Js.ENG ("ᒢ");
		row1Key9.SecondaryText = Js.ENG ("㒆");

		row1Key10.PrimaryText = Js.ENG ("ᒙ");
		row1Key10.SecondaryText = Js.ENG ("䑷");

		row1Key11.PrimaryText = Js.ENG ("ᒖ");
		row1Key11.SecondaryText = Js.ENG ("䑸");

		row1Key12.PrimaryText = Js.ENG ("ᒦ");
		row1Key12.SecondaryText = Js.ENG ("䑵");

		// row2Key13 is labelled before the rest of row 2, but the order has no effect. Each
		// statement only sets its own key's fields, and nothing is painted while the constructor
		// runs.
		row2Key13.PrimaryText = Js.ENG ("ᒔ");
		row2Key13.SecondaryText = Js.ENG ("䑶");

		row2Key1.PrimaryText = Js.ENG ("ᒺ");
		row2Key1.SecondaryText = Js.ENG ("㦅");

		row2Key2.PrimaryText = Js.ENG ("ᓀ");
		row2Key2.SecondaryText = Js.ENG ("㦥");

		row2Key3.PrimaryText = Js.ENG ("ᒮ");
		row2Key3.SecondaryText = Js.ENG ("㦍");

		row2Key4.PrimaryText = Js.ENG ("ᒻ");
		row2Key4.SecondaryText = Js.ENG ("㒤");

		row2Key5.PrimaryText = Js.ENG ("ᒽ");
		row2Key5.SecondaryText = Js.ENG ("䑱");

		row2Key6.PrimaryText = Js.ENG ("ᓂ");
		row2Key6.SecondaryText = Js.ENG ("䑲");

		row2Key7.PrimaryText = Js.ENG ("ᒾ");
		row2Key7.SecondaryText = Js.ENG ("䑳");

		row2Key8.PrimaryText = Js.ENG ("ᒲ");
		row2Key8.SecondaryText = Js.ENG ("䑴");

		row2Key9.PrimaryText = Js.ENG ("ᒸ");
		row2Key9.SecondaryText = Js.ENG ("䑹");

		row2Key10.PrimaryText = Js.ENG ("ᒹ");
		row2Key10.SecondaryText = Js.ENG ("䑺");

		row2Key11.PrimaryText = Js.ENG ("ᓄ");
		row2Key11.SecondaryText = Js.ENG ("");

		row2Key12.PrimaryText = Js.ENG ("ᓆ");
		row2Key12.SecondaryText = Js.ENG ("");

		// Row 3 labels follow, keys 1 to 11, in the same left-to-right order as their x positions.
		row3Key1.PrimaryText = Js.ENG ("ᒪ");
		row3Key1.SecondaryText = Js.ENG ("㥽");

		row3Key2.PrimaryText = Js.ENG ("ᒼ");
		row3Key2.SecondaryText = Js.ENG ("㦝");

		row3Key3.PrimaryText = Js.ENG ("ᒭ");
		row3Key3.SecondaryText = Js.ENG ("㦁");

		row3Key4.PrimaryText = Js.ENG ("ᒯ");
		row3Key4.SecondaryText = Js.ENG ("㨴");

		row3Key5.PrimaryText = Js.ENG ("ᒰ");
		row3Key5.SecondaryText = Js.ENG ("㨸");

		row3Key6.PrimaryText = Js.ENG ("ᒱ");
		row3Key6.SecondaryText = Js.ENG ("㗺");

		row3Key7.PrimaryText = Js.ENG ("ᒳ");
		row3Key7.SecondaryText = Js.ENG ("㗼");

		row3Key8.PrimaryText = Js.ENG ("ᒴ");
		row3Key8.SecondaryText = Js.ENG ("፪");

		row3Key9.PrimaryText = Js.ENG ("ᒵ");
		row3Key9.SecondaryText = Js.ENG ("ᎃ");

		row3Key10.PrimaryText = Js.ENG ("ᒤ");
		row3Key10.SecondaryText = Js.ENG ("ᎄ");

		row3Key11.PrimaryText = Js.ENG ("ᒐ");
		row3Key11.SecondaryText = Js.ENG ("䑪");

		// Row 4 labels, keys 1 to 10. After this block all 46 keys hold both texts.
		row4Key1.PrimaryText = Js.ENG ("ᓃ");
		row4Key1.SecondaryText = Js.ENG ("㥩");

		row4Key2.PrimaryText = Js.ENG ("ᓁ");
		row4Key2.SecondaryText = Js.ENG ("㥫");

		row4Key3.PrimaryText = Js.ENG ("ᒬ");
		row4Key3.SecondaryText = Js.ENG ("㨷");

		row4Key4.PrimaryText = Js.ENG ("ᒿ");
		row4Key4.SecondaryText = Js.ENG ("ᔐ");

		row4Key5.PrimaryText = Js.ENG ("ᒫ");
		row4Key5.SecondaryText = Js.ENG ("㗹");

		row4Key6.PrimaryText = Js.ENG ("ᒷ");
		row4Key6.SecondaryText = Js.ENG ("㗻");

		row4Key7.PrimaryText = Js.ENG ("ᒶ");
		row4Key7.SecondaryText = Js.ENG ("䑫");

		row4Key8.PrimaryText = Js.ENG ("ᒕ");
		row4Key8.SecondaryText = Js.ENG ("፵");

		row4Key9.PrimaryText = Js.ENG ("ᒗ");
		row4Key9.SecondaryText = Js.ENG ("㒐");

		row4Key10.PrimaryText = Js.ENG ("ᒘ");
		row4Key10.SecondaryText = Js.ENG ("ᎈ");
	}

	/// <summary>
	/// The container is disposed only when disposing is true and the container exists. base.Dispose
	/// then releases the form and, with it, the child keys held in Controls.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose ();
		}
		base.Dispose (disposing);
	}

	/// <summary>
	/// Creates all 46 keys, then sets each key's position, size and behaviour between SuspendLayout
	/// and ResumeLayout. It finishes by adding the keys to the form and setting the form's own
	/// size, scaling, border, name and caption.
	/// </summary>
	private void InitializeComponent ()
	{
		// Keys are created in reverse grid order, from row2Key13 first to row3Key1 last. The
		// Controls.Add calls below follow the same sequence.
		this.row2Key13 = new KeypadButton();
		this.row4Key10 = new KeypadButton();
		this.row4Key9 = new KeypadButton();
		this.row4Key8 = new KeypadButton();
		this.row4Key7 = new KeypadButton();
		this.row4Key6 = new KeypadButton();
		this.row4Key5 = new KeypadButton();
		this.row4Key4 = new KeypadButton();
		this.row4Key3 = new KeypadButton();
		this.row4Key2 = new KeypadButton();
		this.row4Key1 = new KeypadButton();
		this.row3Key11 = new KeypadButton();
		this.row3Key10 = new KeypadButton();
		this.row3Key9 = new KeypadButton();
		this.row3Key8 = new KeypadButton();
		this.row3Key7 = new KeypadButton();
		this.row3Key6 = new KeypadButton();
		this.row3Key5 = new KeypadButton();
		this.row3Key4 = new KeypadButton();
		this.row3Key3 = new KeypadButton();
		this.row3Key2 = new KeypadButton();
		this.row2Key12 = new KeypadButton();
		this.row2Key11 = new KeypadButton();
		this.row2Key10 = new KeypadButton();
		this.row2Key9 = new KeypadButton();
		this.row2Key8 = new KeypadButton();
		this.row2Key7 = new KeypadButton();
		this.row2Key6 = new KeypadButton();
		this.row2Key5 = new KeypadButton();
		this.row2Key4 = new KeypadButton();
		this.row2Key3 = new KeypadButton();
		this.row2Key2 = new KeypadButton();
		this.row2Key1 = new KeypadButton();
		this.row1Key12 = new KeypadButton();
		this.row1Key11 = new KeypadButton();
		this.row1Key10 = new KeypadButton();
		this.row1Key9 = new KeypadButton();
		this.row1Key8 = new KeypadButton();
		this.row1Key7 = new KeypadButton();
		this.row1Key6 = new KeypadButton();
		this.row1Key5 = new KeypadButton();
		this.row1Key4 = new KeypadButton();
		this.row1Key3 = new KeypadButton();
		this.row1Key2 = new KeypadButton();
		this.row1Key1 = new KeypadButton();
		this.row3Key1 = new KeypadButton();
		// Layout stays suspended until ResumeLayout at the end, so the many Location and Size
		// changes do not each trigger a layout pass.
		this.SuspendLayout();
		// Every key is 28 by 23 pixels. x = 5 + 28 × (column − 1) and y = 4 + 24 × (row − 1). For
		// row2Key13 that gives x = 5 + 28 × 12 = 341 and y = 28. Keys touch side by side and leave
		// a 1-pixel gap between rows.
		this.row2Key13.Location = new Point(341, 28);
		this.row2Key13.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒫᓊᓌᓔᒼᓕᓊᓜᓑ");
		this.row2Key13.Size = new System.Drawing.Size(28, 23);
		// Every key sets TabStop to false, so pressing Tab skips the keys.
		this.row2Key13.TabStop = false;
		// The visual style draws the button background during base painting, before KeypadButton
		// adds its labels.
		this.row2Key13.UseVisualStyleBackColor = true;
		// row4Key10 is column 10 of row 4: x = 5 + 28 × 9 = 257 and y = 4 + 24 × 3 = 76.
		this.row4Key10.Location = new Point(257, 76);
		this.row4Key10.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒼᓕᓊᓜᓑ");
		this.row4Key10.Size = new System.Drawing.Size(28, 23);
		this.row4Key10.TabStop = false;
		this.row4Key10.UseVisualStyleBackColor = true;
		this.row4Key9.Location = new Point(229, 76);
		this.row4Key9.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒹᓎᓛᓒᓘᓍ");
		this.row4Key9.Size = new System.Drawing.Size(28, 23);
		this.row4Key9.TabStop = false;
		this.row4Key9.UseVisualStyleBackColor = true;
		this.row4Key8.Location = new Point(201, 76);
		this.row4Key8.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒬᓘᓖᓖᓊ");
		this.row4Key8.Size = new System.Drawing.Size(28, 23);
		this.row4Key8.TabStop = false;
		this.row4Key8.UseVisualStyleBackColor = true;
		this.row4Key7.Location = new Point(173, 76);
		this.row4Key7.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒶ");
		this.row4Key7.Size = new System.Drawing.Size(28, 23);
		this.row4Key7.TabStop = false;
		this.row4Key7.UseVisualStyleBackColor = true;
		this.row4Key6.Location = new Point(145, 76);
		this.row4Key6.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒷ");
		this.row4Key6.Size = new System.Drawing.Size(28, 23);
		this.row4Key6.TabStop = false;
		this.row4Key6.UseVisualStyleBackColor = true;
		this.row4Key5.Location = new Point(117, 76);
		this.row4Key5.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒫ");
		this.row4Key5.Size = new System.Drawing.Size(28, 23);
		this.row4Key5.TabStop = false;
		this.row4Key5.UseVisualStyleBackColor = true;
		this.row4Key4.Location = new Point(89, 76);
		this.row4Key4.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒿ");
		this.row4Key4.Size = new System.Drawing.Size(28, 23);
		this.row4Key4.TabStop = false;
		this.row4Key4.UseVisualStyleBackColor = true;
		this.row4Key3.Location = new Point(61, 76);
		this.row4Key3.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒬ");
		this.row4Key3.Size = new System.Drawing.Size(28, 23);
		this.row4Key3.TabStop = false;
		this.row4Key3.UseVisualStyleBackColor = true;
		this.row4Key2.Location = new Point(33, 76);
		this.row4Key2.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᓁ");
		this.row4Key2.Size = new System.Drawing.Size(28, 23);
		this.row4Key2.TabStop = false;
		this.row4Key2.UseVisualStyleBackColor = true;
		// row4Key1 opens the bottom row at the same left margin of 5 as every other row; rows are
		// not staggered.
		this.row4Key1.Location = new Point(5, 76);
		this.row4Key1.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᓃ");
		this.row4Key1.Size = new System.Drawing.Size(28, 23);
		this.row4Key1.TabStop = false;
		this.row4Key1.UseVisualStyleBackColor = true;
		// row3Key11: x = 5 + 28 × 10 = 285, so row 3 ends at 313, 56 pixels short of row 2's right
		// edge at 369.
		this.row3Key11.Location = new Point(285, 52);
		this.row3Key11.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒺᓞᓘᓝᓎ");
		this.row3Key11.Size = new System.Drawing.Size(28, 23);
		this.row3Key11.TabStop = false;
		this.row3Key11.UseVisualStyleBackColor = true;
		this.row3Key10.Location = new Point(257, 52);
		this.row3Key10.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒼᓎᓖᓒᒬᓘᓕᓘᓗ");
		this.row3Key10.Size = new System.Drawing.Size(28, 23);
		this.row3Key10.TabStop = false;
		this.row3Key10.UseVisualStyleBackColor = true;
		this.row3Key9.Location = new Point(229, 52);
		this.row3Key9.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒵ");
		this.row3Key9.Size = new System.Drawing.Size(28, 23);
		this.row3Key9.TabStop = false;
		this.row3Key9.UseVisualStyleBackColor = true;
		this.row3Key8.Location = new Point(201, 52);
		this.row3Key8.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒴ");
		this.row3Key8.Size = new System.Drawing.Size(28, 23);
		this.row3Key8.TabStop = false;
		this.row3Key8.UseVisualStyleBackColor = true;
		this.row3Key7.Location = new Point(173, 52);
		this.row3Key7.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒳ");
		this.row3Key7.Size = new System.Drawing.Size(28, 23);
		this.row3Key7.TabStop = false;
		this.row3Key7.UseVisualStyleBackColor = true;
		this.row3Key6.Location = new Point(145, 52);
		this.row3Key6.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒱ");
		this.row3Key6.Size = new System.Drawing.Size(28, 23);
		this.row3Key6.TabStop = false;
		this.row3Key6.UseVisualStyleBackColor = true;
		this.row3Key5.Location = new Point(117, 52);
		this.row3Key5.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒰ");
		this.row3Key5.Size = new System.Drawing.Size(28, 23);
		this.row3Key5.TabStop = false;
		this.row3Key5.UseVisualStyleBackColor = true;
		this.row3Key4.Location = new Point(89, 52);
		this.row3Key4.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒯ");
		this.row3Key4.Size = new System.Drawing.Size(28, 23);
		this.row3Key4.TabStop = false;
		this.row3Key4.UseVisualStyleBackColor = true;
		this.row3Key3.Location = new Point(61, 52);
		this.row3Key3.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒭ");
		this.row3Key3.Size = new System.Drawing.Size(28, 23);
		this.row3Key3.TabStop = false;
		this.row3Key3.UseVisualStyleBackColor = true;
		this.row3Key2.Location = new Point(33, 52);
		this.row3Key2.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒼ");
		this.row3Key2.Size = new System.Drawing.Size(28, 23);
		this.row3Key2.TabStop = false;
		this.row3Key2.UseVisualStyleBackColor = true;
		// row2Key12 at x 313 sits under row1Key12; row 2 then continues one more key to the right.
		this.row2Key12.Location = new Point(313, 28);
		this.row2Key12.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒫᓛᓊᓌᓔᓎᓝᒻ");
		this.row2Key12.Size = new System.Drawing.Size(28, 23);
		this.row2Key12.TabStop = false;
		this.row2Key12.UseVisualStyleBackColor = true;
		this.row2Key11.Location = new Point(285, 28);
		this.row2Key11.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒫᓛᓊᓌᓔᓎᓝᒵ");
		this.row2Key11.Size = new System.Drawing.Size(28, 23);
		this.row2Key11.TabStop = false;
		this.row2Key11.UseVisualStyleBackColor = true;
		this.row2Key10.Location = new Point(257, 28);
		this.row2Key10.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒹ");
		this.row2Key10.Size = new System.Drawing.Size(28, 23);
		this.row2Key10.TabStop = false;
		this.row2Key10.UseVisualStyleBackColor = true;
		this.row2Key9.Location = new Point(229, 28);
		this.row2Key9.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒸ");
		this.row2Key9.Size = new System.Drawing.Size(28, 23);
		this.row2Key9.TabStop = false;
		this.row2Key9.UseVisualStyleBackColor = true;
		this.row2Key8.Location = new Point(201, 28);
		this.row2Key8.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒲ");
		this.row2Key8.Size = new System.Drawing.Size(28, 23);
		this.row2Key8.TabStop = false;
		this.row2Key8.UseVisualStyleBackColor = true;
		this.row2Key7.Location = new Point(173, 28);
		this.row2Key7.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒾ");
		this.row2Key7.Size = new System.Drawing.Size(28, 23);
		this.row2Key7.TabStop = false;
		this.row2Key7.UseVisualStyleBackColor = true;
		this.row2Key6.Location = new Point(145, 28);
		this.row2Key6.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᓂ");
		this.row2Key6.Size = new System.Drawing.Size(28, 23);
		this.row2Key6.TabStop = false;
		this.row2Key6.UseVisualStyleBackColor = true;
		this.row2Key5.Location = new Point(117, 28);
		this.row2Key5.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒽ");
		this.row2Key5.Size = new System.Drawing.Size(28, 23);
		this.row2Key5.TabStop = false;
		this.row2Key5.UseVisualStyleBackColor = true;
		this.row2Key4.Location = new Point(89, 28);
		this.row2Key4.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒻ");
		this.row2Key4.Size = new System.Drawing.Size(28, 23);
		this.row2Key4.TabStop = false;
		this.row2Key4.UseVisualStyleBackColor = true;
		this.row2Key3.Location = new Point(61, 28);
		this.row2Key3.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒮ");
		this.row2Key3.Size = new System.Drawing.Size(28, 23);
		this.row2Key3.TabStop = false;
		this.row2Key3.UseVisualStyleBackColor = true;
		this.row2Key2.Location = new Point(33, 28);
		this.row2Key2.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᓀ");
		this.row2Key2.Size = new System.Drawing.Size(28, 23);
		this.row2Key2.TabStop = false;
		this.row2Key2.UseVisualStyleBackColor = true;
		this.row2Key1.Location = new Point(5, 28);
		this.row2Key1.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒺ");
		this.row2Key1.Size = new System.Drawing.Size(28, 23);
		this.row2Key1.TabStop = false;
		this.row2Key1.UseVisualStyleBackColor = true;
		// row1Key12: x = 5 + 28 × 11 = 313, so its right edge is at 341 and row 1 is one key
		// narrower than row 2.
		this.row1Key12.Location = new Point(313, 4);
		this.row1Key12.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒹᓕᓞᓜ");
		this.row1Key12.Size = new System.Drawing.Size(28, 23);
		this.row1Key12.TabStop = false;
		this.row1Key12.UseVisualStyleBackColor = true;
		this.row1Key11.Location = new Point(285, 4);
		this.row1Key11.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒶᓒᓗᓞᓜ");
		this.row1Key11.Size = new System.Drawing.Size(28, 23);
		this.row1Key11.TabStop = false;
		this.row1Key11.UseVisualStyleBackColor = true;
		this.row1Key10.Location = new Point(257, 4);
		this.row1Key10.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒙ");
		this.row1Key10.Size = new System.Drawing.Size(28, 23);
		this.row1Key10.TabStop = false;
		this.row1Key10.UseVisualStyleBackColor = true;
		this.row1Key9.Location = new Point(229, 4);
		this.row1Key9.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒢ");
		this.row1Key9.Size = new System.Drawing.Size(28, 23);
		this.row1Key9.TabStop = false;
		this.row1Key9.UseVisualStyleBackColor = true;
		this.row1Key8.Location = new Point(201, 4);
		this.row1Key8.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒡ");
		this.row1Key8.Size = new System.Drawing.Size(28, 23);
		this.row1Key8.TabStop = false;
		this.row1Key8.UseVisualStyleBackColor = true;
		this.row1Key7.Location = new Point(173, 4);
		this.row1Key7.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒠ");
		this.row1Key7.Size = new System.Drawing.Size(28, 23);
		this.row1Key7.TabStop = false;
		this.row1Key7.UseVisualStyleBackColor = true;
		this.row1Key6.Location = new Point(145, 4);
		this.row1Key6.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒟ");
		this.row1Key6.Size = new System.Drawing.Size(28, 23);
		this.row1Key6.TabStop = false;
		this.row1Key6.UseVisualStyleBackColor = true;
		this.row1Key5.Location = new Point(117, 4);
		this.row1Key5.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒞ");
		this.row1Key5.Size = new System.Drawing.Size(28, 23);
		this.row1Key5.TabStop = false;
		this.row1Key5.UseVisualStyleBackColor = true;
		this.row1Key4.Location = new Point(89, 4);
		this.row1Key4.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒝ");
		this.row1Key4.Size = new System.Drawing.Size(28, 23);
		this.row1Key4.TabStop = false;
		this.row1Key4.UseVisualStyleBackColor = true;
		this.row1Key3.Location = new Point(61, 4);
		this.row1Key3.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒜ");
		this.row1Key3.Size = new System.Drawing.Size(28, 23);
		this.row1Key3.TabStop = false;
		this.row1Key3.UseVisualStyleBackColor = true;
		this.row1Key2.Location = new Point(33, 4);
		this.row1Key2.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒛ");
		this.row1Key2.Size = new System.Drawing.Size(28, 23);
		this.row1Key2.TabStop = false;
		this.row1Key2.UseVisualStyleBackColor = true;
		// row1Key1 at (5, 4) is the grid origin; every other position is a whole-number offset of
		// 28 across or 24 down from it.
		this.row1Key1.Location = new Point(5, 4);
		this.row1Key1.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒚ");
		this.row1Key1.Size = new System.Drawing.Size(28, 23);
		this.row1Key1.TabStop = false;
		this.row1Key1.UseVisualStyleBackColor = true;
		// row3Key1 is configured last but sits at column 1 of row 3: y = 4 + 24 × 2 = 52.
		this.row3Key1.Location = new Point(5, 52);
		this.row3Key1.Name = Js.ENG("ᓋᓞᓝᓝᓘᓗᒪ");
		this.row3Key1.Size = new System.Drawing.Size(28, 23);
		this.row3Key1.TabStop = false;
		this.row3Key1.UseVisualStyleBackColor = true;
		// The layout was designed for a font measuring 6 by 13. With AutoScaleMode.Font, positions
		// and sizes are rescaled by the ratio of the actual font's measurements to these. For
		// example, a font measuring 9 by 13 would widen a 28-pixel key to 42 and leave its height
		// at 23.
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		// The client area is 377 by 104. The widest row ends at 341 + 28 = 369 and the lowest at
		// 76 + 23 = 99, leaving 8 pixels on the right and 5 below.
		base.ClientSize = new System.Drawing.Size(377, 104);
		// Keys are added in creation order. No two keys overlap, so this order does not change
		// what appears on screen.
		base.Controls.Add(this.row2Key13);
		base.Controls.Add(this.row4Key10);
		base.Controls.Add(this.row4Key9);
		base.Controls.Add(this.row4Key8);
		base.Controls.Add(this.row4Key7);
		base.Controls.Add(this.row4Key6);
		base.Controls.Add(this.row4Key5);
		base.Controls.Add(this.row4Key4);
		base.Controls.Add(this.row4Key3);
		base.Controls.Add(this.row4Key2);
		base.Controls.Add(this.row4Key1);
		base.Controls.Add(this.row3Key11);
		base.Controls.Add(this.row3Key10);
		base.Controls.Add(this.row3Key9);
		base.Controls.Add(this.row3Key8);
		base.Controls.Add(this.row3Key7);
		base.Controls.Add(this.row3Key6);
		base.Controls.Add(this.row3Key5);
		base.Controls.Add(this.row3Key4);
		base.Controls.Add(this.row3Key3);
		base.Controls.Add(this.row3Key2);
		base.Controls.Add(this.row2Key12);
		base.Controls.Add(this.row2Key11);
		base.Controls.Add(this.row2Key10);
		base.Controls.Add(this.row2Key9);
		base.Controls.Add(this.row2Key8);
		base.Controls.Add(this.row2Key7);
		base.Controls.Add(this.row2Key6);
		base.Controls.Add(this.row2Key5);
		base.Controls.Add(this.row2Key4);
		base.Controls.Add(this.row2Key3);
		base.Controls.Add(this.row2Key2);
		base.Controls.Add(this.row2Key1);
		base.Controls.Add(this.row1Key12);
		base.Controls.Add(this.row1Key11);
		base.Controls.Add(this.row1Key10);
		base.Controls.Add(this.row1Key9);
		base.Controls.Add(this.row1Key8);
		base.Controls.Add(this.row1Key7);
		base.Controls.Add(this.row1Key6);
		base.Controls.Add(this.row1Key5);
		base.Controls.Add(this.row1Key4);
		base.Controls.Add(this.row1Key3);
		base.Controls.Add(this.row1Key2);
		base.Controls.Add(this.row1Key1);
		base.Controls.Add(this.row3Key1);
		// FixedToolWindow gives a border that cannot be resized and a small caption. Windows with
		// this style are left out of the taskbar and the Alt+Tab list.
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.Name = Js.ENG("ᒴᓎᓢᓋᓘᓊᓛᓍᒯᓘᓛᓖ");
		this.Text = Js.ENG("ᒼᓌᓛᓎᓎᓗᒉᒴᓎᓢᓋᓘᓊᓛᓍ");
		// ResumeLayout(false) turns layout back on without forcing an immediate pass. Every key
		// has an absolute Location, so nothing is waiting to be arranged.
		this.ResumeLayout(false);
	}
}
