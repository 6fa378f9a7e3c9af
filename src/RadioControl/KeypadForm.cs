/*
 * Shows a small keypad window for typing a frequency in kHz and passing it to the document model
 * for one of two channels: ModeLabel text "A" picks channel A, and any other text picks channel B.
 * Input comes from the on-screen buttons, which ButtonClicked routes by each button's Name, or
 * from typing, which the text box's KeyPress handler filters. Both paths convert the separator to
 * the current culture's one, parse the text, multiply by 1000 and call TuneVfoA or TuneVfoB. Set
 * the static _keypadLabel before the form loads, because Load copies it into ModeLabel and every
 * later branch reads ModeLabel. Load restores the window position for the channel from settings,
 * closing writes it back, and F1 to F8 send stored macros.
 */
namespace RadioControl;
using System;
using System.Windows.Forms;

public class KeypadForm : Form
{
	public System.Windows.Forms.Button KeyTopLeft;

	public System.Windows.Forms.Button KeyTopCenter;

	public System.Windows.Forms.Button KeyTopRight;

	public System.Windows.Forms.Button KeyMidRight;

	public System.Windows.Forms.Button KeyMidCenter;

	public System.Windows.Forms.Button KeyMidLeft;

	public System.Windows.Forms.Button KeyLowRight;

	public System.Windows.Forms.Button KeyLowCenter;

	public System.Windows.Forms.Button KeyLowLeft;

	public System.Windows.Forms.Button KeyBottomCenter;

	public System.Windows.Forms.Button KeyBackspace;

	public System.Windows.Forms.TextBox ValueBox;

	private System.Windows.Forms.Panel keyPanel;

	public System.Windows.Forms.Label ModeLabel;

	public System.Windows.Forms.Button KeyEnter;

	private System.Windows.Forms.Label promptLabel;

	public System.Windows.Forms.Button KeyDecimal;

	private System.Windows.Forms.Panel entryPanel;

	private System.Windows.Forms.Panel backgroundPanel;

	private System.Windows.Forms.Panel modePanel;

	/// <summary>
	/// Receives tuned frequencies, macro commands and the close notice; set once in the
	/// constructor.
	/// </summary>
	private IDocumentModel model;

	private System.ComponentModel.IContainer components;

	/// <summary>
	/// The current culture's decimal separator, read once at construction; the Enter paths compare
	/// it only with "," and ".".
	/// </summary>
	private string decimalSeparator;

	/// <summary>
	/// Read by Load to label the window, so it must hold the channel before the form loads.
	/// </summary>
	public static string _keypadLabel { get; set; }

	/// <summary>
	/// Uses strict comparisons, so a point exactly on a screen's left or top edge counts as
	/// off-screen; for example, (0,0) on a screen whose bounds start at the origin returns false.
	/// </summary>
	private bool VisibleOnAnyScreen(System.Drawing.Point p)
	{
		System.Windows.Forms.Screen[] allScreens = System.Windows.Forms.Screen.AllScreens;
		foreach (System.Windows.Forms.Screen screen in allScreens)
		{
			if (p.X < screen.Bounds.Right && p.X > screen.Bounds.Left && p.Y > screen.Bounds.Top && p.Y < screen.Bounds.Bottom)
			{
				return true;
			}
		}
		return false;
	}

	public KeypadForm(IDocumentModel owner)
	{
		InitializeComponent();
		model = owner;
		// Clears the eight spaces that InitializeComponent puts in the box, so the Enter paths and
		// the backspace key start from an empty string.
		ValueBox.Text = "";
		decimalSeparator = Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
	}

