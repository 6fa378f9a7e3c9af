/*
 * Holds the state of a Windows Forms settings window: a main serial port, six auxiliary ports, and
 * many numeric, check-box, radio, track-bar and text options. Only the dialogs, the Process
 * object, the INI path and the INI section get values when the form object is constructed. Every
 * control field has no initializer, so it is null until assigned, and reading one earlier throws
 * NullReferenceException. Public control fields let any code that holds a reference to the form
 * read or change those settings directly, bypassing the form's own handlers. iniFilePath and
 * iniSection together say where settings are kept.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.XPath;
using Microsoft.Win32;

namespace RadioControl
{
  public partial class ConnectionForm : Form
  {
    /// <summary>
    /// Built by OpenAuxAutoVfoForm, which hands it this form; one instance serves the whole lifetime
    /// of this form.
    /// </summary>
    private AuxAutoVfoForm auxAutoVfoForm;
    /// <summary>
    /// Application.StartupPath has no trailing separator, so the backslash is added here. If the
    /// program runs from C:\Apps\Suite, the path becomes C:\Apps\Suite\SyleNo_Suite.ini. The file
    /// sits beside the executable rather than in a per-user folder, so saving needs write access to
    /// the program's own folder.
    /// </summary>
    private string iniFilePath = Application.StartupPath + "\\" + "SyleNo_Suite.ini";
    /// <summary>
    /// This is an instance field rather than a const, so it can be reassigned at run time. Its
    /// starting value matches the stem of the INI file name. Like iniFilePath, it is set by a field
    /// initializer, so both values are ready before the constructor body runs.
    /// </summary>
    private string iniSection = "SyleNo_Suite";
    /// <summary>
    /// It has no initializer and starts as null, so code that reads it before any assignment must
    /// treat null as a valid state. Checking string.IsNullOrEmpty is one way to do that; calling
    /// Length directly is not.
    /// </summary>
    private string workingText;
    private Button actionButton1;
    private Button actionButton2;
    /// <summary>
    /// This dialog is created once with the form and then reused, so Filter, InitialDirectory and
    /// FileName keep whatever the last use left in them. Set them before each ShowDialog when a
    /// call needs a particular filter or folder. It is a separate object from openFileDialog2 and
    /// macroOpenDialog, so each picker keeps its own settings.
    /// </summary>
    private OpenFileDialog openFileDialog1 = new OpenFileDialog();
    /// <summary>
    /// One Process object serves the whole form. StartInfo needs a FileName before Start is called.
    /// After the started program exits, properties such as ExitCode stay readable on this same
    /// object. Reading ExitCode before HasExited is true throws InvalidOperationException.
    /// </summary>
    private Process process = new Process();
    /// <summary>
    /// Because the dialog is reused, Color and CustomColors carry over from one pick to the next.
    /// ShowDialog returns DialogResult.OK only when the user confirms, and Color should be taken
    /// only in that case.
    /// </summary>
    private ColorDialog colorDialog = new ColorDialog();
    private OpenFileDialog macroOpenDialog = new OpenFileDialog();
    /// <summary>
    /// OverwritePrompt defaults to true, so picking an existing file asks the user before
    /// ShowDialog returns OK. FileName holds the chosen path only after an OK result.
    /// </summary>
    private SaveFileDialog saveFileDialog = new SaveFileDialog();
    /// <summary>
    /// It is public, so code outside the form can switch pages through SelectedIndex or
    /// SelectedTab. SelectedIndex is zero-based and is -1 when the control has no pages.
    /// </summary>
    public TabControl Tabs;
    private TabPage extraTabPage1;
    private Label label1;
    /// <summary>
    /// The main port's connect button. Its caption tells whether the main port is connected; its
    /// control Name stays "CancelButton".
    /// </summary>
    public Button MainPortConnectButton;
    private Label aux2TitleLabel;
    /// <summary>
    /// It is public, so outside code reads the chosen main port here. MainBaudRateComboBox and
    /// MainPortConnectButton complete the main port's group. With nothing chosen, SelectedIndex is
    /// -1 and SelectedItem is null, yet Text may still hold typed characters if the style allows
    /// editing.
    /// </summary>
    public ComboBox MainComPortComboBox;
    private Label aux2RateLabel;
    public TabPage TabPage2;
    private TabPage extraTabPage2;
    /// <summary>
    /// Checked is a plain bool. If this box is set to three states, an Indeterminate state also
    /// reports Checked as true, so use CheckState where that difference matters.
    /// </summary>
    public CheckBox HrdVersion6CheckBox;
    private Button actionButton3;
    public TextBox TextBox1;
    public TextBox TextBox2;
    public TextBox TextBox3;
    public TextBox TextBox4;
    private Button actionButton4;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Panel panel1;
    private Label label6;
    /// <summary>
    /// Each auxiliary port, numbered 1 to 6, has a port combo, a rate combo and a button. Port 1's
    /// button is Button7, and ports 2 to 6 use PortNButton. All of these are separate named fields,
    /// so looping over the ports needs an array built from them.
    /// </summary>
    public Button Port2Button;
    /// <summary>
    /// A rate read from Text is a string such as "9600". int.Parse throws FormatException on an
    /// empty or non-numeric entry, while int.TryParse returns false and leaves 0. Choose the one
    /// that gives callers the failure they should see.
    /// </summary>
    public ComboBox AuxBaudRate2ComboBox;
    private Label label7;
    public ComboBox AuxComPort2ComboBox;
    private Label label8;
    private Label aux1TitleLabel;
    public Button Button7;
    public ComboBox AuxBaudRate1ComboBox;
    private Label label9;
    public ComboBox AuxComPort1ComboBox;
    private Label label10;
    private Panel panel2;
    public Button Port4Button;
    public ComboBox AuxBaudRate4ComboBox;
    private Label label11;
    public ComboBox AuxComPort4ComboBox;
    private Label label12;
    public Button Port3Button;
    public ComboBox AuxBaudRate3ComboBox;
    private Label label13;
    public ComboBox AuxComPort3ComboBox;
    private Label label14;
    /// <summary>
    /// Multiselect defaults to false, so FileName holds a single path. Returning several paths
    /// through FileNames requires setting Multiselect to true first.
    /// </summary>
    private OpenFileDialog openFileDialog2 = new OpenFileDialog();
    private Panel panel3;
    private Label label15;
    public ComboBox MainBaudRateComboBox;
    /// <summary>
    /// aux3Panel, aux2Panel and aux4Panel are containers. Disabling or hiding a panel also disables
    /// or hides every control inside it, whatever each child's own Enabled value says.
    /// </summary>
    private Panel aux3Panel;
    public TextBox TextBox5;
    private Button actionButton5;
    private Button actionButton6;
    public TextBox TextBox6;
    public CheckBox CheckBox2;
    public CheckBox CheckBox3;
    public CheckBox CheckBox4;
    public CheckBox CheckBox5;
    public TextBox TextBox7;
    public TextBox TextBox8;
    public TextBox TextBox9;
    public TextBox TextBox10;
    public TextBox TextBox11;
    public TextBox TextBox12;
    public TextBox TextBox13;
    public TextBox TextBox14;
    public TextBox TextBox15;
    public TextBox TextBox16;
    public TextBox TextBox17;
    public TextBox TextBox18;
    public TextBox TextBox19;
    public TextBox TextBox20;
    public TextBox TextBox21;
    public TextBox TextBox22;
    private Label label16;
    private Label label17;
    private Label label18;
    private Label label19;
    private Label label20;
    private Label label21;
    private Label label22;
    private Label label23;
    private Label label24;
    private Panel panel4;
    public TextBox TextBox23;
    public TextBox TextBox24;
    public TextBox TextBox25;
    public TextBox TextBox26;
    private Label label25;
    private Label label26;
    private Label label27;
    private Panel panel5;
    private Label label28;
    /// <summary>
    /// A single ToolTip component serves many controls. SetToolTip maps each control to its own
    /// text, and calling it again for the same control replaces the earlier text.
    /// </summary>
    private ToolTip toolTip;
    /// <summary>
    /// RadioButtons with AutoCheck on clear each other only within the same parent container.
    /// Radio1, Radio2 and Radio3 therefore act as one choice only if they share a parent. Setting
    /// Checked in code clears the siblings in that container just as a click does.
    /// </summary>
    public RadioButton Radio1;
    public RadioButton Radio2;
    private Panel panel6;
    private Label label29;
    private ComboBox selectComboBox1;
    private ComboBox selectComboBox2;
    private TextBox fieldTextBox1;
    private TextBox fieldTextBox2;
    private TextBox fieldTextBox3;
    private Label label30;
    private Label label31;
    private Label label32;
    private Label label33;
    private Label label34;
    private Label label35;
    private Panel panel7;
    public CheckBox CheckBox6;
    private Label aux4RateLabel;
    public CheckBox CheckBox7;
    private Label aux3TitleLabel;
    public CheckBox CheckBox8;
    private Label label36;
    private Label label37;
    private Panel panel8;
    private TextBox fieldTextBox4;
    private TextBox fieldTextBox5;
    private Label label38;
    private Label label39;
    private Label label40;
    private Panel panel9;
    public TextBox CustomAddressTextBox;
    private Label label41;
    private Label label42;
    public TextBox TextBox33;
    private Label label43;
    private Label aux1RateLabel;
    private Label aux3RateLabel;
    /// <summary>
    /// Items can be any objects. SelectedItem returns the object itself, while the box displays
    /// that object's ToString, so compare items by value rather than by displayed text where the
    /// two differ.
    /// </summary>
    public ComboBox ModelComboBox;
    private Label aux4TitleLabel;
    /// <summary>
    /// ConnectButton is a separate field from MainPortConnectButton. Changing one button's caption,
    /// Enabled state or handlers leaves the other untouched.
    /// </summary>
    public Button ConnectButton;
    private Label label44;
    private Label label45;
    private Label label46;
    private Label label47;
    private TextBox fieldTextBox6;
    private TextBox fieldTextBox7;
    private TextBox fieldTextBox8;
    private TextBox fieldTextBox9;
    private TextBox fieldTextBox10;
    public Button Port6Button;
    public ComboBox AuxBaudRate6ComboBox;
    public ComboBox AuxComPort6ComboBox;
    private Label label48;
    private Label label49;
    private TextBox fieldTextBox11;
    private Label label50;
    private Label label51;
    public Button Port5Button;
    public ComboBox AuxBaudRate5ComboBox;
    private Label label52;
    public ComboBox AuxComPort5ComboBox;
    private Label label53;
    private Label label54;
    private Label label55;
    private Label label56;
    private Label label57;
    public CheckBox CheckBox9;
    public CheckBox CheckBox10;
    public CheckBox CheckBox11;
    public CheckBox CheckBox12;
    public CheckBox CheckBox13;
    private TextBox fieldTextBox12;
    private Label label58;
    public RadioButton Radio3;
    public CheckBox CheckBox14;
    public CheckBox CheckBox15;
    private Label label59;
    private Label label60;
    private Panel panel10;
    public CheckBox CheckBox16;
    private Panel panel11;
    private Label label61;
    private Label label62;
    private Button actionButton7;
    private TabPage extraTabPage3;
    private Label label63;
    private Label label64;
    private Label label65;
    private Label label66;
    private Label label67;
    private Label label68;
    private Label label69;
    private Label label70;
    private Label label71;
    private Label label72;
    private Label label73;
    private Label label74;
    private Label label75;
    private Label label76;
    private Label label77;
    private Label label78;
    private Label label79;
    private Label label80;
    private Label label81;
    private Label label82;
    private Label label83;
    private Label label84;
    private Label label85;
    private Label label86;
    private Label label87;
    private Label label88;
    private RadioButton optionRadioButton1;
    private RadioButton optionRadioButton2;
    private RadioButton optionRadioButton3;
    private RadioButton optionRadioButton4;
    private RadioButton optionRadioButton5;
    private RadioButton optionRadioButton6;
    private RadioButton optionRadioButton7;
    private RadioButton optionRadioButton8;
    private RadioButton optionRadioButton9;
    private RadioButton optionRadioButton10;
    private Label label89;
    /// <summary>
    /// A MaskedTextBox checks input against its Mask. MaskCompleted reports whether every required
    /// position is filled. Depending on TextMaskFormat, Text may include literals and prompt
    /// characters, so check completion before parsing the value.
    /// </summary>
    private MaskedTextBox maskedTextBox1;
    private Label label90;
    private Label label91;
    private Panel panel12;
    private Label infoLabelTop;
    private Label label92;
    public TextBox fieldTextBox13;
    private Label label93;
    public TextBox fieldTextBox14;
    private Label label94;
    public TextBox fieldTextBox15;
    private Label label95;
    public TextBox fieldTextBox16;
    private Label label96;
    public TextBox fieldTextBox17;
    private Label label97;
    public TextBox fieldTextBox18;
    private Label label98;
    public TextBox fieldTextBox19;
    private Label label99;
    public TextBox fieldTextBox20;
    private Label noteLabel;
    private Button actionButton8;
    /// <summary>
    /// UserIdTextBox and PasswordTextBox are public like the port controls, so both values can be
    /// read through any reference to the form.
    /// </summary>
    public TextBox UserIdTextBox;
    private Label label100;
    private Label infoLabelBottom;
    private Label label101;
    public TextBox PasswordTextBox;
    private TextBox fieldTextBox21;
    private Label label102;
    private Label label103;
    public TextBox HrdRadioModelTextBox;
    private Label label104;
    private TabPage extraTabPage4;
    private Panel panel13;
    private Label label105;
    private Label label106;
    private Label label107;
    private Label label108;
    private Label label109;
    private Label label110;
    private Label label111;
    private Label label112;
    private Label label113;
    public CheckBox optionCheckBox1;
    private Label label114;
    private Label label115;
    public CheckBox optionCheckBox2;
    private Label label116;
    /// <summary>
    /// actionButton9 is public while actionButton1 to actionButton15 are otherwise private. That
    /// makes it the only action button other classes can trigger with PerformClick or re-caption.
    /// </summary>
    public Button actionButton9;
    public CheckBox optionCheckBox3;
    private Label label117;
    public CheckBox optionCheckBox4;
    public CheckBox optionCheckBox5;
    private Label label118;
    private Label label119;
    private TabPage extraTabPage5;
    private Panel panel14;
    private Label label120;
    private Label label121;
    private Label label122;
    private Label label123;
    private Label label124;
    private Label label125;
    private Label label126;
    private Label label127;
    private Label label128;
    private Label label129;
    private Label label130;
    private Label label131;
    private Label label132;
    private Label label133;
    private Label label134;
    private Label label135;
    private Label label136;
    private Label label137;
    private Label label138;
    private Label label139;
    private Label label140;
    /// <summary>
    /// numericUpDown1 to numericUpDown41 hold decimal values bounded by Minimum and Maximum, which
    /// default to 0 and 100. Assigning Value outside that range throws ArgumentOutOfRangeException,
    /// so a stored 150 fails on load unless Maximum is raised first. Values typed by the user are
    /// clamped instead of rejected.
    /// </summary>
    private NumericUpDown numericUpDown1;
    private NumericUpDown numericUpDown2;
    private NumericUpDown numericUpDown3;
    private NumericUpDown numericUpDown4;
    private NumericUpDown numericUpDown5;
    private NumericUpDown numericUpDown6;
    private NumericUpDown numericUpDown7;
    private NumericUpDown numericUpDown8;
    private NumericUpDown numericUpDown9;
    private NumericUpDown numericUpDown10;
    private NumericUpDown numericUpDown11;
    private NumericUpDown numericUpDown12;
    private NumericUpDown numericUpDown13;
    private NumericUpDown numericUpDown14;
    private NumericUpDown numericUpDown15;
    private NumericUpDown numericUpDown16;
    private NumericUpDown numericUpDown17;
    private NumericUpDown numericUpDown18;
    private NumericUpDown numericUpDown19;
    private NumericUpDown numericUpDown20;
    private NumericUpDown numericUpDown21;
    private NumericUpDown numericUpDown22;
    private NumericUpDown numericUpDown23;
    private NumericUpDown numericUpDown24;
    private NumericUpDown numericUpDown25;
    private NumericUpDown numericUpDown26;
    private NumericUpDown numericUpDown27;
    private NumericUpDown numericUpDown28;
    private NumericUpDown numericUpDown29;
    private NumericUpDown numericUpDown30;
    private NumericUpDown numericUpDown31;
    private NumericUpDown numericUpDown32;
    private NumericUpDown numericUpDown33;
    private NumericUpDown numericUpDown34;
    private NumericUpDown numericUpDown35;
    private NumericUpDown numericUpDown36;
    private NumericUpDown numericUpDown37;
    private NumericUpDown numericUpDown38;
    private NumericUpDown numericUpDown39;
    private NumericUpDown numericUpDown40;
    private NumericUpDown numericUpDown41;
    /// <summary>
    /// optionCheckBox6 to optionCheckBox18 are thirteen private boxes, so only code inside this
    /// class can read or set them.
    /// </summary>
    private CheckBox optionCheckBox6;
    private CheckBox optionCheckBox7;
    private CheckBox optionCheckBox8;
    private CheckBox optionCheckBox9;
    private CheckBox optionCheckBox10;
    private CheckBox optionCheckBox11;
    private CheckBox optionCheckBox12;
    private CheckBox optionCheckBox13;
    private CheckBox optionCheckBox14;
    private CheckBox optionCheckBox15;
    private CheckBox optionCheckBox16;
    private CheckBox optionCheckBox17;
    private CheckBox optionCheckBox18;
    /// <summary>
    /// Even with DecimalPlaces at its default of 0, which shows whole numbers, Value is still a
    /// decimal. A cast to int truncates, so 12.7 assigned in code becomes 12.
    /// </summary>
    private NumericUpDown numericUpDown42;
    private NumericUpDown numericUpDown43;
    private NumericUpDown numericUpDown44;
    private NumericUpDown numericUpDown45;
    private NumericUpDown numericUpDown46;
    private NumericUpDown numericUpDown47;
    private NumericUpDown numericUpDown48;
    private NumericUpDown numericUpDown49;
    private NumericUpDown numericUpDown50;
    private NumericUpDown numericUpDown51;
    private NumericUpDown numericUpDown52;
    private NumericUpDown numericUpDown53;
    private NumericUpDown numericUpDown54;
    private NumericUpDown numericUpDown55;
    private NumericUpDown numericUpDown56;
    private NumericUpDown numericUpDown57;
    private NumericUpDown numericUpDown58;
    private NumericUpDown numericUpDown59;
    private NumericUpDown numericUpDown60;
    private NumericUpDown numericUpDown61;
    private NumericUpDown numericUpDown62;
    private NumericUpDown numericUpDown63;
    private NumericUpDown numericUpDown64;
    private NumericUpDown numericUpDown65;
    private NumericUpDown numericUpDown66;
    private NumericUpDown numericUpDown67;
    private NumericUpDown numericUpDown68;
    private NumericUpDown numericUpDown69;
    private NumericUpDown numericUpDown70;
    private CheckBox optionCheckBox19;
    private Label label141;
    private Label label142;
    /// <summary>
    /// For these six radio buttons, only the one with Checked set to true carries the choice. If
    /// none is checked, code that reads the group has to fall back to a default of its own.
    /// </summary>
    private RadioButton optionRadioButton11;
    private RadioButton optionRadioButton12;
    private RadioButton optionRadioButton13;
    private RadioButton optionRadioButton14;
    private RadioButton optionRadioButton15;
    private RadioButton optionRadioButton16;
    private TabPage extraTabPage6;
    private Panel panel15;
    private Label label143;
    private Label label144;
    private Label label145;
    private Label label146;
    private Label label147;
    private Label label148;
    private Label label149;
    private Panel panel16;
    private Label label150;
    private Label label151;
    /// <summary>
    /// Increment defaults to 1, so each arrow click moves Value by one step until it reaches
    /// Minimum or Maximum. Values are never wrapped around.
    /// </summary>
    private NumericUpDown numericUpDown71;
    private NumericUpDown numericUpDown72;
    private NumericUpDown numericUpDown73;
    private NumericUpDown numericUpDown74;
    private NumericUpDown numericUpDown75;
    private NumericUpDown numericUpDown76;
    private NumericUpDown numericUpDown77;
    private NumericUpDown numericUpDown78;
    private NumericUpDown numericUpDown79;
    private NumericUpDown numericUpDown80;
    private NumericUpDown numericUpDown81;
    private Label label152;
    private NumericUpDown numericUpDown82;
    private Label label153;
    private Label label154;
    private Label label155;
    private Label label156;
    private Label label157;
    private Label label158;
    private NumericUpDown numericUpDown83;
    private NumericUpDown numericUpDown84;
    private NumericUpDown numericUpDown85;
    private NumericUpDown numericUpDown86;
    private NumericUpDown numericUpDown87;
    private NumericUpDown numericUpDown88;
    private NumericUpDown numericUpDown89;
    private NumericUpDown numericUpDown90;
    private NumericUpDown numericUpDown91;
    private NumericUpDown numericUpDown92;
    private CheckBox optionCheckBox20;
    private CheckBox optionCheckBox21;
    private Label label159;
    private Label label160;
    private Label label161;
    /// <summary>
    /// optionCheckBox22 to optionCheckBox29 are public. Setting Checked from code raises
    /// CheckedChanged whenever the value actually changes, just as a click does, so their handlers
    /// also run while settings are being loaded.
    /// </summary>
    public CheckBox optionCheckBox22;
    public CheckBox optionCheckBox23;
    private Label label162;
    public CheckBox optionCheckBox24;
    public CheckBox optionCheckBox25;
    public CheckBox optionCheckBox26;
    public CheckBox optionCheckBox27;
    public CheckBox optionCheckBox28;
    public CheckBox optionCheckBox29;
    public TextBox fieldTextBox22;
    private Button actionButton10;
    private Button actionButton11;
    public TextBox fieldTextBox23;
    /// <summary>
    /// optionCheckBox30 to optionCheckBox45 are sixteen private boxes, separate from the public
    /// option boxes declared around them.
    /// </summary>
    private CheckBox optionCheckBox30;
    private CheckBox optionCheckBox31;
    private CheckBox optionCheckBox32;
    private CheckBox optionCheckBox33;
    private CheckBox optionCheckBox34;
    private CheckBox optionCheckBox35;
    private CheckBox optionCheckBox36;
    private CheckBox optionCheckBox37;
    private CheckBox optionCheckBox38;
    private CheckBox optionCheckBox39;
    private CheckBox optionCheckBox40;
    private CheckBox optionCheckBox41;
    private CheckBox optionCheckBox42;
    private CheckBox optionCheckBox43;
    private CheckBox optionCheckBox44;
    private CheckBox optionCheckBox45;
    private Label label163;
    private Label label164;
    private Panel panel17;
    public TextBox fieldTextBox24;
    private Label label165;
    private Label label166;
    private Label label167;
    private Label label168;
    private Label label169;
    private CheckBox optionCheckBox46;
    private Label label170;
    public CheckBox optionCheckBox47;
    private CheckBox optionCheckBox48;
    private NumericUpDown numericUpDown93;
    private NumericUpDown numericUpDown94;
    private NumericUpDown numericUpDown95;
    private NumericUpDown numericUpDown96;
    private NumericUpDown numericUpDown97;
    private CheckBox optionCheckBox49;
    private Label label171;
    private Label label172;
    private CheckBox optionCheckBox50;
    private Label label173;
    private Label label174;
    private Panel panel18;
    private Label label175;
    private Label label176;
    private Label label177;
    private CheckBox optionCheckBox51;
    private Label label178;
    public CheckBox optionCheckBox52;
    private Label label179;
    /// <summary>
    /// It is public. Setting SelectedIndex at or above Items.Count throws
    /// ArgumentOutOfRangeException, so an index loaded from a file needs checking against
    /// Items.Count first. Setting it to -1 clears the selection.
    /// </summary>
    public ComboBox selectComboBox3;
    private Label label180;
    private NumericUpDown numericUpDown98;
    private Label label181;
    public TextBox fieldTextBox25;
    public TextBox fieldTextBox26;
    public TextBox fieldTextBox27;
    public TextBox fieldTextBox28;
    public TextBox fieldTextBox29;
    private Label label182;
    public TextBox fieldTextBox30;
    private Label label183;
    private NumericUpDown numericUpDown99;
    private NumericUpDown numericUpDown100;
    private NumericUpDown numericUpDown101;
    private Label label184;
    private Label label185;
    private Label label186;
    private Button actionButton12;
    private NumericUpDown numericUpDown102;
    private NumericUpDown numericUpDown103;
    private NumericUpDown numericUpDown104;
    private NumericUpDown numericUpDown105;
    private NumericUpDown numericUpDown106;
    private NumericUpDown numericUpDown107;
    private NumericUpDown numericUpDown108;
    private NumericUpDown numericUpDown109;
    private NumericUpDown numericUpDown110;
    private NumericUpDown numericUpDown111;
    private Panel aux2Panel;
    public TextBox fieldTextBox31;
    private Label label187;
    private Label label188;
    private Panel aux4Panel;
    private Label label189;
    public Button HrdButton;
    public TextBox fieldTextBox32;
    private Label label190;
    private Label label191;
    public TextBox fieldTextBox33;
    private Label label192;
    public TextBox fieldTextBox34;
    private Label label193;
    public TextBox fieldTextBox35;
    public TextBox fieldTextBox36;
    private Label label194;
    private Label label195;
    private Label label196;
    private Label label197;
    private Label label198;
    private Label label199;
    /// <summary>
    /// TrackBar.Value is an int bounded by Minimum and Maximum, which default to 0 and 10.
    /// Assigning a value outside that range throws, so a stored 12 must be clamped, or the range
    /// widened, before it is applied.
    /// </summary>
    private TrackBar trackBar1;
    private Label label200;
    private ComboBox selectComboBox4;
    private Label label201;
    private ComboBox selectComboBox5;
    private Label label202;
    /// <summary>
    /// The same bounds rule applies here. ValueChanged fires on every step of a drag, so work done
    /// in that handler repeats many times during a single drag.
    /// </summary>
    private TrackBar trackBar2;
    public TextBox fieldTextBox37;
    private Label label203;
    private Label label204;
    private NumericUpDown numericUpDown112;
    private Label label205;
    public TextBox fieldTextBox38;
    public TextBox fieldTextBox39;
    public TextBox fieldTextBox40;
    /// <summary>
    /// optionCheckBox53 to optionCheckBox57 are public. Code outside the form that toggles them
    /// triggers the same CheckedChanged handlers as a user click.
    /// </summary>
    public CheckBox optionCheckBox53;
    public CheckBox optionCheckBox54;
    public CheckBox optionCheckBox55;
    public CheckBox optionCheckBox56;
    public CheckBox optionCheckBox57;
    public TextBox fieldTextBox41;
    /// <summary>
    /// These buttons start with no Click handler. Attaching the same handler twice with += makes it
    /// run twice per click.
    /// </summary>
    private Button actionButton13;
    private Button actionButton14;
    public TextBox fieldTextBox42;
    public CheckBox optionCheckBox58;
    public TextBox fieldTextBox43;
    /// <summary>
    /// This is the last declared field, and like every other control field it has no initializer.
    /// Its Click event does nothing until a handler is attached.
    /// </summary>
    private Button actionButton15;
  }
}
