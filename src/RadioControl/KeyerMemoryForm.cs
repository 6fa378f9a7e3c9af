/*
 * Lets the user edit, store and send eight keyer memory texts on the radio through DeviceCommands,
 * and on some model settings also the keyer's number style, count trigger and present number. Load
 * reads each memory, trims trailing spaces, and puts the result both in its text box and in a
 * matching saved-copy field. Store writes all eight back, padded to 70 characters, and refreshes
 * the saved copies. The Close button compares the boxes with those copies to offer a store before
 * closing. Each memory button sends its box's text in pieces of at most 30 characters, the window
 * position is kept in application settings, and focus changes are announced through SpeechService.
 */
namespace RadioControl
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
		
		public class KeyerMemoryForm  : Form
		{
			/// <summary>
			/// Filled from the skin colors in KeyerMemoryForm_Shown.
			/// </summary>
			private Color accentColor;
			private Color textColor;
			private Button memory8Button;
			private Button closeButton;
			private Button memory7Button;
			private Button memory6Button;
			private Button memory5Button;
			private Panel memoryPanel;
			private Button memory4Button;
			private Button memory3Button;
			private Button memory2Button;
			private Button memory1Button;
			private Label titleLabel;
			private Label numberStyleLabel;
			private Label countUpLabel;
			private Label presentNumberLabel;
			private Button storeButton;
			private Panel buttonPanel;
			private TextBox memory1TextBox;
			private TextBox memory2TextBox;
			private TextBox memory4TextBox;
			private TextBox memory3TextBox;
			private TextBox memory8TextBox;
			private TextBox memory7TextBox;
			private TextBox memory6TextBox;
			private TextBox memory5TextBox;
			private ComboBox countUpComboBox;
			private ComboBox numberStyleComboBox;
			private NumericUpDown presentNumberUpDown;
			private Panel settingsPanel;
			private Button testButton;
			private Panel mainPanel;
			
			/// <summary>
			/// Used only in FormClosing, so a null model passed to the constructor makes closing
			/// the form throw.
			/// </summary>
			private IDocumentModel documentModel = null;
			
			/// <summary>
			/// Hold each memory's text as last read in Load or written by Store. They start empty,
			/// so a memory that reads back blank still matches its empty text box.
			/// </summary>
			private string savedMemory1 = "";
			private string savedMemory2 = "";
			private string savedMemory3 = "";
			private string savedMemory4 = "";
			private string savedMemory5 = "";
			private string savedMemory6 = "";
			private string savedMemory7 = "";
			private string savedMemory8 = "";
			private System.ComponentModel.IContainer components = null;
			
			/// <summary>
			/// Only builds the controls and keeps the model; the radio is not read until the Load
			/// event fires.
			/// </summary>
			public KeyerMemoryForm(IDocumentModel model)
			{
				InitializeComponent();
				documentModel = model;
			}
			
			private void KeyerMemoryForm_Load(object sender, EventArgs e)
			{
				//-----------------------------------------------
				// load all of the keyer memory text
				//-----------------------------------------------
				string key = (StringTable.Get(18471)); // get keyer memory 1 information
				// Trailing spaces are trimmed, such as the padding to 70 characters that
				// storeButton_Click adds, so a stored text comes back as the text alone.
				string memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				// An empty read leaves both the box and the saved copy at their initial empty
				// values.
				if(memory != "")
				{
				    memory1TextBox.Text = memory;
				    savedMemory1 = memory;
				}
				key = (StringTable.Get(18448)); // get keyer memory 2 information
				memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				if(memory != "")
				{
				    memory2TextBox.Text = memory;
				    savedMemory2 = memory;
				}
				key = (StringTable.Get(18474)); // get keyer memory 3 information
				memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				if(memory != "")
				{
				    memory3TextBox.Text = memory;
				    savedMemory3 = memory;
				}
				key = (StringTable.Get(37895)); // get keyer memory 4 information
				memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				if(memory != "")
				{
				    memory4TextBox.Text = memory;
				    savedMemory4 = memory;
				}
				key = (StringTable.Get(40033)); // get keyer memory 5 information
				memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				if(memory != "")
				{
				    memory5TextBox.Text = memory;
				    savedMemory5 = memory;
				}
				key = (StringTable.Get(18445)); // get keyer memory 6 information
				memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				if(memory != "")
				{
				    memory6TextBox.Text = memory;
				    savedMemory6 = memory;
				}
				key = (StringTable.Get(62621)); // get keyer memory 7 information
				memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				if(memory != "")
				{
				    memory7TextBox.Text = memory;
				    savedMemory7 = memory;
				}
				key = (StringTable.Get(44200)); // get keyer memory 8 information
				memory = DeviceCommands.ReadKeyerMemory(key);
				
				memory = memory.TrimEnd(' ');
				
				if(memory != "")
				{
				    memory8TextBox.Text = memory;
				    savedMemory8 = memory;
				}
				
				memory1Button.Focus();
				
				// Only these model settings read number style, count and present number from the
				// radio. Each reply equal to the StringTable.Get(5825) value is skipped and leaves
				// its control unchanged.
				if((WelveTor.Properties.Settings.Default.IcomModel == StringTable.Get(38009)) || (WelveTor.Properties.Settings.Default.IcomModel == StringTable.Get(44223)) || (WelveTor.Properties.Settings.Default.IcomModel == StringTable.Get(38039)) || (WelveTor.Properties.Settings.Default.IcomModel == StringTable.Get(38054)) || (WelveTor.Properties.Settings.Default.IcomModel == StringTable.Get(38024)))
				{
					memory = DeviceCommands.ReadKeyerNumberStyle();
					
					if(memory != (StringTable.Get(5825)))
					{
					    numberStyleComboBox.SelectedText = memory;
					}
					
					memory = DeviceCommands.GetCount();
					
					if(memory != (StringTable.Get(5825)))
					{
						// The radio's count gets a fixed prefix to match the combo's item text;
						// countUpComboBox_SelectedIndexChanged strips leading 'M' characters again
						// before writing.
						memory = (StringTable.Get(50570))+memory;
					    countUpComboBox.SelectedText = memory;
					}
					
					memory = DeviceCommands.GetCode();
					
					if(memory != (StringTable.Get(5825)))
					{
					    // Convert.ToDecimal throws on a reply that is not a number, and the Value
					    // setter throws outside the 1 to 9999 range set in InitializeComponent. A
					    // changed value also raises ValueChanged, which writes the number back to
					    // the radio.
					    decimal number;
					    number = System.Convert.ToDecimal(memory);
					    presentNumberUpDown.Value = number;
					}
				}
				else if(WelveTor.Properties.Settings.Default.IcomModel == StringTable.Get(38378))
				{
				    numberStyleComboBox.Enabled = false;
				    countUpComboBox.Enabled = false;
				    presentNumberUpDown.Enabled = false;
				}
				
				int x = WelveTor.Properties.Settings.Default.KeyerMemoryFormXPosition;
			    int y = WelveTor.Properties.Settings.Default.KeyerMemoryFormYPosition;
				
			    Point point = new Point(x, y);
			    
				// If no screen contains the saved point, the form opens at 100,100 instead.
				bool found = IsOnScreen(point);
			    if (found)
			    {
			    	Location = point;
			    }
			    else
			    {
			        x = 100;
			        y = 100;
			        point = new Point(x, y);
					Location = point;
			    }
				
				// Only direct children of the three panels get the speech handler, so the controls
				// inside mainPanel are reached panel by panel.
				foreach (Control c in memoryPanel.Controls)
				{
				    c.Enter += new EventHandler(Control_Enter);
				}
				foreach (Control c in buttonPanel.Controls)
				{
				    c.Enter += new EventHandler(Control_Enter);
				}
				foreach (Control c in settingsPanel.Controls)
				{
				    c.Enter += new EventHandler(Control_Enter);
				}
			}
			
			/// <summary>
			/// All four comparisons are strict, so a point exactly on a screen's left or top edge
			/// counts as off screen. For example, 0,0 on a screen whose bounds start at 0,0 returns
			/// false and Load falls back to 100,100.
			/// </summary>
			private bool IsOnScreen(System.Drawing.Point point )
		    {
		        foreach (var screen in Screen.AllScreens)
		        {
		            if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
		            {
		                return true;
		            }
		        }
		
		        return false;
		    }
			
			/// <summary>
			/// Sends the box's current text, including edits not yet stored. An empty box sends
			/// nothing.
			/// </summary>
			private void memory1Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 1
				//--------------------------------------------
				if(memory1TextBox.Text != "")
				{
					SendInChunks(memory1TextBox.Text);
				
				}
			}
			
			private void memory2Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 2
				//--------------------------------------------
				if(memory2TextBox.Text != "")
				{
				    SendInChunks(memory2TextBox.Text);
				
				}
			}
			
			private void memory3Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 3
				//--------------------------------------------
				if(memory3TextBox.Text != "")
				{
				    SendInChunks(memory3TextBox.Text);
				
				}
			}
			
			private void memory4Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 4
				//--------------------------------------------
				if(memory4TextBox.Text != "")
				{
				    SendInChunks(memory4TextBox.Text);
				
				}
			}
			
			private void memory5Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 5
				//--------------------------------------------
				if(memory5TextBox.Text != "")
				{
				    SendInChunks(memory5TextBox.Text);
				
				}
			}
			
			
			private void memory6Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 6
				//--------------------------------------------
				if(memory6TextBox.Text != "")
				{
				    SendInChunks(memory6TextBox.Text);
				
				}
			}
			
			private void memory7Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 7
				//--------------------------------------------
				if(memory7TextBox.Text != "")
				{
				    SendInChunks(memory7TextBox.Text);
				}
			}
			
			private void memory8Button_Click(object sender, EventArgs e)
			{
				//--------------------------------------------
				// transmit keyer memory 8
				//--------------------------------------------
				if(memory8TextBox.Text != "")
				{
				    SendInChunks(memory8TextBox.Text);
				}
			}
			
			/// <summary>
			/// Text of 30 characters or fewer goes out in one message. A 45-character text goes out
			/// as 30 then 15, and a 65-character text as 30, 30 then 5.
			/// </summary>
			private void SendInChunks(string text)
			{
				// break string down into 30 character chunks suitable for keyer memories
				if(text.Length > 30)
				{
					DeviceCommands.WriteMessage(text.Substring(0, 30));
					text = text.Substring(30, (text.Length - 30));
					if(text.Length > 30)
					{
						DeviceCommands.WriteMessage(text.Substring(0, 30));
						text = text.Substring(30, (text.Length - 30));
						// Everything left goes out in further messages of at most 30 characters,
						// so a 100-character text goes out as 30, 30, 30 and 10.
						while(text.Length > 30)
						{
							DeviceCommands.WriteMessage(text.Substring(0, 30));
							text = text.Substring(30);
						}
						DeviceCommands.WriteMessage(text);
					}
					else
					{
						DeviceCommands.WriteMessage(text);
					}
				}
				else
				{
					DeviceCommands.WriteMessage(text);
				}
			}
			
			/// <summary>
			/// Runs on every close path, including Ctrl+X and the window's own close box. Location
			/// is copied into the settings before Save so the next Load restores it.
			/// </summary>
			private void KeyerMemoryForm_FormClosing(object sender, FormClosingEventArgs e)
			{
				WelveTor.Properties.Settings.Default.KeyerMemoryFormXPosition = Location.X;
			    WelveTor.Properties.Settings.Default.KeyerMemoryFormYPosition = Location.Y;
				
				// Closing the form clears the main window's keyer memory menu check and saves the
				// position settings.
				documentModel.UncheckKeyerMemoryMenu(false);
				WelveTor.Properties.Settings.Default.Save();
				
				if(WelveTor.Properties.Settings.Default.SpeechEnable == true)
				{
				    // Current speech is cut off first so the closing message is heard at once.
				    SpeechService.StopSpeaking();
				    SpeechService.Speak(StringTable.Get(131241));
				}
			}
			
			/// <summary>
			/// Writes all eight memories whether changed or not. PadRight fills each text with
			/// spaces to 70 characters, for example a 10-character text gets 60 spaces, and never
			/// shortens longer text. The saved copies keep the unpadded text so closeButton_Click
			/// compares them directly with the boxes.
			/// </summary>
			private void storeButton_Click(object sender, EventArgs e)
			{
				savedMemory1 = memory1TextBox.Text;
				
				string result1 = DeviceCommands.WriteText((StringTable.Get(18471)), memory1TextBox.Text.PadRight(70, ' '));
				
				savedMemory2 = memory2TextBox.Text;
				
				string result2 = DeviceCommands.WriteText((StringTable.Get(18448)), memory2TextBox.Text.PadRight(70, ' '));
				
				savedMemory3 = memory3TextBox.Text;
				
				string result3 = DeviceCommands.WriteText((StringTable.Get(18474)), memory3TextBox.Text.PadRight(70, ' '));
				
				savedMemory4 = memory4TextBox.Text;
				
				string result4 = DeviceCommands.WriteText((StringTable.Get(37895)), memory4TextBox.Text.PadRight(70, ' '));
				
				savedMemory5 = memory5TextBox.Text;
				
				string result5 = DeviceCommands.WriteText((StringTable.Get(40033)), memory5TextBox.Text.PadRight(70, ' '));
				
				savedMemory6 = memory6TextBox.Text;
				
				string result6 = DeviceCommands.WriteText((StringTable.Get(18445)), memory6TextBox.Text.PadRight(70, ' '));
				
				savedMemory7 = memory7TextBox.Text;
				
				string result7 = DeviceCommands.WriteText((StringTable.Get(62621)), memory7TextBox.Text.PadRight(70, ' '));
				
				savedMemory8 = memory8TextBox.Text;
				
				string result8 = DeviceCommands.WriteText((StringTable.Get(44200)), memory8TextBox.Text.PadRight(70, ' '));
			
			}
			
			/// <summary>
			/// The else-if chain stops at the first box that differs from its saved copy. Yes
			/// stores through storeButton's click handler and then closes; No closes and drops the
			/// edits. Ctrl+X and the window's close box skip this check.
			/// </summary>
			private void closeButton_Click(object sender, EventArgs e)
			{
				bool changed = false;
				if(memory1TextBox.Text != savedMemory1)
				{
				    changed = true;
				}
				else if(memory2TextBox.Text != savedMemory2)
				{
				    changed = true;
				}
				else if(memory3TextBox.Text != savedMemory3)
				{
				    changed = true;
				}
				else if(memory4TextBox.Text != savedMemory4)
				{
				    changed = true;
				}
				else if(memory5TextBox.Text != savedMemory5)
				{
				    changed = true;
				}
				else if(memory6TextBox.Text != savedMemory6)
				{
				    changed = true;
				}
				else if(memory7TextBox.Text != savedMemory7)
				{
				    changed = true;
				}
				else if(memory8TextBox.Text != savedMemory8)
				{
				    changed = true;
				}
				
				if(changed)
				{
				    DialogResult result = MessageBox.Show(StringTable.Get(131292),
				        StringTable.Get(131357), MessageBoxButtons.YesNo);
				    if(result == DialogResult.No)
				    {
				    
				        Close();
				    }
				    else
				    {
				        storeButton.PerformClick();
				    
				        Close();
				    }
				}
				else
				{
				    Close();
				}
				
				
			
			}
			
			/// <summary>
			/// Fires on every index change, including ones made in code, and writes the combo's
			/// text as shown.
			/// </summary>
			private void numberStyleComboBox_SelectedIndexChanged(object sender, EventArgs e)
			{
			    string selection = numberStyleComboBox.Text;
				DeviceCommands.WriteKeyerNumberStyle(selection);
			}
			
			private void countUpComboBox_SelectedIndexChanged(object sender, EventArgs e)
			{
				// TrimStart removes every leading 'M', so a text of M3 is written as 3 and MM3
				// also as 3.
				string output = countUpComboBox.Text.TrimStart('M');
				
				DeviceCommands.WriteKeyerCountTrigger(output);
			}
			
			private void presentNumberUpDown_ValueChanged(object sender, EventArgs e)
			{
			    // The up-down allows only whole numbers from 1 to 9999, so the conversion keeps
			    // the value unchanged.
			    int number = System.Convert.ToInt32(presentNumberUpDown.Value);
			    DeviceCommands.WriteKeyerNumber(number);
			}
			
			private void testButton_Click(object sender, EventArgs e)
			{
				// Sends one fixed StringTable message through the same path as the memory buttons.
				DeviceCommands.WriteMessage(StringTable.Get(50714));
			
			}
			
			/// <summary>
			/// Buttons speak only when speech is enabled in settings. Text boxes and combo boxes
			/// speak their accessible name followed by their current text. Any other control type,
			/// or an empty accessible name, says nothing.
			/// </summary>
			private void Control_Enter(object sender, EventArgs e)
			{
			//---------------------------------------------
			// speech function of text
			//---------------------------------------------
				string accessibleName =((Control)sender).AccessibleName;
				
				if(sender is Button)
				{
					if(WelveTor.Properties.Settings.Default.SpeechEnable == true)
					{
						SpeechService.StopSpeaking();
						
						if(!string.IsNullOrEmpty(accessibleName))
						{
						    SpeechService.StopSpeaking();
						    SpeechService.Speak(accessibleName);
						}
					}
				}
				else if(sender is TextBox)
				{
					SpeechService.StopSpeaking();
					if(!string.IsNullOrEmpty(accessibleName))
					{
					    SpeechService.StopSpeaking();
					    SpeechService.Speak(accessibleName + ((TextBox)sender).Text);
					}
				}
				else if(sender is ComboBox)
				{
					SpeechService.StopSpeaking();
					if(!string.IsNullOrEmpty(accessibleName))
					{
					    SpeechService.StopSpeaking();
					    SpeechService.Speak(accessibleName + ((ComboBox)sender).Text);
					}
				}
			}
			
			private void KeyerMemoryForm_Shown(object sender, EventArgs e)
			{ // selects color scheme for this form
				// Expects LoadSkin to return at least two colors, the first taken as accent and
				// the second as text color.
				Color[] colors= ColorPalette.LoadSkin(mainPanel);
				
				accentColor = colors[0];
				textColor = colors[1];
				
				if(WelveTor.Properties.Settings.Default.SpeechEnable == true)
				{
				    SpeechService.StopSpeaking();
				    SpeechService.Speak(StringTable.Get(131394));
				}
			}
			
			
			/// <summary>
			/// KeyPreview is set in InitializeComponent, so these keys reach the form while any
			/// child control has focus. Ctrl+X closes without the unsaved-changes prompt, and
			/// Ctrl+S stores all memories.
			/// </summary>
			private void KeyerMemoryForm_KeyDown(object sender, KeyEventArgs e)
			{
			//---------------------------------------------
			// form close function
			//---------------------------------------------
				if(e.Control && e.KeyCode == Keys.X)
				{
					Close();
				}
				else if(e.Control && e.KeyCode == Keys.S)
				{
					storeButton.PerformClick();
				}
			}
			
			/// <summary>
			/// Releases the designer container's components, if any, before the form's own
			/// resources.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
					components.Dispose();
				base.Dispose(disposing);
			}
			
			/// <summary>
			/// Builds the three panels and their controls and wires every event handler. The memory
			/// boxes take at most 30 characters and convert input to upper case, and the
			/// present-number up-down is limited to 1 through 9999. Layout is suspended until all
			/// properties are set so the controls lay out only once.
			/// </summary>
			private void InitializeComponent()
			{
			    this.memory8Button = new System.Windows.Forms.Button();
			    this.closeButton = new System.Windows.Forms.Button();
			    this.memory7Button = new System.Windows.Forms.Button();
			    this.memory6Button = new System.Windows.Forms.Button();
			    this.memory5Button = new System.Windows.Forms.Button();
			    this.memoryPanel = new System.Windows.Forms.Panel();
			    this.memory8TextBox = new System.Windows.Forms.TextBox();
			    this.memory7TextBox = new System.Windows.Forms.TextBox();
			    this.memory6TextBox = new System.Windows.Forms.TextBox();
			    this.memory5TextBox = new System.Windows.Forms.TextBox();
			    this.memory4TextBox = new System.Windows.Forms.TextBox();
			    this.memory3TextBox = new System.Windows.Forms.TextBox();
			    this.memory2TextBox = new System.Windows.Forms.TextBox();
			    this.memory1TextBox = new System.Windows.Forms.TextBox();
			    this.memory4Button = new System.Windows.Forms.Button();
			    this.memory3Button = new System.Windows.Forms.Button();
			    this.memory2Button = new System.Windows.Forms.Button();
			    this.memory1Button = new System.Windows.Forms.Button();
			    this.titleLabel = new System.Windows.Forms.Label();
			    this.numberStyleLabel = new System.Windows.Forms.Label();
			    this.countUpLabel = new System.Windows.Forms.Label();
			    this.presentNumberLabel = new System.Windows.Forms.Label();
			    this.storeButton = new System.Windows.Forms.Button();
			    this.buttonPanel = new System.Windows.Forms.Panel();
			    this.presentNumberUpDown = new System.Windows.Forms.NumericUpDown();
			    this.countUpComboBox = new System.Windows.Forms.ComboBox();
			    this.numberStyleComboBox = new System.Windows.Forms.ComboBox();
			    this.settingsPanel = new System.Windows.Forms.Panel();
			    this.testButton = new System.Windows.Forms.Button();
			    this.mainPanel = new System.Windows.Forms.Panel();
			    this.memoryPanel.SuspendLayout();
			    this.buttonPanel.SuspendLayout();
			    ((System.ComponentModel.ISupportInitialize)(this.presentNumberUpDown)).BeginInit();
			    this.settingsPanel.SuspendLayout();
			    this.mainPanel.SuspendLayout();
			    this.SuspendLayout();
			    // 
			    // memory8Button
			    // 
			    this.memory8Button.AccessibleName = StringTable.Get(131429);
			    this.memory8Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory8Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory8Button.ForeColor = System.Drawing.Color.Black;
			    this.memory8Button.Location = new System.Drawing.Point(23, 233);
			    this.memory8Button.Name = StringTable.Get(131446);
			    this.memory8Button.Size = new System.Drawing.Size(49, 23);
			    this.memory8Button.TabIndex = 14;
			    this.memory8Button.Text = StringTable.Get(131457);
			    this.memory8Button.UseVisualStyleBackColor = false;
			    this.memory8Button.Click += new System.EventHandler(this.memory8Button_Click);
			    // 
			    // closeButton
			    // 
			    this.closeButton.AccessibleName = StringTable.Get(11359);
			    this.closeButton.BackColor = System.Drawing.Color.Gainsboro;
			    this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.closeButton.ForeColor = System.Drawing.Color.Black;
			    this.closeButton.Location = new System.Drawing.Point(493, 12);
			    this.closeButton.Name = StringTable.Get(25611);
			    this.closeButton.Size = new System.Drawing.Size(49, 23);
			    this.closeButton.TabIndex = 1;
			    this.closeButton.Text = StringTable.Get(11359);
			    this.closeButton.UseVisualStyleBackColor = false;
			    this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			    // 
			    // memory7Button
			    // 
			    this.memory7Button.AccessibleName = StringTable.Get(131462);
			    this.memory7Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory7Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory7Button.ForeColor = System.Drawing.Color.Black;
			    this.memory7Button.Location = new System.Drawing.Point(23, 205);
			    this.memory7Button.Name = StringTable.Get(131479);
			    this.memory7Button.Size = new System.Drawing.Size(49, 23);
			    this.memory7Button.TabIndex = 12;
			    this.memory7Button.Text = StringTable.Get(131490);
			    this.memory7Button.UseVisualStyleBackColor = false;
			    this.memory7Button.Click += new System.EventHandler(this.memory7Button_Click);
			    // 
			    // memory6Button
			    // 
			    this.memory6Button.AccessibleName = StringTable.Get(131495);
			    this.memory6Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory6Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory6Button.ForeColor = System.Drawing.Color.Black;
			    this.memory6Button.Location = new System.Drawing.Point(23, 177);
			    this.memory6Button.Name = StringTable.Get(131512);
			    this.memory6Button.Size = new System.Drawing.Size(49, 23);
			    this.memory6Button.TabIndex = 10;
			    this.memory6Button.Text = StringTable.Get(131523);
			    this.memory6Button.UseVisualStyleBackColor = false;
			    this.memory6Button.Click += new System.EventHandler(this.memory6Button_Click);
			    // 
			    // memory5Button
			    // 
			    this.memory5Button.AccessibleName = StringTable.Get(131528);
			    this.memory5Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory5Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory5Button.ForeColor = System.Drawing.Color.Black;
			    this.memory5Button.Location = new System.Drawing.Point(23, 149);
			    this.memory5Button.Name = StringTable.Get(131545);
			    this.memory5Button.Size = new System.Drawing.Size(49, 23);
			    this.memory5Button.TabIndex = 8;
			    this.memory5Button.Text = StringTable.Get(131556);
			    this.memory5Button.UseVisualStyleBackColor = false;
			    this.memory5Button.Click += new System.EventHandler(this.memory5Button_Click);
			    // 
			    // memoryPanel
			    // 
			    this.memoryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			    this.memoryPanel.Controls.Add(this.memory8TextBox);
			    this.memoryPanel.Controls.Add(this.memory7TextBox);
			    this.memoryPanel.Controls.Add(this.memory6TextBox);
			    this.memoryPanel.Controls.Add(this.memory5TextBox);
			    this.memoryPanel.Controls.Add(this.memory4TextBox);
			    this.memoryPanel.Controls.Add(this.memory3TextBox);
			    this.memoryPanel.Controls.Add(this.memory2TextBox);
			    this.memoryPanel.Controls.Add(this.memory1TextBox);
			    this.memoryPanel.Controls.Add(this.memory8Button);
			    this.memoryPanel.Controls.Add(this.memory7Button);
			    this.memoryPanel.Controls.Add(this.memory6Button);
			    this.memoryPanel.Controls.Add(this.memory5Button);
			    this.memoryPanel.Controls.Add(this.memory4Button);
			    this.memoryPanel.Controls.Add(this.memory3Button);
			    this.memoryPanel.Controls.Add(this.memory2Button);
			    this.memoryPanel.Controls.Add(this.memory1Button);
			    this.memoryPanel.Controls.Add(this.titleLabel);
			    this.memoryPanel.Location = new System.Drawing.Point(5, 7);
			    this.memoryPanel.Name = StringTable.Get(960);
			    this.memoryPanel.Size = new System.Drawing.Size(557, 270);
			    this.memoryPanel.TabIndex = 0;
			    // 
			    // memory8TextBox
			    // 
			    this.memory8TextBox.AccessibleName = StringTable.Get(131561);
			    this.memory8TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory8TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory8TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory8TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory8TextBox.Location = new System.Drawing.Point(90, 233);
			    this.memory8TextBox.MaxLength = 30;
			    this.memory8TextBox.Name = StringTable.Get(131588);
			    this.memory8TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory8TextBox.TabIndex = 15;
			    // 
			    // memory7TextBox
			    // 
			    this.memory7TextBox.AccessibleName = StringTable.Get(131597);
			    this.memory7TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory7TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory7TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory7TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory7TextBox.Location = new System.Drawing.Point(90, 205);
			    this.memory7TextBox.MaxLength = 30;
			    this.memory7TextBox.Name = StringTable.Get(131624);
			    this.memory7TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory7TextBox.TabIndex = 13;
			    // 
			    // memory6TextBox
			    // 
			    this.memory6TextBox.AccessibleName = StringTable.Get(131633);
			    this.memory6TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory6TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory6TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory6TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory6TextBox.Location = new System.Drawing.Point(90, 177);
			    this.memory6TextBox.MaxLength = 30;
			    this.memory6TextBox.Name = StringTable.Get(131660);
			    this.memory6TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory6TextBox.TabIndex = 11;
			    // 
			    // memory5TextBox
			    // 
			    this.memory5TextBox.AccessibleName = StringTable.Get(131669);
			    this.memory5TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory5TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory5TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory5TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory5TextBox.Location = new System.Drawing.Point(90, 149);
			    this.memory5TextBox.MaxLength = 30;
			    this.memory5TextBox.Name = StringTable.Get(131696);
			    this.memory5TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory5TextBox.TabIndex = 9;
			    // 
			    // memory4TextBox
			    // 
			    this.memory4TextBox.AccessibleName = StringTable.Get(131705);
			    this.memory4TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory4TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory4TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory4TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory4TextBox.Location = new System.Drawing.Point(90, 122);
			    this.memory4TextBox.MaxLength = 30;
			    this.memory4TextBox.Name = StringTable.Get(131732);
			    this.memory4TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory4TextBox.TabIndex = 7;
			    // 
			    // memory3TextBox
			    // 
			    this.memory3TextBox.AccessibleName = StringTable.Get(131741);
			    this.memory3TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory3TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory3TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory3TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory3TextBox.Location = new System.Drawing.Point(90, 93);
			    this.memory3TextBox.MaxLength = 30;
			    this.memory3TextBox.Name = StringTable.Get(131768);
			    this.memory3TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory3TextBox.TabIndex = 5;
			    // 
			    // memory2TextBox
			    // 
			    this.memory2TextBox.AccessibleName = StringTable.Get(131777);
			    this.memory2TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory2TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory2TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory2TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory2TextBox.Location = new System.Drawing.Point(90, 65);
			    this.memory2TextBox.MaxLength = 30;
			    this.memory2TextBox.Name = StringTable.Get(131804);
			    this.memory2TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory2TextBox.TabIndex = 3;
			    // 
			    // memory1TextBox
			    // 
			    this.memory1TextBox.AccessibleName = StringTable.Get(131813);
			    this.memory1TextBox.BackColor = System.Drawing.Color.Black;
			    this.memory1TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			    this.memory1TextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.memory1TextBox.ForeColor = System.Drawing.Color.Gold;
			    this.memory1TextBox.Location = new System.Drawing.Point(90, 37);
			    this.memory1TextBox.MaxLength = 30;
			    this.memory1TextBox.Name = StringTable.Get(131840);
			    this.memory1TextBox.Size = new System.Drawing.Size(434, 22);
			    this.memory1TextBox.TabIndex = 1;
			    // 
			    // memory4Button
			    // 
			    this.memory4Button.AccessibleName = StringTable.Get(131849);
			    this.memory4Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory4Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory4Button.ForeColor = System.Drawing.Color.Black;
			    this.memory4Button.Location = new System.Drawing.Point(23, 121);
			    this.memory4Button.Name = StringTable.Get(131866);
			    this.memory4Button.Size = new System.Drawing.Size(49, 23);
			    this.memory4Button.TabIndex = 6;
			    this.memory4Button.Text = StringTable.Get(131877);
			    this.memory4Button.UseVisualStyleBackColor = false;
			    this.memory4Button.Click += new System.EventHandler(this.memory4Button_Click);
			    // 
			    // memory3Button
			    // 
			    this.memory3Button.AccessibleName = StringTable.Get(131882);
			    this.memory3Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory3Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory3Button.ForeColor = System.Drawing.Color.Black;
			    this.memory3Button.Location = new System.Drawing.Point(23, 93);
			    this.memory3Button.Name = StringTable.Get(131899);
			    this.memory3Button.Size = new System.Drawing.Size(49, 23);
			    this.memory3Button.TabIndex = 4;
			    this.memory3Button.Text = StringTable.Get(131910);
			    this.memory3Button.UseVisualStyleBackColor = false;
			    this.memory3Button.Click += new System.EventHandler(this.memory3Button_Click);
			    // 
			    // memory2Button
			    // 
			    this.memory2Button.AccessibleName = StringTable.Get(131915);
			    this.memory2Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory2Button.ForeColor = System.Drawing.Color.Black;
			    this.memory2Button.Location = new System.Drawing.Point(23, 65);
			    this.memory2Button.Name = StringTable.Get(131932);
			    this.memory2Button.Size = new System.Drawing.Size(49, 23);
			    this.memory2Button.TabIndex = 2;
			    this.memory2Button.Text = StringTable.Get(131943);
			    this.memory2Button.UseVisualStyleBackColor = false;
			    this.memory2Button.Click += new System.EventHandler(this.memory2Button_Click);
			    // 
			    // memory1Button
			    // 
			    this.memory1Button.AccessibleName = StringTable.Get(131948);
			    this.memory1Button.BackColor = System.Drawing.Color.Gainsboro;
			    this.memory1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.memory1Button.ForeColor = System.Drawing.Color.Black;
			    this.memory1Button.Location = new System.Drawing.Point(23, 37);
			    this.memory1Button.Name = StringTable.Get(131965);
			    this.memory1Button.Size = new System.Drawing.Size(49, 23);
			    this.memory1Button.TabIndex = 0;
			    this.memory1Button.Text = StringTable.Get(131976);
			    this.memory1Button.UseVisualStyleBackColor = false;
			    this.memory1Button.Click += new System.EventHandler(this.memory1Button_Click);
			    // 
			    // titleLabel
			    // 
			    this.titleLabel.AutoSize = true;
			    this.titleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.titleLabel.ForeColor = System.Drawing.Color.Gold;
			    this.titleLabel.Location = new System.Drawing.Point(24, 7);
			    this.titleLabel.Name = StringTable.Get(4404);
			    this.titleLabel.Size = new System.Drawing.Size(121, 20);
			    this.titleLabel.TabIndex = 141;
			    this.titleLabel.Text = StringTable.Get(131981);
			    // 
			    // numberStyleLabel
			    // 
			    this.numberStyleLabel.AutoSize = true;
			    this.numberStyleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.numberStyleLabel.ForeColor = System.Drawing.Color.Gold;
			    this.numberStyleLabel.Location = new System.Drawing.Point(16, 11);
			    this.numberStyleLabel.Name = StringTable.Get(4612);
			    this.numberStyleLabel.Size = new System.Drawing.Size(48, 16);
			    this.numberStyleLabel.TabIndex = 0;
			    this.numberStyleLabel.Tag = StringTable.Get(2497);
			    this.numberStyleLabel.Text = StringTable.Get(132006);
			    // 
			    // countUpLabel
			    // 
			    this.countUpLabel.AutoSize = true;
			    this.countUpLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.countUpLabel.ForeColor = System.Drawing.Color.Gold;
			    this.countUpLabel.Location = new System.Drawing.Point(151, 11);
			    this.countUpLabel.Name = StringTable.Get(4763);
			    this.countUpLabel.Size = new System.Drawing.Size(83, 16);
			    this.countUpLabel.TabIndex = 2;
			    this.countUpLabel.Tag = StringTable.Get(2497);
			    this.countUpLabel.Text = StringTable.Get(132021);
			    // 
			    // presentNumberLabel
			    // 
			    this.presentNumberLabel.AutoSize = true;
			    this.presentNumberLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			    this.presentNumberLabel.ForeColor = System.Drawing.Color.Gold;
			    this.presentNumberLabel.Location = new System.Drawing.Point(306, 11);
			    this.presentNumberLabel.Name = StringTable.Get(9187);
			    this.presentNumberLabel.Size = new System.Drawing.Size(60, 16);
			    this.presentNumberLabel.TabIndex = 4;
			    this.presentNumberLabel.Tag = StringTable.Get(2497);
			    this.presentNumberLabel.Text = StringTable.Get(132048);
			    // 
			    // storeButton
			    // 
			    this.storeButton.AccessibleName = StringTable.Get(132067);
			    this.storeButton.BackColor = System.Drawing.Color.Gainsboro;
			    this.storeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.storeButton.ForeColor = System.Drawing.Color.Black;
			    this.storeButton.Location = new System.Drawing.Point(15, 12);
			    this.storeButton.Name = StringTable.Get(9209);
			    this.storeButton.Size = new System.Drawing.Size(49, 23);
			    this.storeButton.TabIndex = 0;
			    this.storeButton.Text = StringTable.Get(9224);
			    this.storeButton.UseVisualStyleBackColor = false;
			    this.storeButton.Click += new System.EventHandler(this.storeButton_Click);
			    // 
			    // buttonPanel
			    // 
			    this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			    this.buttonPanel.Controls.Add(this.closeButton);
			    this.buttonPanel.Controls.Add(this.storeButton);
			    this.buttonPanel.Location = new System.Drawing.Point(5, 332);
			    this.buttonPanel.Name = StringTable.Get(2347);
			    this.buttonPanel.Size = new System.Drawing.Size(557, 51);
			    this.buttonPanel.TabIndex = 2;
			    // 
			    // presentNumberUpDown
			    // 
			    this.presentNumberUpDown.BackColor = System.Drawing.Color.Black;
			    this.presentNumberUpDown.ForeColor = System.Drawing.Color.Gold;
			    this.presentNumberUpDown.Location = new System.Drawing.Point(372, 11);
			    this.presentNumberUpDown.Maximum = new decimal(new int[] {
			            9999,
			            0,
			            0,
			            0});
			    this.presentNumberUpDown.Minimum = new decimal(new int[] {
			            1,
			            0,
			            0,
			            0});
			    this.presentNumberUpDown.Name = StringTable.Get(132092);
			    this.presentNumberUpDown.Size = new System.Drawing.Size(51, 20);
			    this.presentNumberUpDown.TabIndex = 5;
			    this.presentNumberUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			    this.presentNumberUpDown.Value = new decimal(new int[] {
			            1,
			            0,
			            0,
			            0});
			    this.presentNumberUpDown.ValueChanged += new System.EventHandler(this.presentNumberUpDown_ValueChanged);
			    // 
			    // countUpComboBox
			    // 
			    this.countUpComboBox.BackColor = System.Drawing.Color.Black;
			    this.countUpComboBox.ForeColor = System.Drawing.Color.Gold;
			    this.countUpComboBox.FormattingEnabled = true;
			    this.countUpComboBox.Items.AddRange(new object[] {
			            StringTable.Get(131976),
			            StringTable.Get(131943),
			            StringTable.Get(131910),
			            StringTable.Get(131877),
			            StringTable.Get(131556),
			            StringTable.Get(131523),
			            StringTable.Get(131490),
			            StringTable.Get(131457)});
			    this.countUpComboBox.Location = new System.Drawing.Point(239, 10);
			    this.countUpComboBox.Name = StringTable.Get(132119);
			    this.countUpComboBox.Size = new System.Drawing.Size(46, 21);
			    this.countUpComboBox.TabIndex = 3;
			    this.countUpComboBox.SelectedIndexChanged += new System.EventHandler(this.countUpComboBox_SelectedIndexChanged);
			    // 
			    // numberStyleComboBox
			    // 
			    this.numberStyleComboBox.BackColor = System.Drawing.Color.Black;
			    this.numberStyleComboBox.ForeColor = System.Drawing.Color.Gold;
			    this.numberStyleComboBox.FormattingEnabled = true;
			    this.numberStyleComboBox.Items.AddRange(new object[] {
			            StringTable.Get(75736),
			            StringTable.Get(75749),
			            StringTable.Get(75764),
			            StringTable.Get(75779)});
			    this.numberStyleComboBox.Location = new System.Drawing.Point(67, 10);
			    this.numberStyleComboBox.Name = StringTable.Get(132148);
			    this.numberStyleComboBox.Size = new System.Drawing.Size(70, 21);
			    this.numberStyleComboBox.TabIndex = 1;
			    this.numberStyleComboBox.SelectedIndexChanged += new System.EventHandler(this.numberStyleComboBox_SelectedIndexChanged);
			    // 
			    // settingsPanel
			    // 
			    this.settingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			    this.settingsPanel.Controls.Add(this.testButton);
			    this.settingsPanel.Controls.Add(this.presentNumberUpDown);
			    this.settingsPanel.Controls.Add(this.countUpComboBox);
			    this.settingsPanel.Controls.Add(this.presentNumberLabel);
			    this.settingsPanel.Controls.Add(this.numberStyleComboBox);
			    this.settingsPanel.Controls.Add(this.countUpLabel);
			    this.settingsPanel.Controls.Add(this.numberStyleLabel);
			    this.settingsPanel.Location = new System.Drawing.Point(5, 283);
			    this.settingsPanel.Name = StringTable.Get(4160);
			    this.settingsPanel.Size = new System.Drawing.Size(557, 43);
			    this.settingsPanel.TabIndex = 1;
			    // 
			    // testButton
			    // 
			    this.testButton.AccessibleName = StringTable.Get(132169);
			    this.testButton.BackColor = System.Drawing.Color.Gainsboro;
			    this.testButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			    this.testButton.ForeColor = System.Drawing.Color.Black;
			    this.testButton.Location = new System.Drawing.Point(493, 8);
			    this.testButton.Name = StringTable.Get(132194);
			    this.testButton.Size = new System.Drawing.Size(49, 23);
			    this.testButton.TabIndex = 6;
			    this.testButton.Text = StringTable.Get(132209);
			    this.testButton.UseVisualStyleBackColor = false;
			    this.testButton.Click += new System.EventHandler(this.testButton_Click);
			    // 
			    // mainPanel
			    // 
			    this.mainPanel.Controls.Add(this.memoryPanel);
			    this.mainPanel.Controls.Add(this.buttonPanel);
			    this.mainPanel.Controls.Add(this.settingsPanel);
			    this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			    this.mainPanel.Location = new System.Drawing.Point(0, 0);
			    this.mainPanel.Name = StringTable.Get(3158);
			    this.mainPanel.Size = new System.Drawing.Size(570, 391);
			    this.mainPanel.TabIndex = 162;
			    // 
			    // KeyerMemoryForm
			    // 
			    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			    this.BackColor = System.Drawing.Color.Black;
			    this.ClientSize = new System.Drawing.Size(570, 391);
			    this.Controls.Add(this.mainPanel);
			    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			    this.KeyPreview = true;
			    this.Name = StringTable.Get(132218);
			    this.Text = StringTable.Get(132241);
			    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KeyerMemoryForm_FormClosing);
			    this.Load += new System.EventHandler(this.KeyerMemoryForm_Load);
			    this.Shown += new System.EventHandler(this.KeyerMemoryForm_Shown);
			    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyerMemoryForm_KeyDown);
			    this.memoryPanel.ResumeLayout(false);
			    this.memoryPanel.PerformLayout();
			    this.buttonPanel.ResumeLayout(false);
			    ((System.ComponentModel.ISupportInitialize)(this.presentNumberUpDown)).EndInit();
			    this.settingsPanel.ResumeLayout(false);
			    this.settingsPanel.PerformLayout();
			    this.mainPanel.ResumeLayout(false);
			    this.ResumeLayout(false);
			}
		}
	
}