	private void VfoFrm_Load(object sender, EventArgs e)
	{
		ModeLabel.Text = _keypadLabel;
		if (ModeLabel.Text == "A")
		{
			int x = WelveTor.Properties.Settings.Default.vfoaXPosition;
			int y = WelveTor.Properties.Settings.Default.vfoaYPosition;
			System.Drawing.Point p = new System.Drawing.Point(x, y);
			// A saved position that falls on no current screen, such as one left from a monitor
			// that is now disconnected, is replaced by (100,100).
			if (VisibleOnAnyScreen(p))
			{
				base.Location = p;
			}
			else
			{
				x = 100;
				y = 100;
				p = new System.Drawing.Point(x, y);
				base.Location = p;
			}
		}
		else
		{
			int x2 = WelveTor.Properties.Settings.Default.vfobXPosition;
			int y2 = WelveTor.Properties.Settings.Default.vfobYPosition;
			System.Drawing.Point p2 = new System.Drawing.Point(x2, y2);
			if (VisibleOnAnyScreen(p2))
			{
				base.Location = p2;
			}
			else
			{
				x2 = 100;
				y2 = 100;
				p2 = new System.Drawing.Point(x2, y2);
				base.Location = p2;
			}
		}
		// The handlers are attached here rather than in InitializeComponent, so they are added
		// once per Load.
		KeyTopLeft.Click += ButtonClicked;
		KeyTopCenter.Click += ButtonClicked;
		KeyTopRight.Click += ButtonClicked;
		KeyMidLeft.Click += ButtonClicked;
		KeyMidCenter.Click += ButtonClicked;
		KeyMidRight.Click += ButtonClicked;
		KeyLowLeft.Click += ButtonClicked;
		KeyLowCenter.Click += ButtonClicked;
		KeyLowRight.Click += ButtonClicked;
		KeyBottomCenter.Click += ButtonClicked;
		KeyDecimal.Click += ButtonClicked;
		KeyBackspace.Click += ButtonClicked;
		KeyEnter.Click += ButtonClicked;
	}

	private void ButtonClicked(object sender, EventArgs e)
	{
		Button button = sender as Button;
		string name = button.Name;
		// The switch uses the Name strings set in InitializeComponent, not the field names, so
		// "button4" is the middle-right key showing 6; renaming a button's Name breaks its key.
		switch (name)
		{
		case "button1":
			ValueBox.Text += "1";
			break;
		case "button2":
			ValueBox.Text += "2";
			break;
		case "button3":
			ValueBox.Text += "3";
			break;
		case "button6":
			ValueBox.Text += "4";
			break;
		case "button5":
			ValueBox.Text += "5";
			break;
		case "button4":
			ValueBox.Text += "6";
			break;
		case "button9":
			ValueBox.Text += "7";
			break;
		case "button8":
			ValueBox.Text += "8";
			break;
		case "button7":
			ValueBox.Text += "9";
			break;
		case "button12":
			ValueBox.Text += "0";
			break;
		case "button0":
			// Only "." is checked here; on Enter the separator becomes the culture's one before
			// parsing.
			if (!ValueBox.Text.Contains("."))
			{
				ValueBox.Text += ".";
			}
			break;
		case "button10":
			if (ValueBox.Text != "")
			{
				ValueBox.Text = ValueBox.Text.Substring(0, ValueBox.Text.Length - 1);
			}
			break;
		case "buttonEnter":
			if (ValueBox.Text != "")
			{
				// Channel "A" goes to TuneVfoA and any other label to TuneVfoB; the same split
				// appears in the Enter key handling of the text box and in the saved positions.
				if (ModeLabel.Text == "A")
				{
					if (decimalSeparator == ",")
					{
						ValueBox.Text = ValueBox.Text.Replace(".", ",");
					}
					else if (decimalSeparator == ".")
					{
						ValueBox.Text = ValueBox.Text.Replace(",", ".");
					}
					if (!double.TryParse(ValueBox.Text, out double d))
					{
						break;
					}
					// The value is scaled by 1000 and formatted in the current culture; for
					// example, 7.5 becomes 7500.
					model.TuneVfoA(Convert.ToString(d * 1000.0));
				}
				else
				{
					if (decimalSeparator == ",")
					{
						ValueBox.Text = ValueBox.Text.Replace(".", ",");
					}
					else if (decimalSeparator == ".")
					{
						ValueBox.Text = ValueBox.Text.Replace(",", ".");
					}
					if (!double.TryParse(ValueBox.Text, out double d2))
					{
						break;
					}
					model.TuneVfoB(Convert.ToString(d2 * 1000.0));
				}
				// The box is cleared only after a successful hand-off; if the text cannot be
				// parsed, the typed text stays.
				ValueBox.Text = "";
			}
			break;
		}
	}

	private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
	{
		char keyChar = e.KeyChar;
		// Digits return without setting Handled, so the box accepts them; any character without a
		// case reaches the last line and is suppressed.
		switch (keyChar)
		{
		case '0':
		case '1':
		case '2':
		case '3':
		case '4':
		case '5':
		case '6':
		case '7':
		case '8':
		case '9':
			return;
		case '\r':
			if (ValueBox.Text != "")
			{
				if (ModeLabel.Text == "A")
				{
					if (decimalSeparator == ",")
					{
						ValueBox.Text = ValueBox.Text.Replace(".", ",");
					}
					else if (decimalSeparator == ".")
					{
						ValueBox.Text = ValueBox.Text.Replace(",", ".");
					}
					if (!double.TryParse(ValueBox.Text, out double d))
					{
						return;
					}
					model.TuneVfoA(Convert.ToString(d * 1000.0));
				}
				else
				{
					if (decimalSeparator == ",")
					{
						ValueBox.Text = ValueBox.Text.Replace(".", ",");
					}
					else if (decimalSeparator == ".")
					{
						ValueBox.Text = ValueBox.Text.Replace(",", ".");
					}
					if (!double.TryParse(ValueBox.Text, out double d2))
					{
						return;
					}
					model.TuneVfoB(Convert.ToString(d2 * 1000.0));
				}
				ValueBox.Text = "";
			}
			return;
		case '\b':
			if (ValueBox.Text != "")
			{
				ValueBox.Text = ValueBox.Text.Substring(0, ValueBox.Text.Length);
				ValueBox.Select(ValueBox.Text.Length, 0);
			}
			return;
		// The count of "." is the number of split pieces minus one; a second "." is blocked, and
		// ',' is counted separately below.
		case '.':
		{
			int num = ValueBox.Text.Split(new char[1] { '.' }).Length - 1;
			if (num > 0)
			{
				e.Handled = true;
			}
			return;
		}
		case ',':
		{
			int num2 = ValueBox.Text.Split(new char[1] { ',' }).Length - 1;
			if (num2 > 0)
			{
				e.Handled = true;
			}
			return;
		}
		}
		e.Handled = true;
	}

	private void VfoFrm_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (ModeLabel.Text == "A")
		{
			WelveTor.Properties.Settings.Default.vfoaXPosition = base.Location.X;
			WelveTor.Properties.Settings.Default.vfoaYPosition = base.Location.Y;
			// The open flag is false when the user closes the window and true for any other
			// reason, such as the application shutting down.
			if (e.CloseReason.ToString() == "UserClosing")
			{
				WelveTor.Properties.Settings.Default.vfoaOpen = false;
			}
			else
			{
				WelveTor.Properties.Settings.Default.vfoaOpen = true;
			}
		}
		else
		{
			WelveTor.Properties.Settings.Default.vfobXPosition = base.Location.X;
			WelveTor.Properties.Settings.Default.vfobYPosition = base.Location.Y;
			if (e.CloseReason.ToString() == "UserClosing")
			{
				WelveTor.Properties.Settings.Default.vfobOpen = false;
			}
			else
			{
				WelveTor.Properties.Settings.Default.vfobOpen = true;
			}
		}
		// Tells the main window that the keypad has closed.
		model.KeypadClosed();
	}

	private void VfoFrm_KeyDown(object sender, KeyEventArgs e)
	{
		// KeyPreview is set in InitializeComponent, so these keys reach the form even while the
		// text box has focus.
		if (e.KeyCode == Keys.F1)
		{
			try
			{
				string macro = WelveTor.Properties.Settings.Default.F1Macro;
				// A macro is sent only if it ends in ";"; an empty macro makes Substring throw,
				// and the empty catch below ignores that, as it does a null setting.
				if (macro.Substring(macro.Length - 1, 1) == ";")
				{
					model.SendCommand(macro);
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.KeyCode == Keys.F2)
		{
			try
			{
				string macro2 = WelveTor.Properties.Settings.Default.F2Macro;
				if (macro2.Substring(macro2.Length - 1, 1) == ";")
				{
					model.SendCommand(macro2);
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.KeyCode == Keys.F3)
		{
			try
			{
				string macro3 = WelveTor.Properties.Settings.Default.F3Macro;
				if (macro3.Substring(macro3.Length - 1, 1) == ";")
				{
					model.SendCommand(macro3);
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.KeyCode == Keys.F4)
		{
			try
			{
				string macro4 = WelveTor.Properties.Settings.Default.F4Macro;
				if (macro4.Substring(macro4.Length - 1, 1) == ";")
				{
					model.SendCommand(macro4);
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.KeyCode == Keys.F5)
		{
			try
			{
				string macro5 = WelveTor.Properties.Settings.Default.F5Macro;
				if (macro5.Substring(macro5.Length - 1, 1) == ";")
				{
					model.SendCommand(macro5);
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.KeyCode == Keys.F6)
		{
			try
			{
				string macro6 = WelveTor.Properties.Settings.Default.F6Macro;
				if (macro6.Substring(macro6.Length - 1, 1) == ";")
				{
					model.SendCommand(macro6);
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.KeyCode == Keys.F7)
		{
			try
			{
				string macro7 = WelveTor.Properties.Settings.Default.F7Macro;
				if (macro7.Substring(macro7.Length - 1, 1) == ";")
				{
					model.SendCommand(macro7);
				}
			}
			catch (Exception)
			{
			}
		}
		else
		{
			if (e.KeyCode != Keys.F8)
			{
				return;
			}
			try
			{
				string macro8 = WelveTor.Properties.Settings.Default.F8Macro;
				if (macro8.Substring(macro8.Length - 1, 1) == ";")
				{
					model.SendCommand(macro8);
				}
			}
			catch (Exception)
			{
			}
		}
	}

	private void VfoFrm_Shown(object sender, EventArgs e)
	{
		System.Drawing.Color[] array = new System.Drawing.Color[4];
		// The call is made for its effect on backgroundPanel; the returned colours are not used.
		array = ColorPalette.LoadSkin(backgroundPanel);
	}

	/// <summary>
	/// Disposes the designer container if one exists, then lets the base form release its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds three panels inside backgroundPanel: keyPanel holds the buttons, entryPanel holds the
	/// text box and prompt, and modePanel holds ModeLabel. The Name values set here are the keys
	/// that ButtonClicked switches on. The handlers for KeyPress, Load, Shown, FormClosed and
	/// KeyDown are attached here.
	/// </summary>
	private void InitializeComponent()
	{
		this.KeyTopLeft = new System.Windows.Forms.Button();
		this.KeyTopCenter = new System.Windows.Forms.Button();
		this.KeyTopRight = new System.Windows.Forms.Button();
		this.KeyMidRight = new System.Windows.Forms.Button();
		this.KeyMidCenter = new System.Windows.Forms.Button();
		this.KeyMidLeft = new System.Windows.Forms.Button();
		this.KeyLowRight = new System.Windows.Forms.Button();
		this.KeyLowCenter = new System.Windows.Forms.Button();
		this.KeyLowLeft = new System.Windows.Forms.Button();
		this.KeyBottomCenter = new System.Windows.Forms.Button();
		this.KeyBackspace = new System.Windows.Forms.Button();
		this.ValueBox = new System.Windows.Forms.TextBox();
		this.keyPanel = new System.Windows.Forms.Panel();
		this.KeyDecimal = new System.Windows.Forms.Button();
		this.KeyEnter = new System.Windows.Forms.Button();
		this.ModeLabel = new System.Windows.Forms.Label();
		this.promptLabel = new System.Windows.Forms.Label();
		this.entryPanel = new System.Windows.Forms.Panel();
		this.backgroundPanel = new System.Windows.Forms.Panel();
		this.modePanel = new System.Windows.Forms.Panel();
		this.keyPanel.SuspendLayout();
		this.entryPanel.SuspendLayout();
		this.backgroundPanel.SuspendLayout();
		this.modePanel.SuspendLayout();
		base.SuspendLayout();
		this.KeyTopLeft.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyTopLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyTopLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyTopLeft.ForeColor = System.Drawing.Color.Black;
		this.KeyTopLeft.Location = new System.Drawing.Point(15, 11);
		this.KeyTopLeft.Name = "button1";
		this.KeyTopLeft.Size = new System.Drawing.Size(28, 23);
		this.KeyTopLeft.TabIndex = 0;
		this.KeyTopLeft.Text = "1";
		this.KeyTopLeft.UseVisualStyleBackColor = false;
		this.KeyTopCenter.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyTopCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyTopCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyTopCenter.ForeColor = System.Drawing.Color.Black;
		this.KeyTopCenter.Location = new System.Drawing.Point(49, 11);
		this.KeyTopCenter.Name = "button2";
		this.KeyTopCenter.Size = new System.Drawing.Size(28, 23);
		this.KeyTopCenter.TabIndex = 1;
		this.KeyTopCenter.Text = "2";
		this.KeyTopCenter.UseVisualStyleBackColor = false;
		this.KeyTopRight.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyTopRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyTopRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyTopRight.ForeColor = System.Drawing.Color.Black;
		this.KeyTopRight.Location = new System.Drawing.Point(83, 11);
		this.KeyTopRight.Name = "button3";
		this.KeyTopRight.Size = new System.Drawing.Size(28, 23);
		this.KeyTopRight.TabIndex = 2;
		this.KeyTopRight.Text = "3";
		this.KeyTopRight.UseVisualStyleBackColor = false;
		this.KeyMidRight.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyMidRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyMidRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyMidRight.ForeColor = System.Drawing.Color.Black;
		this.KeyMidRight.Location = new System.Drawing.Point(83, 40);
		this.KeyMidRight.Name = "button4";
		this.KeyMidRight.Size = new System.Drawing.Size(28, 23);
		this.KeyMidRight.TabIndex = 5;
		this.KeyMidRight.Text = "6";
		this.KeyMidRight.UseVisualStyleBackColor = false;
		this.KeyMidCenter.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyMidCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyMidCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyMidCenter.ForeColor = System.Drawing.Color.Black;
		this.KeyMidCenter.Location = new System.Drawing.Point(49, 40);
		this.KeyMidCenter.Name = "button5";
		this.KeyMidCenter.Size = new System.Drawing.Size(28, 23);
		this.KeyMidCenter.TabIndex = 4;
		this.KeyMidCenter.Text = "5";
		this.KeyMidCenter.UseVisualStyleBackColor = false;
		this.KeyMidLeft.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyMidLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyMidLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyMidLeft.ForeColor = System.Drawing.Color.Black;
		this.KeyMidLeft.Location = new System.Drawing.Point(15, 40);
		this.KeyMidLeft.Name = "button6";
		this.KeyMidLeft.Size = new System.Drawing.Size(28, 23);
		this.KeyMidLeft.TabIndex = 3;
		this.KeyMidLeft.Text = "4";
		this.KeyMidLeft.UseVisualStyleBackColor = false;
		this.KeyLowRight.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyLowRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyLowRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyLowRight.ForeColor = System.Drawing.Color.Black;
		this.KeyLowRight.Location = new System.Drawing.Point(83, 69);
		this.KeyLowRight.Name = "button7";
		this.KeyLowRight.Size = new System.Drawing.Size(28, 23);
		this.KeyLowRight.TabIndex = 8;
		this.KeyLowRight.Text = "9";
		this.KeyLowRight.UseVisualStyleBackColor = false;
		this.KeyLowCenter.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyLowCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyLowCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyLowCenter.ForeColor = System.Drawing.Color.Black;
		this.KeyLowCenter.Location = new System.Drawing.Point(49, 69);
		this.KeyLowCenter.Name = "button8";
		this.KeyLowCenter.Size = new System.Drawing.Size(28, 23);
		this.KeyLowCenter.TabIndex = 7;
		this.KeyLowCenter.Text = "8";
		this.KeyLowCenter.UseVisualStyleBackColor = false;
		this.KeyLowLeft.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyLowLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyLowLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyLowLeft.ForeColor = System.Drawing.Color.Black;
		this.KeyLowLeft.Location = new System.Drawing.Point(15, 69);
		this.KeyLowLeft.Name = "button9";
		this.KeyLowLeft.Size = new System.Drawing.Size(28, 23);
		this.KeyLowLeft.TabIndex = 6;
		this.KeyLowLeft.Text = "7";
		this.KeyLowLeft.UseVisualStyleBackColor = false;
		this.KeyBottomCenter.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyBottomCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyBottomCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyBottomCenter.ForeColor = System.Drawing.Color.Black;
		this.KeyBottomCenter.Location = new System.Drawing.Point(49, 98);
		this.KeyBottomCenter.Name = "button12";
		this.KeyBottomCenter.Size = new System.Drawing.Size(28, 23);
		this.KeyBottomCenter.TabIndex = 9;
		this.KeyBottomCenter.Text = "0";
		this.KeyBottomCenter.UseVisualStyleBackColor = false;
		this.KeyBackspace.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyBackspace.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyBackspace.Font = new System.Drawing.Font("Comic Sans MS", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 2);
		this.KeyBackspace.ForeColor = System.Drawing.Color.Black;
		this.KeyBackspace.Location = new System.Drawing.Point(15, 98);
		this.KeyBackspace.Name = "button10";
		this.KeyBackspace.Size = new System.Drawing.Size(28, 23);
		this.KeyBackspace.TabIndex = 12;
		this.KeyBackspace.Text = "3";
		this.KeyBackspace.UseVisualStyleBackColor = false;
		this.ValueBox.BackColor = System.Drawing.Color.Black;
		this.ValueBox.ForeColor = System.Drawing.Color.Gold;
		this.ValueBox.Location = new System.Drawing.Point(22, 7);
		this.ValueBox.MaxLength = 9;
		this.ValueBox.Name = "textBox1";
		this.ValueBox.Size = new System.Drawing.Size(78, 20);
		this.ValueBox.TabIndex = 13;
		this.ValueBox.Text = "        ";
		this.ValueBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.ValueBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox1_KeyPress);
		this.keyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.keyPanel.Controls.Add(this.KeyDecimal);
		this.keyPanel.Controls.Add(this.KeyEnter);
		this.keyPanel.Controls.Add(this.KeyBackspace);
		this.keyPanel.Controls.Add(this.KeyBottomCenter);
		this.keyPanel.Controls.Add(this.KeyLowRight);
		this.keyPanel.Controls.Add(this.KeyLowCenter);
		this.keyPanel.Controls.Add(this.KeyLowLeft);
		this.keyPanel.Controls.Add(this.KeyMidRight);
		this.keyPanel.Controls.Add(this.KeyMidCenter);
		this.keyPanel.Controls.Add(this.KeyMidLeft);
		this.keyPanel.Controls.Add(this.KeyTopRight);
		this.keyPanel.Controls.Add(this.KeyTopCenter);
		this.keyPanel.Controls.Add(this.KeyTopLeft);
		this.keyPanel.Location = new System.Drawing.Point(7, 35);
		this.keyPanel.Name = "panel1";
		this.keyPanel.Size = new System.Drawing.Size(129, 164);
		this.keyPanel.TabIndex = 14;
		this.KeyDecimal.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyDecimal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyDecimal.ForeColor = System.Drawing.Color.Black;
		this.KeyDecimal.Location = new System.Drawing.Point(83, 97);
		this.KeyDecimal.Name = "button0";
		this.KeyDecimal.Size = new System.Drawing.Size(28, 23);
		this.KeyDecimal.TabIndex = 14;
		this.KeyDecimal.Text = ".";
		this.KeyDecimal.UseVisualStyleBackColor = false;
		this.KeyEnter.BackColor = System.Drawing.Color.Gainsboro;
		this.KeyEnter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.KeyEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.KeyEnter.ForeColor = System.Drawing.Color.Black;
		this.KeyEnter.Location = new System.Drawing.Point(31, 127);
		this.KeyEnter.Name = "buttonEnter";
		this.KeyEnter.Size = new System.Drawing.Size(68, 23);
		this.KeyEnter.TabIndex = 13;
		this.KeyEnter.Text = "Enter";
		this.KeyEnter.UseVisualStyleBackColor = false;
		this.ModeLabel.AutoSize = true;
		this.ModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.ModeLabel.ForeColor = System.Drawing.Color.Gold;
		this.ModeLabel.Location = new System.Drawing.Point(42, 6);
		this.ModeLabel.Name = "label3";
		this.ModeLabel.Size = new System.Drawing.Size(43, 13);
		this.ModeLabel.TabIndex = 15;
		this.ModeLabel.Tag = "Fixed";
		this.ModeLabel.Text = "A";
		this.promptLabel.AutoSize = true;
		this.promptLabel.ForeColor = System.Drawing.Color.Gold;
		this.promptLabel.Location = new System.Drawing.Point(5, 36);
		this.promptLabel.Name = "label1";
		this.promptLabel.Size = new System.Drawing.Size(118, 13);
		this.promptLabel.TabIndex = 16;
		this.promptLabel.Tag = "Fixed";
		this.promptLabel.Text = "Enter a frequency in kHz:";
		this.entryPanel.Controls.Add(this.ValueBox);
		this.entryPanel.Controls.Add(this.promptLabel);
		this.entryPanel.Location = new System.Drawing.Point(7, 203);
		this.entryPanel.Name = "panel2";
		this.entryPanel.Size = new System.Drawing.Size(129, 60);
		this.entryPanel.TabIndex = 17;
		this.backgroundPanel.Controls.Add(this.modePanel);
		this.backgroundPanel.Controls.Add(this.entryPanel);
		this.backgroundPanel.Controls.Add(this.keyPanel);
		this.backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.backgroundPanel.Location = new System.Drawing.Point(0, 0);
		this.backgroundPanel.Name = "panel3";
		this.backgroundPanel.Size = new System.Drawing.Size(143, 271);
		this.backgroundPanel.TabIndex = 18;
		this.modePanel.Controls.Add(this.ModeLabel);
		this.modePanel.Location = new System.Drawing.Point(7, 6);
		this.modePanel.Name = "panel4";
		this.modePanel.Size = new System.Drawing.Size(129, 25);
		this.modePanel.TabIndex = 18;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.Black;
		base.ClientSize = new System.Drawing.Size(143, 271);
		base.Controls.Add(this.backgroundPanel);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.Name = "VfoFrm";
		this.Text = "VfoFrm";
		base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(VfoFrm_FormClosed);
		base.Load += new System.EventHandler(VfoFrm_Load);
		base.Shown += new System.EventHandler(VfoFrm_Shown);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(VfoFrm_KeyDown);
		this.keyPanel.ResumeLayout(false);
		this.entryPanel.ResumeLayout(false);
		this.entryPanel.PerformLayout();
		this.backgroundPanel.ResumeLayout(false);
		this.modePanel.ResumeLayout(false);
		this.modePanel.PerformLayout();
		base.ResumeLayout(false);
	}
}
