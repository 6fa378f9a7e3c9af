/*
 * Lets the user choose one logbook destination out of six sources: a Win4Logbook file, a plain log
 * file, an HRD database, DXKeeper, N3FJP or Log4OM. It also lets the user edit the paths and
 * network endpoints of those sources and enter QRZ, callsign, comment and default RST data, all
 * kept in the application's Settings. On Load, the stored values fill the controls, and the stored
 * TypeOfLogging string checks one source box and sets matching boolean flags on the main window
 * given to the constructor. The checkbox MouseClick handlers and the browse and create buttons
 * keep each section's enabled state in step with the chosen source. SaveButton_Click writes
 * everything back to Settings and the main window. The test buttons try TCP, UDP, OleDb or
 * LogbookStore checks against a source, and the RST buttons and successful browses persist their
 * values at once, apart from Save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl {
	/// <summary>
	/// Diálogo de configurações das fontes de logbook e dos dados do operador.
	/// </summary>
	public class SettingsForm2 : Form {
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter;

		/// <summary>
		/// Janela aberta pelo botão do operador.
		/// </summary>
		private MainForm operatorWindow;

		/// <summary>
		/// Indica se a janela do operador foi aberta por este diálogo.
		/// </summary>
		private bool operatorWindowOpened;

		/// <summary>
		/// Primeira cor do gradiente do painel principal.
		/// </summary>
		private System.Drawing.Color gradientFirstColor;

		/// <summary>
		/// Segunda cor do gradiente do painel principal.
		/// </summary>
		private System.Drawing.Color gradientSecondColor;

		/// <summary>
		/// Each logbook source has its own panel holding a selection checkbox, its path or IP and
		/// port boxes, and a browse or test button. The handlers below disable the inputs of every
		/// section whose checkbox is cleared while another source is chosen.
		/// </summary>
		private System.Windows.Forms.Button dxKeeperTestButton;
		private System.Windows.Forms.Panel operatorPanel;
		private System.Windows.Forms.TextBox commentTextBox;
		private System.Windows.Forms.Label commentLabel;
		private System.Windows.Forms.Button operatorButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Panel dxKeeperPanel;
		private System.Windows.Forms.CheckBox dxKeeperCheckBox;
		private System.Windows.Forms.Label dxKeeperPortLabel;
		private System.Windows.Forms.Label dxKeeperIpLabel;
		private System.Windows.Forms.TextBox dxKeeperPortTextBox;
		private System.Windows.Forms.TextBox dxKeeperIpTextBox;
		private System.Windows.Forms.Label dxKeeperTitleLabel;
		private System.Windows.Forms.Label hrdTitleLabel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Panel logFilePanel;
		private System.Windows.Forms.CheckBox logFileCheckBox;
		private System.Windows.Forms.Label logFileEnableLabel;
		private System.Windows.Forms.TextBox logFilePathTextBox;
		private System.Windows.Forms.Button createLogFileButton;
		private System.Windows.Forms.Label logFileTitleLabel;
		private System.Windows.Forms.Button hrdBrowseButton;
		private System.Windows.Forms.TextBox hrdPathTextBox;
		private System.Windows.Forms.Panel hrdPanel;
		private System.Windows.Forms.Button hrdTestButton;
		private System.Windows.Forms.CheckBox hrdCheckBox;
		private System.Windows.Forms.Label hrdEnableLabel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.TextBox operatorCallsignTextBox;
		private System.Windows.Forms.Label operatorCallsignLabel;
		private System.Windows.Forms.TextBox stationCallsignTextBox;
		private System.Windows.Forms.Label stationCallsignLabel;
		/// <summary>
		/// Este campo é salvo como “QRZPassword”.
		/// </summary>
		private System.Windows.Forms.TextBox qrzPasswordTextBox;
		private System.Windows.Forms.Label qrzPasswordLabel;
		/// <summary>
		/// Este campo é salvo como “QRZUserID”.
		/// </summary>
		private System.Windows.Forms.TextBox qrzUserIdTextBox;
		private System.Windows.Forms.Label qrzUserIdLabel;
		private System.Windows.Forms.Label operatorTitleLabel;
		private System.Windows.Forms.Panel n3fjpPanel;
		private System.Windows.Forms.Button n3fjpTestButton;
		private System.Windows.Forms.CheckBox n3fjpCheckBox;
		private System.Windows.Forms.Label n3fjpPortLabel;
		private System.Windows.Forms.Label n3fjpIpLabel;
		private System.Windows.Forms.TextBox n3fjpPortTextBox;
		private System.Windows.Forms.TextBox n3fjpIpTextBox;
		private System.Windows.Forms.Label n3fjpTitleLabel;
		private System.Windows.Forms.Panel buttonsPanel;
		/// <summary>
		/// Painel que contém todo o layout do formulário.
		/// </summary>
		private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.Label defaultRstLabel;
		private System.Windows.Forms.RadioButton rstRadioButton1;
		private System.Windows.Forms.RadioButton rstRadioButton2;
		private System.Windows.Forms.Label rstHintLabel;
		private System.Windows.Forms.Panel log4OmPanel;
		private System.Windows.Forms.CheckBox log4OmCheckBox;
		private System.Windows.Forms.Label log4OmPortLabel;
		private System.Windows.Forms.Label log4OmIpLabel;
		private System.Windows.Forms.TextBox log4OmPortTextBox;
		private System.Windows.Forms.TextBox log4OmIpTextBox;
		private System.Windows.Forms.Label log4OmTitleLabel;
		private System.Windows.Forms.Button log4OmTestButton;
		private System.Windows.Forms.Panel win4LogbookPanel;
		private System.Windows.Forms.Button win4LogbookCheckButton;
		private System.Windows.Forms.CheckBox win4LogbookCheckBox;
		private System.Windows.Forms.Label win4LogbookEnableLabel;
		private System.Windows.Forms.TextBox win4LogbookPathTextBox;
		private System.Windows.Forms.Button win4LogbookBrowseButton;
		private System.Windows.Forms.Label win4LogbookTitleLabel;
		/// <summary>
		/// Este campo é salvo como “HRDVersion69”.
		/// </summary>
		private CheckBox hrdVersion69CheckBox;
		/// <summary>
		/// Referência à janela principal, atualizada com as opções escolhidas neste diálogo.
		/// </summary>
		private MainForm9 mainWindow = null;

		/// <summary>
		/// Comando enviado no teste de conexão do Log4OM.
		/// </summary>
		private string log4OmTestCommand = StringTable.Get(136206);

		/// <summary>
		/// Componentes do designer.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Recebe a janela principal que será atualizada pelas configurações.
		/// </summary>
		public SettingsForm2( MainForm9 owner ) {
			// InitializeComponent must run first: it creates every control that the Load and click
			// handlers touch, and it wires those handlers to the form's events.
			InitializeComponent();
			// Load, Save and the operator button all dereference this reference, so the owner
			// passed in must not be null.
			this.mainWindow = owner;
		}
		/// <summary>
		/// Eventos do carregamento desse diálogo.
		/// </summary>
		private void SettingsForm2_Load( object sender, EventArgs e ) {
			// Every stored value is copied into its box here. The texts the designer gave the IP,
			// port and HRD path boxes are overwritten by whatever Settings currently holds.
			hrdVersion69CheckBox.Checked = Properties.Settings.Default.HRDVersion69;
			hrdPathTextBox.Text = Properties.Settings.Default.HRDPath;
			win4LogbookPathTextBox.Text = Properties.Settings.Default.Win4LogbookPath;
			dxKeeperIpTextBox.Text = Properties.Settings.Default.DXKeeperIP;
			dxKeeperPortTextBox.Text = Properties.Settings.Default.DXKeeperPort;
			n3fjpIpTextBox.Text = Properties.Settings.Default.N3FJPIP;
			n3fjpPortTextBox.Text = Properties.Settings.Default.N3FJPPort;
			log4OmIpTextBox.Text = Properties.Settings.Default.Log4OmIP;
			log4OmPortTextBox.Text = Properties.Settings.Default.Log4OmPort;
			qrzUserIdTextBox.Text = Properties.Settings.Default.QRZUserID;
			qrzPasswordTextBox.Text = Properties.Settings.Default.QRZPassword;
			stationCallsignTextBox.Text = Properties.Settings.Default.StationCallsign;
			operatorCallsignTextBox.Text = Properties.Settings.Default.OperatorCallsign;
			commentTextBox.Text = Properties.Settings.Default.LogBookRecordComment;

			// Only an exact match with the first button's text value checks button 1, and any
			// other stored value selects button 2. RstRadioButton1_Click stores this same
			// string-table entry, so the round trip through Settings holds.
			if( Properties.Settings.Default.DefaultTerminalRST == StringTable.Get(132272) ) {
				this.rstRadioButton1.Checked = true;
				this.rstRadioButton2.Checked = false;
			}
			else {
				this.rstRadioButton1.Checked = false;
				this.rstRadioButton2.Checked = true;
			}

			//Se atualiza o checkbox da fonte selecionada, segundo o logbook indicado no arquivo de configurações.
			string lbook = Properties.Settings.Default.TypeOfLogging;
			// Each recognised TypeOfLogging key checks one source box and raises one of the main
			// window's six flags: Win4Logbook maps to adifLog, the log file to isRadioConnected,
			// HRD to contestLog, DXKeeper to cabrilloLog, N3FJP to hamLog and Log4OM to dxccLog.
			// The flags change on the main window as soon as the dialog loads, even if it is then
			// closed without saving.
			if( lbook == StringTable.Get(132279) ) {
				win4LogbookCheckBox.Checked = true;
				this.mainWindow.adifLog = true;
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
			}
			else if( lbook == StringTable.Get(132302) ) {
				logFileCheckBox.Checked = true;
				this.mainWindow.isRadioConnected = true;
				this.mainWindow.adifLog = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
			}
			else if( lbook == StringTable.Get(132311) ) {
				hrdCheckBox.Checked = true;
				this.mainWindow.adifLog = false;
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = true;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
			}
			else if( lbook == StringTable.Get(132318) ) {
				dxKeeperCheckBox.Checked = true;
				this.mainWindow.adifLog = false;
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = true;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
			}
			else if( lbook == StringTable.Get(132335) ) {
				n3fjpCheckBox.Checked = true;
				this.mainWindow.adifLog = false;
				this.mainWindow.hamLog = true;
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.dxccLog = false;
			}
			else if( lbook == StringTable.Get(132346) ) {
				// Besides its own flag, the Log4OM branch also clears the N3FJP box. It is the
				// only branch here that touches another source's checkbox.
				log4OmCheckBox.Checked = true;
				this.mainWindow.adifLog = false;
				this.mainWindow.dxccLog = true;
				this.n3fjpCheckBox.Checked = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
			}
			else if( lbook == StringTable.Get(132359) ) {
				// The "none" key clears all six flags and checks no box. A stored value matching
				// no key runs no branch at all, so the main window keeps its previous flags and
				// every source box stays unchecked as the designer left it.
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.adifLog = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.dxccLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.cabrilloLog = false;
			}

			// This second pass enables the chosen source's section and disables the rest. It tests
			// the main window flags for Win4Logbook, the log file and Log4OM, but the checkbox
			// states for HRD, DXKeeper and N3FJP. The order is adifLog, isRadioConnected, dxccLog,
			// then the three boxes, so a flag left true earlier wins over a box checked above.
			if( this.mainWindow.adifLog ) {
				//Se Win4Logbook for selecionado, ativar toda a seção para Configurações do Win4Logbook e desativar todas as outras fontes de logging
				win4LogbookCheckBox.Checked = true;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
			}
			else if( this.mainWindow.isRadioConnected ) {
				//Se o arquivo de log for selecionado, ativar toda a seção do arquivo de log e desativar todas as outras fontes de logging.
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				logFileCheckBox.Checked = true;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
			}
			else if( this.mainWindow.dxccLog ) {
				//Se Log4OM for selecionado, ativar toda seção para Configurações do Log4OM e desativar todas as outras fontes de logging.
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				log4OmCheckBox.Checked = true;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
			}
			else if( hrdCheckBox.Checked ) {
				//Se HRD Logbook for escolhido, ativar toda a seção HRD Logbook e desativar todas as outras fontes de logging
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = true;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
			}
			else if( dxKeeperCheckBox.Checked ) {
				//Se DXLab DXKeeper for escolhido, ativar toda a seção do DXLab DXKeeper e desativar todas as outras fontes de logging
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = true;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
			}
			else if( n3fjpCheckBox.Checked ) {
				//Se N3FJP´s Amateur Contact Log for escolhido, ativar toda a seção de N3FJP´s Amateur Contact Log e desativar todas as outras fontes de logging
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = true;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
			}
			else {
				//Please select an application 
				win4LogbookCheckBox.Checked = false;
				// With no source chosen, the log file, HRD, DXKeeper and N3FJP inputs are enabled
				// so one can be set up. The Win4Logbook and Log4OM inputs stay disabled until
				// their checkbox is clicked.
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
			}
		}
		/// <summary>
		/// Eventos de clique do botão de salvar.
		/// </summary>
		private void SaveButton_Click( object sender, EventArgs e ) {
			//Configurações XML
			if( hrdVersion69CheckBox.Checked ) {
				// The version flag is stored whichever source is chosen, so the HRD test and the
				// next Load see the same choice.
				Properties.Settings.Default.HRDVersion69 = true;
			}
			else {
				Properties.Settings.Default.HRDVersion69 = false;
			}
			// The chosen source is found by testing the boxes in a fixed order: Win4Logbook, log
			// file, Log4OM, HRD, DXKeeper, N3FJP. If more than one box were checked, the first in
			// this order would win. Each branch stores its key in TypeOfLogging, raises the
			// matching main window flag, clears the other five and saves.
			if( win4LogbookCheckBox.Checked ) {
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132279);
				// Win4Logbook and the plain log file are the only sources whose path is handed to
				// the main window as LogFilePath. Those two branches and Log4OM also turn
				// IncludeHeader on, while HRD, DXKeeper, N3FJP and none leave it unchanged.
				this.mainWindow.LogFilePath = win4LogbookPathTextBox.Text;
				this.mainWindow.adifLog = true;
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
				this.mainWindow.IncludeHeader = true;
				Properties.Settings.Default.Save();
			}
			else if( logFileCheckBox.Checked ) {
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132302);
				this.mainWindow.LogFilePath = logFilePathTextBox.Text;
				this.mainWindow.isRadioConnected = true;
				this.mainWindow.adifLog = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
				this.mainWindow.IncludeHeader = true;
				Properties.Settings.Default.Save();
			}
			else if( log4OmCheckBox.Checked ) {
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132346);
				this.mainWindow.dxccLog = true;
				this.mainWindow.hamLog = false;
				this.mainWindow.adifLog = false;
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.IncludeHeader = true;
				Properties.Settings.Default.Save();
			}
			else if( hrdCheckBox.Checked ) {
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132311);
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.contestLog = true;
				this.mainWindow.adifLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
				Properties.Settings.Default.Save();
			}
			else if( dxKeeperCheckBox.Checked ) {
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132318);
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.adifLog = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = true;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
				Properties.Settings.Default.Save();
			}
			else if( n3fjpCheckBox.Checked ) {
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132335);
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.adifLog = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = true;
				this.mainWindow.dxccLog = false;
				Properties.Settings.Default.Save();
			}
			else {
				// With no box checked, the "none" key is stored and all six flags are cleared;
				// Load maps this back to a dialog with no source checked.
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132359);
				this.mainWindow.isRadioConnected = false;
				this.mainWindow.adifLog = false;
				this.mainWindow.contestLog = false;
				this.mainWindow.cabrilloLog = false;
				this.mainWindow.hamLog = false;
				this.mainWindow.dxccLog = false;
				Properties.Settings.Default.Save();
			}

			// The remaining fields are written whatever source was chosen, so the paths and
			// endpoints of inactive sources are kept for later. The main window receives the
			// comment, the QRZ credentials and both callsigns; the station callsign goes to its
			// Address member and the operator callsign to City.
			this.mainWindow.Comments = commentTextBox.Text;
			Properties.Settings.Default.LogBookRecordComment = commentTextBox.Text;
			Properties.Settings.Default.HRDPath = hrdPathTextBox.Text;
			Properties.Settings.Default.DXKeeperIP = dxKeeperIpTextBox.Text;
			Properties.Settings.Default.DXKeeperPort = dxKeeperPortTextBox.Text;
			Properties.Settings.Default.N3FJPIP = n3fjpIpTextBox.Text;
			Properties.Settings.Default.N3FJPPort = n3fjpPortTextBox.Text;
			Properties.Settings.Default.Win4LogbookPath = win4LogbookPathTextBox.Text;
			Properties.Settings.Default.QRZUserID = qrzUserIdTextBox.Text;
			this.mainWindow.qrzUserId = qrzUserIdTextBox.Text;
			Properties.Settings.Default.QRZPassword = qrzPasswordTextBox.Text;
			this.mainWindow.qrzPassword = qrzPasswordTextBox.Text;
			Properties.Settings.Default.StationCallsign = stationCallsignTextBox.Text;
			this.mainWindow.Address = stationCallsignTextBox.Text;
			Properties.Settings.Default.OperatorCallsign = operatorCallsignTextBox.Text;
			this.mainWindow.City = operatorCallsignTextBox.Text;
			// Log4OmIP and Log4OmPort reach Log4OmTestButton_Click only through this save, because
			// that test reads Settings rather than the text boxes.
			Properties.Settings.Default.Log4OmIP = log4OmIpTextBox.Text;
			Properties.Settings.Default.Log4OmPort = log4OmPortTextBox.Text;
			// This last Save persists all the fields above. The Save inside the branch earlier
			// covered only TypeOfLogging and HRDVersion69 at that point.
			Properties.Settings.Default.Save();

			// Close raises FormClosing, which also closes the operator window if this dialog
			// opened one.
			this.Close();
		}
		/// <summary>
		/// Eventos de clique das chaves seletoras de fonte de banco de dados dos logbooks.
		/// </summary>
		private void Win4LogbookCheckBox_MouseClick( object sender, MouseEventArgs e ) {
			// MouseClick is raised after the click has already toggled Checked, so this test reads
			// the new state. When checked, Win4Logbook becomes the only source and every other
			// section is disabled. When cleared, all boxes are cleared and every section is
			// enabled. Nothing is persisted here; TypeOfLogging changes only on Save or in the
			// browse and create handlers.
			if( win4LogbookCheckBox.Checked ) {
				win4LogbookCheckBox.Checked = true;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
			}
			else {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
			}
		}
		/// <summary>
		/// Eventos de clique das chaves seletoras de fonte de banco de dados dos logbooks.
		/// </summary>
		private void LogFileCheckBox_MouseClick( object sender, MouseEventArgs e ) {
			// This handler tests the Win4Logbook box before its own. While Win4Logbook is checked,
			// a click here moves the choice to the log file and forces logFileCheckBox back on,
			// even if the click had just cleared it. Only otherwise does the log file box's new
			// state choose between selecting the log file and the no-source state.
			if( win4LogbookCheckBox.Checked ) {
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				logFileCheckBox.Checked = true;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
			}
			else if( logFileCheckBox.Checked ) {
				logFileCheckBox.Checked = true;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
			}
			else {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
			}
		}
		/// <summary>
		/// Eventos de clique das chaves seletoras de fonte de banco de dados dos logbooks.
		/// </summary>
		private void HrdCheckBox_MouseClick( object sender, MouseEventArgs e ) {
			// Same pattern keyed on the HRD box. The cleared branch re-enables the log file,
			// Win4Logbook, HRD, DXKeeper and Log4OM sections, but does not touch the N3FJP box or
			// its inputs.
			if( hrdCheckBox.Checked ) {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = true;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
			}
			else {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
			}
		}
		/// <summary>
		/// Eventos de clique das chaves seletoras de fonte de banco de dados dos logbooks.
		/// </summary>
		private void DxKeeperCheckBox_MouseClick( object sender, MouseEventArgs e ) {
			// Same pattern keyed on the DXKeeper box: checked makes DXKeeper the only source, and
			// cleared returns every section to the enabled, no-source state.
			if( dxKeeperCheckBox.Checked ) {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = true;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
			}
			else {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
			}
		}
		/// <summary>
		/// Eventos de clique das chaves seletoras de fonte de banco de dados dos logbooks.
		/// </summary>
		private void N3fjpCheckBox_MouseClick( object sender, MouseEventArgs e ) {
			// Same pattern keyed on the N3FJP box, covering all six sections in both branches.
			if( n3fjpCheckBox.Checked ) {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = true;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
			}
			else {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
			}
		}
		/// <summary>
		/// Eventos de clique das chaves seletoras de fonte de banco de dados dos logbooks.
		/// </summary>
		private void Log4OmCheckBox_MouseClick( object sender, MouseEventArgs e ) {
			// Same pattern keyed on the Log4OM box. Like the others, it only changes the controls;
			// the source is stored when Save runs.
			if( log4OmCheckBox.Checked ) {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = false;
				n3fjpPortTextBox.Enabled = false;
				n3fjpTestButton.Enabled = false;
				log4OmCheckBox.Checked = true;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = false;
				win4LogbookBrowseButton.Enabled = false;
				win4LogbookCheckButton.Enabled = false;
			}
			else {
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				n3fjpCheckBox.Checked = false;
				n3fjpIpTextBox.Enabled = true;
				n3fjpPortTextBox.Enabled = true;
				n3fjpTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmIpTextBox.Enabled = true;
				log4OmPortTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
				win4LogbookCheckBox.Checked = false;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
			}
		}
		/// <summary>
		/// Eventos de clique dos botões das seções de caminho de arquivos de database.
		/// </summary>
		private void HrdBrowseButton_Click( object sender, EventArgs e ) {
			// Both browse buttons share the one openFileDialog, and its FileName keeps the last
			// file chosen through either of them.
			DialogResult result = openFileDialog.ShowDialog();

			// On OK, the file path goes to both the box and Settings, HRD becomes the chosen
			// source, and TypeOfLogging is saved at once, apart from the Save button. This branch
			// leaves the Win4Logbook and N3FJP checkboxes as they were.
			if( result == DialogResult.OK ) {
				hrdPathTextBox.Text = openFileDialog.FileName;
				Properties.Settings.Default.HRDPath = hrdPathTextBox.Text;

				hrdCheckBox.Checked = true;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = true;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132311);
				Properties.Settings.Default.Save();
			}
			else {
				// On cancel, the "none" key is assigned to TypeOfLogging but not saved here. It
				// reaches disk only with the next Settings.Save call, such as from Save, an RST
				// click or the HRD test.
				MessageBox.Show(StringTable.Get(132368));
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132359);
			}
		}
		/// <summary>
		/// Eventos de clique dos botões das seções de caminho de arquivos de database.
		/// </summary>
		private void Win4LogbookBrowseButton_Click( object sender, EventArgs e ) {
			DialogResult result = openFileDialog.ShowDialog();
			// Mirrors the HRD browse handler for the Win4Logbook file: on OK, Settings gets the
			// path and the Win4Logbook key and is saved at once, while the N3FJP section is left
			// untouched.
			if( result == DialogResult.OK ) {
				win4LogbookPathTextBox.Text = openFileDialog.FileName;
				Properties.Settings.Default.Win4LogbookPath = win4LogbookPathTextBox.Text;

				win4LogbookCheckBox.Checked = true;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = false;
				logFilePathTextBox.Enabled = false;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132279);
				Properties.Settings.Default.Save();
			}
			else {
				// Cancelling works as in the HRD handler: the boxes handled here are cleared,
				// their sections enabled, and the "none" key is set in memory only.
				MessageBox.Show(StringTable.Get(132368));
				win4LogbookCheckBox.Checked = false;
				win4LogbookBrowseButton.Enabled = true;
				win4LogbookPathTextBox.Enabled = true;
				win4LogbookCheckButton.Enabled = true;
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132359);
			}
		}
		/// <summary>
		/// Evento de clique do botão criar.
		/// </summary>
		private void CreateLogFileButton_Click( object sender, EventArgs e ) {
			DialogResult result = DialogResult.None;
			// The default extension and filter are set from the string table on every click, just
			// before the save dialog is shown.
			saveFileDialog.DefaultExt = StringTable.Get(132455);
			saveFileDialog.Filter = StringTable.Get(132466);
			result = saveFileDialog.ShowDialog();
			if( result == DialogResult.OK ) {
				//Cria o arquivo vazio. Em seguida simplesmente fecha.
				StreamWriter writer = new StreamWriter( saveFileDialog.FileName, false );
				// With append set to false, an existing file of that name is truncated, and
				// WriteLine of an empty literal leaves only a line break in it. Dispose flushes
				// and closes the file before its path is used elsewhere.
				writer.WriteLine( "" );
				writer.Dispose();

				logFilePathTextBox.Text = saveFileDialog.FileName;
				// The new path goes straight to the main window's LogFilePath, so the main window
				// holds it even if the dialog is closed without Save. The TypeOfLogging key set
				// below is not saved in this handler.
				this.mainWindow.LogFilePath = saveFileDialog.FileName;

				logFileCheckBox.Checked = true;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = false;
				hrdPathTextBox.Enabled = false;
				hrdTestButton.Enabled = false;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = false;
				log4OmIpTextBox.Enabled = false;
				log4OmTestButton.Enabled = false;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = false;
				dxKeeperPortTextBox.Enabled = false;
				dxKeeperTestButton.Enabled = false;
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132302);
			}
			else {
				// On cancel, the main window's LogFilePath is cleared and TypeOfLogging is set to
				// the "none" key in memory only.
				MessageBox.Show(StringTable.Get(132497));
				logFileCheckBox.Checked = false;
				createLogFileButton.Enabled = true;
				logFilePathTextBox.Enabled = true;
				hrdCheckBox.Checked = false;
				hrdBrowseButton.Enabled = true;
				hrdPathTextBox.Enabled = true;
				hrdTestButton.Enabled = true;
				dxKeeperCheckBox.Checked = false;
				dxKeeperIpTextBox.Enabled = true;
				dxKeeperPortTextBox.Enabled = true;
				dxKeeperTestButton.Enabled = true;
				log4OmCheckBox.Checked = false;
				log4OmPortTextBox.Enabled = true;
				log4OmIpTextBox.Enabled = true;
				log4OmTestButton.Enabled = true;
				this.mainWindow.LogFilePath = "";
				Properties.Settings.Default.TypeOfLogging = StringTable.Get(132359);
			}
		}
		/// <summary>
		/// Testa a conexão TCP com o DXLab DXKeeper usando o IP e a porta informados.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DxKeeperTestButton_Click( object sender, EventArgs e ) {
			// The address and port are parsed inside the try. Text that is not an IP address or a
			// number ends in the failure message, as do socket errors from connect, send or
			// receive.
			Socket socket = new Socket( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );
			// The test command is one string-table entry, sent as ASCII bytes.
			string command = StringTable.Get(132586);

			try {
				IPEndPoint endPoint = new IPEndPoint( IPAddress.Parse( dxKeeperIpTextBox.Text ), Convert.ToInt32( dxKeeperPortTextBox.Text ) );
				socket.Connect( endPoint );
				int sentBytes = socket.Send( Encoding.ASCII.GetBytes( command ) );
				byte[] buffer = new byte[1024];
				// Receive reads at most 1024 bytes in one call, and no ReceiveTimeout is set on
				// this socket, so it waits until the peer sends data or closes. The reply is
				// decoded but not inspected; returning from Receive is enough to show the success
				// message.
				int receivedBytes = socket.Receive( buffer );
				string response = Encoding.ASCII.GetString( buffer, 0, receivedBytes );

				DialogResult okResult = MessageBox.Show( StringTable.Get(132984) );
				socket.Close();
			}
			catch( SocketException ) {
				DialogResult errorResult = MessageBox.Show( StringTable.Get(133075) );
			}
			catch( FormatException ) {
				DialogResult errorResult = MessageBox.Show( StringTable.Get(133075) );
			}
		}
		/// <summary>
		/// Testa a conexão TCP com o N3FJP usando o IP e a porta informados.
		/// </summary>
		private void N3fjpTestButton_Click( object sender, EventArgs e ) {
			try {
				// The IP text is upper-cased and compared with one string-table entry. On a match,
				// it is replaced by the entry the designer also uses as the default IP text. The
				// replacement stays in the box, so a later Save stores it.
				if( n3fjpIpTextBox.Text.ToUpper() == StringTable.Get(133132) ) {
					n3fjpIpTextBox.Text = StringTable.Get(133151);
				}

				IPEndPoint endPoint = new IPEndPoint( IPAddress.Parse( n3fjpIpTextBox.Text ), Convert.ToInt32( n3fjpPortTextBox.Text ) );

				Socket socket = new Socket( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );

				// With a 2000 ms ReceiveTimeout, a peer that never answers ends in a
				// SocketException after two seconds, which the catch below turns into the failure
				// message.
				socket.ReceiveTimeout = 2000;

				StringBuilder sb = new StringBuilder();
				sb.Append( StringTable.Get(133170) );
				socket.Connect( endPoint );

				// The request is a single string-table entry, sent as ASCII bytes over the
				// connected socket.
				int sentBytes = socket.Send( Encoding.ASCII.GetBytes( sb.ToString() ) );
				byte[] buffer = new byte[256];
				// Only the first Receive is judged, up to 256 bytes of the reply.
				int receivedBytes = socket.Receive( buffer );
				string response = Encoding.ASCII.GetString( buffer, 0, receivedBytes );

				//O texto da mensagem de resposta recebida será avaliado para sabermos se o teste retornou sucesso ou não.
				if( response.Contains( StringTable.Get(132335) ) ) {
					//O teste é considerado bem sucedido.
					MessageBox.Show( StringTable.Get(133215) );
				}
				else {
					// The success test looks for the same string-table entry that is stored as the
					// N3FJP TypeOfLogging key. A reply without it shows the same message used
					// below for socket and format errors.
					DialogResult failResult = MessageBox.Show( StringTable.Get(133244) );
				}

				socket.Close();
			}
			catch( SocketException ) {
				DialogResult errorResult = MessageBox.Show( StringTable.Get(133244) );
			}
			catch( FormatException ) {
				DialogResult errorResult = MessageBox.Show( StringTable.Get(133244) );
			}
		}
		/// <summary>
		/// Testa a conexão UDP com o Log4OM usando o IP e a porta salvos nas configurações.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Log4OmTestButton_Click( object sender, EventArgs e ) {
			// The command comes from the log4OmTestCommand field, which is read once from the
			// string table when the form is created.
			StringBuilder sb = new StringBuilder();
			sb.Append( this.log4OmTestCommand );
			try {
				UdpClient u = new UdpClient();
				// The endpoint comes from Settings, not from the IP and port boxes, so edited
				// values are tested only after Save has stored them. Any exception from parsing,
				// connecting, sending or receiving ends in the catch at the bottom.
				int port = Convert.ToInt32( Properties.Settings.Default.Log4OmPort );
				IPAddress ipAddr = IPAddress.Parse( Properties.Settings.Default.Log4OmIP );

				// ReuseAddress and the 3000 ms ReceiveTimeout are set on the underlying socket
				// before Connect. The timeout makes a silent peer raise a SocketException after
				// three seconds.
				u.Client.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true );
				u.Client.ReceiveTimeout = 3000;

				// For UDP, Connect sends nothing. It fixes the default remote endpoint used by
				// Send and limits Receive to datagrams from that endpoint.
				u.Connect( ipAddr, port );

				byte[] binaryData = Encoding.ASCII.GetBytes( sb.ToString() );

				int result = u.Send( binaryData, binaryData.Length );

				IPEndPoint endp = new IPEndPoint( IPAddress.Any, 0 );
				// Receive overwrites endp with the address the datagram came from.
				binaryData = u.Receive( ref endp );
				string receivedString = Encoding.ASCII.GetString( binaryData, 0, binaryData.Length );
				// A reply without the expected text shows no message at all; only a matching reply
				// or an exception gives the user feedback.
				if( receivedString.Contains( StringTable.Get(5820) ) ) {
					MessageBox.Show( StringTable.Get(133215) );
				}
			}
			catch( Exception ) {
				MessageBox.Show( StringTable.Get(133313) );
			}
		}
		/// <summary>
		/// Salva o caminho do HRD e testa a abertura do logbook.
		/// </summary>
		private void HrdTestButton_Click( object sender, EventArgs e ) {
			// The path and version flag are saved before testing, so the test reads back exactly
			// what is now persisted.
			Properties.Settings.Default.HRDPath = hrdPathTextBox.Text;
			Properties.Settings.Default.HRDVersion69 = hrdVersion69CheckBox.Checked;
			Properties.Settings.Default.Save();

			string loglocation = Properties.Settings.Default.HRDPath;
			// With the version flag set, the check goes through LogbookStore.ValidateLogbookAt,
			// and its own message is shown on success. Otherwise the path is opened through OleDb,
			// which first needs the ACE provider.
			if( Properties.Settings.Default.HRDVersion69 ) {
				LogbookStore.OperationResult validation = LogbookStore.ValidateLogbookAt( loglocation );
				if( validation.Success ) {
					MessageBox.Show( validation.Message );
				}
				else {
					MessageBox.Show( StringTable.Get(133649) );
				}
			}
			else if( !MainForm9.AceProviderInstalled() ) {
				// A missing provider shows the same message as a failed open below.
				MessageBox.Show( StringTable.Get(134046) );
			}
			else {
				// The connection string is the stored path placed between two string-table parts.
				string connStr =
					StringTable.Get(133849)
					+ loglocation
					+ StringTable.Get(133942);

				System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection( connStr );
				try {
					// Opening the connection is the whole test. The connection is closed right
					// after the success message, and any exception from Open lands in the catch.
					connection.Open();
					MessageBox.Show( StringTable.Get(134017) );
					connection.Close();
				}
				catch( Exception ) {
					DialogResult errorResult = MessageBox.Show( StringTable.Get(134046) );
				}
			}
		}
		/// <summary>
		/// Eventos de clique dos botões localizados no rodapé (apenas “Fechar” nesse caso).
		/// </summary>
		private void CloseButton_Click( object sender, EventArgs e ) {
			this.Close();
		}
		/// <summary>
		/// Eventos de clique dos botões localizados no rodapé (“Operador”).
		/// </summary>
		private void OperatorButton_Click( object sender, EventArgs e ) {
			// Each click creates a new window from the main window's channelSelector and replaces
			// this field, so FormClosing later closes only the most recent one. The flag stays
			// true once set.
			this.operatorWindowOpened = true;
			this.operatorWindow = new MainForm(this.mainWindow.channelSelector);
			this.operatorWindow.Show();
		}
		/// <summary>
		/// Fecha a janela do operador, se aberta, ao fechar este diálogo.
		/// </summary>
		private void SettingsForm2_FormClosing( object sender, FormClosingEventArgs e ) {
			// The flag keeps Close from being called when no operator window was created from this
			// dialog.
			if( this.operatorWindowOpened ) {
				this.operatorWindow.Close();
			}
		}
		/// <summary>
		/// O evento “Shown” guarda as cores do gradiente do painel principal.
		/// </summary>
		private void SettingsForm2_Shown( object sender, EventArgs e ) {
			Color[] colors = new Color[4];
			// ColorPalette.LoadSkin is given mainPanel and returns a colour array. Its first two
			// entries are kept as the gradient pair, so the array must hold at least two colours
			// or the indexing throws.
			colors = ColorPalette.LoadSkin( this.mainPanel );
			this.gradientFirstColor = colors[0];
			this.gradientSecondColor = colors[1];
		}
		/// <summary>
		/// Salva o primeiro valor de RST padrão.
		/// </summary>
		private void RstRadioButton1_Click( object sender, EventArgs e ) {
			if( this.rstRadioButton1.Checked ) {
				// RST clicks save DefaultTerminalRST at once, apart from Save. The value stored is
				// the same string-table entry shown as this button's text, which Load compares
				// against.
				Properties.Settings.Default.DefaultTerminalRST = StringTable.Get(132272);
				Properties.Settings.Default.Save();
			}
		}
		/// <summary>
		/// Salva o segundo valor de RST padrão.
		/// </summary>
		private void RstRadioButton2_Click( object sender, EventArgs e ) {
			if( this.rstRadioButton2.Checked ) {
				// The second button stores its own text entry. Load treats any value other than
				// the first button's as this choice.
				Properties.Settings.Default.DefaultTerminalRST = StringTable.Get(134097);
				Properties.Settings.Default.Save();
			}
		}
		private void OperatorPanel_Paint( object sender, PaintEventArgs e ) {

		}
		/// <summary>
		/// Verifica o arquivo do Win4Logbook informado.
		/// </summary>
		private void Win4LogbookCheckButton_Click( object sender, EventArgs e )
        {
			// Only the Win4Logbook path text is checked, through LogbookStore.ValidateLogbookFile.
			// The result's message is not shown; the user sees one of two fixed texts depending on
			// Success.
			LogbookStore.OperationResult dd = LogbookStore.ValidateLogbookFile( win4LogbookPathTextBox.Text );
			if( dd.Success ) {
				DialogResult okResult = MessageBox.Show( StringTable.Get(134104) );
			}
			else {
				DialogResult errorResult = MessageBox.Show( StringTable.Get(134147) );
			}
		}
		/// <summary>
		/// Libera os recursos usados.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is disposed only when disposing is true and it exists. base.Dispose then
			// releases the form and its child controls.
			if( disposing && components != null ) {
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Método do designer que cria e posiciona os controles.
		/// </summary>
		private void InitializeComponent() {
			this.dxKeeperTestButton = new System.Windows.Forms.Button();
			this.operatorPanel = new System.Windows.Forms.Panel();
			this.rstHintLabel = new System.Windows.Forms.Label();
			this.defaultRstLabel = new System.Windows.Forms.Label();
			this.rstRadioButton1 = new System.Windows.Forms.RadioButton();
			this.rstRadioButton2 = new System.Windows.Forms.RadioButton();
			this.operatorCallsignTextBox = new System.Windows.Forms.TextBox();
			this.operatorCallsignLabel = new System.Windows.Forms.Label();
			this.stationCallsignTextBox = new System.Windows.Forms.TextBox();
			this.stationCallsignLabel = new System.Windows.Forms.Label();
			this.qrzPasswordTextBox = new System.Windows.Forms.TextBox();
			this.qrzPasswordLabel = new System.Windows.Forms.Label();
			this.qrzUserIdTextBox = new System.Windows.Forms.TextBox();
			this.qrzUserIdLabel = new System.Windows.Forms.Label();
			this.operatorTitleLabel = new System.Windows.Forms.Label();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.commentLabel = new System.Windows.Forms.Label();
			this.operatorButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.dxKeeperPanel = new System.Windows.Forms.Panel();
			this.dxKeeperCheckBox = new System.Windows.Forms.CheckBox();
			this.dxKeeperPortLabel = new System.Windows.Forms.Label();
			this.dxKeeperIpLabel = new System.Windows.Forms.Label();
			this.dxKeeperPortTextBox = new System.Windows.Forms.TextBox();
			this.dxKeeperIpTextBox = new System.Windows.Forms.TextBox();
			this.dxKeeperTitleLabel = new System.Windows.Forms.Label();
			this.hrdTitleLabel = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.logFilePanel = new System.Windows.Forms.Panel();
			this.logFileCheckBox = new System.Windows.Forms.CheckBox();
			this.logFileEnableLabel = new System.Windows.Forms.Label();
			this.logFilePathTextBox = new System.Windows.Forms.TextBox();
			this.createLogFileButton = new System.Windows.Forms.Button();
			this.logFileTitleLabel = new System.Windows.Forms.Label();
			this.hrdBrowseButton = new System.Windows.Forms.Button();
			this.hrdPathTextBox = new System.Windows.Forms.TextBox();
			this.hrdPanel = new System.Windows.Forms.Panel();
			this.hrdVersion69CheckBox = new System.Windows.Forms.CheckBox();
			this.hrdTestButton = new System.Windows.Forms.Button();
			this.hrdCheckBox = new System.Windows.Forms.CheckBox();
			this.hrdEnableLabel = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.n3fjpPanel = new System.Windows.Forms.Panel();
			this.n3fjpTestButton = new System.Windows.Forms.Button();
			this.n3fjpCheckBox = new System.Windows.Forms.CheckBox();
			this.n3fjpPortLabel = new System.Windows.Forms.Label();
			this.n3fjpIpLabel = new System.Windows.Forms.Label();
			this.n3fjpPortTextBox = new System.Windows.Forms.TextBox();
			this.n3fjpIpTextBox = new System.Windows.Forms.TextBox();
			this.n3fjpTitleLabel = new System.Windows.Forms.Label();
			this.buttonsPanel = new System.Windows.Forms.Panel();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.win4LogbookPanel = new System.Windows.Forms.Panel();
			this.win4LogbookCheckButton = new System.Windows.Forms.Button();
			this.win4LogbookCheckBox = new System.Windows.Forms.CheckBox();
			this.win4LogbookEnableLabel = new System.Windows.Forms.Label();
			this.win4LogbookPathTextBox = new System.Windows.Forms.TextBox();
			this.win4LogbookBrowseButton = new System.Windows.Forms.Button();
			this.win4LogbookTitleLabel = new System.Windows.Forms.Label();
			this.log4OmPanel = new System.Windows.Forms.Panel();
			this.log4OmTestButton = new System.Windows.Forms.Button();
			this.log4OmCheckBox = new System.Windows.Forms.CheckBox();
			this.log4OmPortLabel = new System.Windows.Forms.Label();
			this.log4OmIpLabel = new System.Windows.Forms.Label();
			this.log4OmPortTextBox = new System.Windows.Forms.TextBox();
			this.log4OmIpTextBox = new System.Windows.Forms.TextBox();
			this.log4OmTitleLabel = new System.Windows.Forms.Label();
			this.operatorPanel.SuspendLayout();
			this.dxKeeperPanel.SuspendLayout();
			this.logFilePanel.SuspendLayout();
			this.hrdPanel.SuspendLayout();
			this.n3fjpPanel.SuspendLayout();
			this.buttonsPanel.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.win4LogbookPanel.SuspendLayout();
			this.log4OmPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// dxKeeperTestButton
			//
			this.dxKeeperTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.dxKeeperTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.dxKeeperTestButton.ForeColor = System.Drawing.Color.Black;
			this.dxKeeperTestButton.Location = new System.Drawing.Point(394, 35);
			this.dxKeeperTestButton.Name = StringTable.Get(134475);
			this.dxKeeperTestButton.Size = new System.Drawing.Size(50, 23);
			this.dxKeeperTestButton.TabIndex = 68;
			this.dxKeeperTestButton.Text = StringTable.Get(46066);
			this.dxKeeperTestButton.UseVisualStyleBackColor = false;
			this.dxKeeperTestButton.Click += new System.EventHandler(this.DxKeeperTestButton_Click);
			//
			// operatorPanel
			//
			this.operatorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.operatorPanel.Controls.Add(this.rstHintLabel);
			this.operatorPanel.Controls.Add(this.defaultRstLabel);
			this.operatorPanel.Controls.Add(this.rstRadioButton1);
			this.operatorPanel.Controls.Add(this.rstRadioButton2);
			this.operatorPanel.Controls.Add(this.operatorCallsignTextBox);
			this.operatorPanel.Controls.Add(this.operatorCallsignLabel);
			this.operatorPanel.Controls.Add(this.stationCallsignTextBox);
			this.operatorPanel.Controls.Add(this.stationCallsignLabel);
			this.operatorPanel.Controls.Add(this.qrzPasswordTextBox);
			this.operatorPanel.Controls.Add(this.qrzPasswordLabel);
			this.operatorPanel.Controls.Add(this.qrzUserIdTextBox);
			this.operatorPanel.Controls.Add(this.qrzUserIdLabel);
			this.operatorPanel.Controls.Add(this.operatorTitleLabel);
			this.operatorPanel.Controls.Add(this.commentTextBox);
			this.operatorPanel.Controls.Add(this.commentLabel);
			this.operatorPanel.Location = new System.Drawing.Point(6, 310);
			this.operatorPanel.Name = StringTable.Get(4282);
			this.operatorPanel.Size = new System.Drawing.Size(935, 133);
			this.operatorPanel.TabIndex = 72;
			this.operatorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OperatorPanel_Paint);
			//
			// rstHintLabel
			//
			this.rstHintLabel.AutoSize = true;
			this.rstHintLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.rstHintLabel.ForeColor = System.Drawing.Color.Gold;
			this.rstHintLabel.Location = new System.Drawing.Point(30, 105);
			this.rstHintLabel.Name = StringTable.Get(31103);
			this.rstHintLabel.Size = new System.Drawing.Size(273, 13);
			this.rstHintLabel.TabIndex = 76;
			this.rstHintLabel.Tag = StringTable.Get(2497);
			this.rstHintLabel.Text = StringTable.Get(134506);
			//
			// defaultRstLabel
			//
			this.defaultRstLabel.AutoSize = true;
			this.defaultRstLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.defaultRstLabel.ForeColor = System.Drawing.Color.Gold;
			this.defaultRstLabel.Location = new System.Drawing.Point(28, 77);
			this.defaultRstLabel.Name = StringTable.Get(13764);
			this.defaultRstLabel.Size = new System.Drawing.Size(91, 13);
			this.defaultRstLabel.TabIndex = 75;
			this.defaultRstLabel.Tag = StringTable.Get(2497);
			this.defaultRstLabel.Text = StringTable.Get(134619);
			//
			// rstRadioButton1
			//
			this.rstRadioButton1.AutoSize = true;
			this.rstRadioButton1.BackColor = System.Drawing.Color.Transparent;
			this.rstRadioButton1.Checked = true;
			this.rstRadioButton1.ForeColor = System.Drawing.Color.Gold;
			this.rstRadioButton1.Location = new System.Drawing.Point(127, 75);
			this.rstRadioButton1.Name = StringTable.Get(134652);
			this.rstRadioButton1.Size = new System.Drawing.Size(47, 17);
			this.rstRadioButton1.TabIndex = 74;
			this.rstRadioButton1.TabStop = true;
			this.rstRadioButton1.Tag = StringTable.Get(2497);
			this.rstRadioButton1.Text = StringTable.Get(132272);
			this.rstRadioButton1.UseVisualStyleBackColor = false;
			this.rstRadioButton1.Click += new System.EventHandler(this.RstRadioButton1_Click);
			//
			// rstRadioButton2
			//
			this.rstRadioButton2.AutoSize = true;
			this.rstRadioButton2.BackColor = System.Drawing.Color.Transparent;
			this.rstRadioButton2.ForeColor = System.Drawing.Color.Gold;
			this.rstRadioButton2.Location = new System.Drawing.Point(181, 75);
			this.rstRadioButton2.Name = StringTable.Get(134663);
			this.rstRadioButton2.Size = new System.Drawing.Size(43, 17);
			this.rstRadioButton2.TabIndex = 73;
			this.rstRadioButton2.Tag = StringTable.Get(2497);
			this.rstRadioButton2.Text = StringTable.Get(134097);
			this.rstRadioButton2.UseVisualStyleBackColor = false;
			this.rstRadioButton2.Click += new System.EventHandler(this.RstRadioButton2_Click);
			//
			// operatorCallsignTextBox
			//
			this.operatorCallsignTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.operatorCallsignTextBox.Location = new System.Drawing.Point(790, 36);
			this.operatorCallsignTextBox.Name = StringTable.Get(134674);
			this.operatorCallsignTextBox.Size = new System.Drawing.Size(124, 20);
			this.operatorCallsignTextBox.TabIndex = 72;
			//
			// operatorCallsignLabel
			//
			this.operatorCallsignLabel.AutoSize = true;
			this.operatorCallsignLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.operatorCallsignLabel.ForeColor = System.Drawing.Color.Gold;
			this.operatorCallsignLabel.Location = new System.Drawing.Point(700, 39);
			this.operatorCallsignLabel.Name = StringTable.Get(9187);
			this.operatorCallsignLabel.Size = new System.Drawing.Size(87, 13);
			this.operatorCallsignLabel.TabIndex = 71;
			this.operatorCallsignLabel.Tag = StringTable.Get(2497);
			this.operatorCallsignLabel.Text = StringTable.Get(134711);
			//
			// stationCallsignTextBox
			//
			this.stationCallsignTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.stationCallsignTextBox.Location = new System.Drawing.Point(566, 36);
			this.stationCallsignTextBox.Name = StringTable.Get(134746);
			this.stationCallsignTextBox.Size = new System.Drawing.Size(123, 20);
			this.stationCallsignTextBox.TabIndex = 70;
			//
			// stationCallsignLabel
			//
			this.stationCallsignLabel.AutoSize = true;
			this.stationCallsignLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.stationCallsignLabel.ForeColor = System.Drawing.Color.Gold;
			this.stationCallsignLabel.Location = new System.Drawing.Point(481, 39);
			this.stationCallsignLabel.Name = StringTable.Get(13491);
			this.stationCallsignLabel.Size = new System.Drawing.Size(79, 13);
			this.stationCallsignLabel.TabIndex = 69;
			this.stationCallsignLabel.Tag = StringTable.Get(2497);
			this.stationCallsignLabel.Text = StringTable.Get(134781);
			//
			// qrzPasswordTextBox
			//
			this.qrzPasswordTextBox.Location = new System.Drawing.Point(321, 36);
			this.qrzPasswordTextBox.Name = StringTable.Get(134814);
			this.qrzPasswordTextBox.PasswordChar = '*';
			this.qrzPasswordTextBox.Size = new System.Drawing.Size(124, 20);
			this.qrzPasswordTextBox.TabIndex = 68;
			//
			// qrzPasswordLabel
			//
			this.qrzPasswordLabel.AutoSize = true;
			this.qrzPasswordLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.qrzPasswordLabel.ForeColor = System.Drawing.Color.Gold;
			this.qrzPasswordLabel.Location = new System.Drawing.Point(239, 39);
			this.qrzPasswordLabel.Name = StringTable.Get(9461);
			this.qrzPasswordLabel.Size = new System.Drawing.Size(79, 13);
			this.qrzPasswordLabel.TabIndex = 67;
			this.qrzPasswordLabel.Tag = StringTable.Get(2497);
			this.qrzPasswordLabel.Text = StringTable.Get(134841);
			//
			// qrzUserIdTextBox
			//
			this.qrzUserIdTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.qrzUserIdTextBox.Location = new System.Drawing.Point(97, 36);
			this.qrzUserIdTextBox.Name = StringTable.Get(134866);
			this.qrzUserIdTextBox.Size = new System.Drawing.Size(123, 20);
			this.qrzUserIdTextBox.TabIndex = 66;
			//
			// qrzUserIdLabel
			//
			this.qrzUserIdLabel.AutoSize = true;
			this.qrzUserIdLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.qrzUserIdLabel.ForeColor = System.Drawing.Color.Gold;
			this.qrzUserIdLabel.Location = new System.Drawing.Point(28, 39);
			this.qrzUserIdLabel.Name = StringTable.Get(4763);
			this.qrzUserIdLabel.Size = new System.Drawing.Size(63, 13);
			this.qrzUserIdLabel.TabIndex = 65;
			this.qrzUserIdLabel.Tag = StringTable.Get(2497);
			this.qrzUserIdLabel.Text = StringTable.Get(134889);
			//
			// operatorTitleLabel
			//
			this.operatorTitleLabel.AutoSize = true;
			this.operatorTitleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.operatorTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.operatorTitleLabel.Location = new System.Drawing.Point(14, 11);
			this.operatorTitleLabel.Name = StringTable.Get(4612);
			this.operatorTitleLabel.Size = new System.Drawing.Size(123, 16);
			this.operatorTitleLabel.TabIndex = 63;
			this.operatorTitleLabel.Tag = StringTable.Get(8425);
			this.operatorTitleLabel.Text = StringTable.Get(134910);
			//
			// commentTextBox
			//
			this.commentTextBox.Location = new System.Drawing.Point(652, 73);
			this.commentTextBox.Name = StringTable.Get(134943);
			this.commentTextBox.Size = new System.Drawing.Size(262, 20);
			this.commentTextBox.TabIndex = 62;
			//
			// commentLabel
			//
			this.commentLabel.AutoSize = true;
			this.commentLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.commentLabel.ForeColor = System.Drawing.Color.Gold;
			this.commentLabel.Location = new System.Drawing.Point(497, 75);
			this.commentLabel.Name = StringTable.Get(4404);
			this.commentLabel.Size = new System.Drawing.Size(149, 16);
			this.commentLabel.TabIndex = 61;
			this.commentLabel.Tag = StringTable.Get(2497);
			this.commentLabel.Text = StringTable.Get(134962);
			//
			// operatorButton
			//
			this.operatorButton.BackColor = System.Drawing.Color.Gainsboro;
			this.operatorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.operatorButton.ForeColor = System.Drawing.Color.Black;
			this.operatorButton.Location = new System.Drawing.Point(839, 15);
			this.operatorButton.Name = StringTable.Get(4588);
			this.operatorButton.Size = new System.Drawing.Size(75, 23);
			this.operatorButton.TabIndex = 71;
			this.operatorButton.Text = StringTable.Get(4603);
			this.operatorButton.UseVisualStyleBackColor = false;
			this.operatorButton.Click += new System.EventHandler(this.OperatorButton_Click);
			//
			// closeButton
			//
			this.closeButton.BackColor = System.Drawing.Color.Gainsboro;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.closeButton.ForeColor = System.Drawing.Color.Black;
			this.closeButton.Location = new System.Drawing.Point(102, 15);
			this.closeButton.Name = StringTable.Get(135009);
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 70;
			this.closeButton.Text = StringTable.Get(4575);
			this.closeButton.UseVisualStyleBackColor = false;
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			//
			// saveButton
			//
			this.saveButton.BackColor = System.Drawing.Color.Gainsboro;
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.saveButton.ForeColor = System.Drawing.Color.Black;
			this.saveButton.Location = new System.Drawing.Point(15, 15);
			this.saveButton.Name = StringTable.Get(616);
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 69;
			this.saveButton.Text = StringTable.Get(4551);
			this.saveButton.UseVisualStyleBackColor = false;
			this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
			//
			// dxKeeperPanel
			//
			this.dxKeeperPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dxKeeperPanel.Controls.Add(this.dxKeeperTestButton);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperCheckBox);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperPortLabel);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperIpLabel);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperPortTextBox);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperIpTextBox);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperTitleLabel);
			this.dxKeeperPanel.Location = new System.Drawing.Point(476, 110);
			this.dxKeeperPanel.Name = StringTable.Get(4160);
			this.dxKeeperPanel.Size = new System.Drawing.Size(465, 96);
			this.dxKeeperPanel.TabIndex = 68;
			//
			// dxKeeperCheckBox
			//
			this.dxKeeperCheckBox.AutoSize = true;
			this.dxKeeperCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperCheckBox.Location = new System.Drawing.Point(49, 65);
			this.dxKeeperCheckBox.Name = StringTable.Get(135034);
			this.dxKeeperCheckBox.Size = new System.Drawing.Size(59, 17);
			this.dxKeeperCheckBox.TabIndex = 66;
			this.dxKeeperCheckBox.Tag = StringTable.Get(2497);
			this.dxKeeperCheckBox.Text = StringTable.Get(135067);
			this.dxKeeperCheckBox.UseVisualStyleBackColor = true;
			this.dxKeeperCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DxKeeperCheckBox_MouseClick);
			//
			// dxKeeperPortLabel
			//
			this.dxKeeperPortLabel.AutoSize = true;
			this.dxKeeperPortLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dxKeeperPortLabel.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperPortLabel.Location = new System.Drawing.Point(251, 40);
			this.dxKeeperPortLabel.Name = StringTable.Get(4362);
			this.dxKeeperPortLabel.Size = new System.Drawing.Size(26, 13);
			this.dxKeeperPortLabel.TabIndex = 65;
			this.dxKeeperPortLabel.Tag = StringTable.Get(2497);
			this.dxKeeperPortLabel.Text = StringTable.Get(12729);
			//
			// dxKeeperIpLabel
			//
			this.dxKeeperIpLabel.AutoSize = true;
			this.dxKeeperIpLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dxKeeperIpLabel.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperIpLabel.Location = new System.Drawing.Point(46, 40);
			this.dxKeeperIpLabel.Name = StringTable.Get(4334);
			this.dxKeeperIpLabel.Size = new System.Drawing.Size(58, 13);
			this.dxKeeperIpLabel.TabIndex = 64;
			this.dxKeeperIpLabel.Tag = StringTable.Get(2497);
			this.dxKeeperIpLabel.Text = StringTable.Get(135080);
			//
			// dxKeeperPortTextBox
			//
			this.dxKeeperPortTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dxKeeperPortTextBox.Location = new System.Drawing.Point(283, 37);
			this.dxKeeperPortTextBox.Name = StringTable.Get(135101);
			this.dxKeeperPortTextBox.Size = new System.Drawing.Size(54, 20);
			this.dxKeeperPortTextBox.TabIndex = 63;
			this.dxKeeperPortTextBox.Text = StringTable.Get(135134);
			//
			// dxKeeperIpTextBox
			//
			this.dxKeeperIpTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dxKeeperIpTextBox.Location = new System.Drawing.Point(121, 37);
			this.dxKeeperIpTextBox.Name = StringTable.Get(135145);
			this.dxKeeperIpTextBox.Size = new System.Drawing.Size(99, 20);
			this.dxKeeperIpTextBox.TabIndex = 62;
			this.dxKeeperIpTextBox.Text = StringTable.Get(133151);
			//
			// dxKeeperTitleLabel
			//
			this.dxKeeperTitleLabel.AutoSize = true;
			this.dxKeeperTitleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.dxKeeperTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperTitleLabel.Location = new System.Drawing.Point(12, 11);
			this.dxKeeperTitleLabel.Name = StringTable.Get(4118);
			this.dxKeeperTitleLabel.Size = new System.Drawing.Size(129, 16);
			this.dxKeeperTitleLabel.TabIndex = 60;
			this.dxKeeperTitleLabel.Tag = StringTable.Get(8425);
			this.dxKeeperTitleLabel.Text = StringTable.Get(135170);
			//
			// hrdTitleLabel
			//
			this.hrdTitleLabel.AutoSize = true;
			this.hrdTitleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.hrdTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.hrdTitleLabel.Location = new System.Drawing.Point(12, 10);
			this.hrdTitleLabel.Name = StringTable.Get(2593);
			this.hrdTitleLabel.Size = new System.Drawing.Size(153, 16);
			this.hrdTitleLabel.TabIndex = 59;
			this.hrdTitleLabel.Tag = StringTable.Get(8425);
			this.hrdTitleLabel.Text = StringTable.Get(135203);
			//
			// openFileDialog
			//
			this.openFileDialog.FileName = StringTable.Get(135240);
			//
			// logFilePanel
			//
			this.logFilePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.logFilePanel.Controls.Add(this.logFileCheckBox);
			this.logFilePanel.Controls.Add(this.logFileEnableLabel);
			this.logFilePanel.Controls.Add(this.logFilePathTextBox);
			this.logFilePanel.Controls.Add(this.createLogFileButton);
			this.logFilePanel.Controls.Add(this.logFileTitleLabel);
			this.logFilePanel.Location = new System.Drawing.Point(6, 110);
			this.logFilePanel.Name = StringTable.Get(960);
			this.logFilePanel.Size = new System.Drawing.Size(465, 96);
			this.logFilePanel.TabIndex = 66;
			//
			// logFileCheckBox
			//
			this.logFileCheckBox.AutoSize = true;
			this.logFileCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.logFileCheckBox.Location = new System.Drawing.Point(33, 71);
			this.logFileCheckBox.Name = StringTable.Get(135271);
			this.logFileCheckBox.Size = new System.Drawing.Size(59, 17);
			this.logFileCheckBox.TabIndex = 62;
			this.logFileCheckBox.Tag = StringTable.Get(2497);
			this.logFileCheckBox.Text = StringTable.Get(135067);
			this.logFileCheckBox.UseVisualStyleBackColor = true;
			this.logFileCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LogFileCheckBox_MouseClick);
			//
			// logFileEnableLabel
			//
			this.logFileEnableLabel.AutoSize = true;
			this.logFileEnableLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.logFileEnableLabel.ForeColor = System.Drawing.Color.Gold;
			this.logFileEnableLabel.Location = new System.Drawing.Point(245, 71);
			this.logFileEnableLabel.Name = StringTable.Get(4212);
			this.logFileEnableLabel.Size = new System.Drawing.Size(49, 13);
			this.logFileEnableLabel.TabIndex = 61;
			this.logFileEnableLabel.Tag = StringTable.Get(2497);
			this.logFileEnableLabel.Text = StringTable.Get(135296);
			//
			// logFilePathTextBox
			//
			this.logFilePathTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.logFilePathTextBox.Location = new System.Drawing.Point(136, 38);
			this.logFilePathTextBox.Name = StringTable.Get(135313);
			this.logFilePathTextBox.Size = new System.Drawing.Size(308, 20);
			this.logFilePathTextBox.TabIndex = 60;
			//
			// createLogFileButton
			//
			this.createLogFileButton.BackColor = System.Drawing.Color.Gainsboro;
			this.createLogFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.createLogFileButton.ForeColor = System.Drawing.Color.Black;
			this.createLogFileButton.Location = new System.Drawing.Point(33, 36);
			this.createLogFileButton.Name = StringTable.Get(135342);
			this.createLogFileButton.Size = new System.Drawing.Size(75, 23);
			this.createLogFileButton.TabIndex = 59;
			this.createLogFileButton.Text = StringTable.Get(135369);
			this.createLogFileButton.UseVisualStyleBackColor = false;
			this.createLogFileButton.Click += new System.EventHandler(this.CreateLogFileButton_Click);
			//
			// logFileTitleLabel
			//
			this.logFileTitleLabel.AutoSize = true;
			this.logFileTitleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.logFileTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.logFileTitleLabel.Location = new System.Drawing.Point(12, 9);
			this.logFileTitleLabel.Name = StringTable.Get(2484);
			this.logFileTitleLabel.Size = new System.Drawing.Size(119, 16);
			this.logFileTitleLabel.TabIndex = 58;
			this.logFileTitleLabel.Tag = StringTable.Get(8425);
			this.logFileTitleLabel.Text = StringTable.Get(135390);
			//
			// hrdBrowseButton
			//
			this.hrdBrowseButton.BackColor = System.Drawing.Color.Gainsboro;
			this.hrdBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.hrdBrowseButton.ForeColor = System.Drawing.Color.Black;
			this.hrdBrowseButton.Location = new System.Drawing.Point(33, 38);
			this.hrdBrowseButton.Name = StringTable.Get(135423);
			this.hrdBrowseButton.Size = new System.Drawing.Size(75, 23);
			this.hrdBrowseButton.TabIndex = 63;
			this.hrdBrowseButton.Text = StringTable.Get(135448);
			this.hrdBrowseButton.UseVisualStyleBackColor = false;
			this.hrdBrowseButton.Click += new System.EventHandler(this.HrdBrowseButton_Click);
			//
			// hrdPathTextBox
			//
			this.hrdPathTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.hrdPathTextBox.Location = new System.Drawing.Point(137, 40);
			this.hrdPathTextBox.Name = StringTable.Get(135461);
			this.hrdPathTextBox.Size = new System.Drawing.Size(251, 20);
			this.hrdPathTextBox.TabIndex = 64;
			this.hrdPathTextBox.Text = StringTable.Get(135480);
			//
			// hrdPanel
			//
			this.hrdPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.hrdPanel.Controls.Add(this.hrdVersion69CheckBox);
			this.hrdPanel.Controls.Add(this.hrdTestButton);
			this.hrdPanel.Controls.Add(this.hrdCheckBox);
			this.hrdPanel.Controls.Add(this.hrdEnableLabel);
			this.hrdPanel.Controls.Add(this.hrdPathTextBox);
			this.hrdPanel.Controls.Add(this.hrdBrowseButton);
			this.hrdPanel.Controls.Add(this.hrdTitleLabel);
			this.hrdPanel.Location = new System.Drawing.Point(476, 8);
			this.hrdPanel.Name = StringTable.Get(2347);
			this.hrdPanel.Size = new System.Drawing.Size(465, 96);
			this.hrdPanel.TabIndex = 67;
			//
			// hrdVersion69CheckBox
			//
			this.hrdVersion69CheckBox.AutoSize = true;
			this.hrdVersion69CheckBox.ForeColor = System.Drawing.Color.Gold;
			this.hrdVersion69CheckBox.Location = new System.Drawing.Point(338, 69);
			this.hrdVersion69CheckBox.Name = StringTable.Get(135585);
			this.hrdVersion69CheckBox.Size = new System.Drawing.Size(106, 17);
			this.hrdVersion69CheckBox.TabIndex = 68;
			this.hrdVersion69CheckBox.Tag = StringTable.Get(2497);
			this.hrdVersion69CheckBox.Text = StringTable.Get(135600);
			this.hrdVersion69CheckBox.UseVisualStyleBackColor = true;
			//
			// hrdTestButton
			//
			this.hrdTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.hrdTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.hrdTestButton.ForeColor = System.Drawing.Color.Black;
			this.hrdTestButton.Location = new System.Drawing.Point(394, 38);
			this.hrdTestButton.Name = StringTable.Get(135631);
			this.hrdTestButton.Size = new System.Drawing.Size(50, 23);
			this.hrdTestButton.TabIndex = 67;
			this.hrdTestButton.Text = StringTable.Get(46066);
			this.hrdTestButton.UseVisualStyleBackColor = false;
			this.hrdTestButton.Click += new System.EventHandler(this.HrdTestButton_Click);
			//
			// hrdCheckBox
			//
			this.hrdCheckBox.AutoSize = true;
			this.hrdCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.hrdCheckBox.Location = new System.Drawing.Point(33, 69);
			this.hrdCheckBox.Name = StringTable.Get(135652);
			this.hrdCheckBox.Size = new System.Drawing.Size(59, 17);
			this.hrdCheckBox.TabIndex = 66;
			this.hrdCheckBox.Tag = StringTable.Get(2497);
			this.hrdCheckBox.Text = StringTable.Get(135067);
			this.hrdCheckBox.UseVisualStyleBackColor = true;
			this.hrdCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HrdCheckBox_MouseClick);
			//
			// hrdEnableLabel
			//
			this.hrdEnableLabel.AutoSize = true;
			this.hrdEnableLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.hrdEnableLabel.ForeColor = System.Drawing.Color.Gold;
			this.hrdEnableLabel.Location = new System.Drawing.Point(199, 70);
			this.hrdEnableLabel.Name = StringTable.Get(4240);
			this.hrdEnableLabel.Size = new System.Drawing.Size(78, 13);
			this.hrdEnableLabel.TabIndex = 65;
			this.hrdEnableLabel.Tag = StringTable.Get(2497);
			this.hrdEnableLabel.Text = StringTable.Get(135675);
			//
			// n3fjpPanel
			//
			this.n3fjpPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.n3fjpPanel.Controls.Add(this.n3fjpTestButton);
			this.n3fjpPanel.Controls.Add(this.n3fjpCheckBox);
			this.n3fjpPanel.Controls.Add(this.n3fjpPortLabel);
			this.n3fjpPanel.Controls.Add(this.n3fjpIpLabel);
			this.n3fjpPanel.Controls.Add(this.n3fjpPortTextBox);
			this.n3fjpPanel.Controls.Add(this.n3fjpIpTextBox);
			this.n3fjpPanel.Controls.Add(this.n3fjpTitleLabel);
			this.n3fjpPanel.Location = new System.Drawing.Point(6, 212);
			this.n3fjpPanel.Name = StringTable.Get(10802);
			this.n3fjpPanel.Size = new System.Drawing.Size(465, 92);
			this.n3fjpPanel.TabIndex = 73;
			//
			// n3fjpTestButton
			//
			this.n3fjpTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.n3fjpTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.n3fjpTestButton.ForeColor = System.Drawing.Color.Black;
			this.n3fjpTestButton.Location = new System.Drawing.Point(394, 35);
			this.n3fjpTestButton.Name = StringTable.Get(135702);
			this.n3fjpTestButton.Size = new System.Drawing.Size(50, 23);
			this.n3fjpTestButton.TabIndex = 68;
			this.n3fjpTestButton.Text = StringTable.Get(46066);
			this.n3fjpTestButton.UseVisualStyleBackColor = false;
			this.n3fjpTestButton.Click += new System.EventHandler(this.N3fjpTestButton_Click);
			//
			// n3fjpCheckBox
			//
			this.n3fjpCheckBox.AutoSize = true;
			this.n3fjpCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpCheckBox.Location = new System.Drawing.Point(49, 65);
			this.n3fjpCheckBox.Name = StringTable.Get(135727);
			this.n3fjpCheckBox.Size = new System.Drawing.Size(59, 17);
			this.n3fjpCheckBox.TabIndex = 66;
			this.n3fjpCheckBox.Tag = StringTable.Get(2497);
			this.n3fjpCheckBox.Text = StringTable.Get(135067);
			this.n3fjpCheckBox.UseVisualStyleBackColor = true;
			this.n3fjpCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.N3fjpCheckBox_MouseClick);
			//
			// n3fjpPortLabel
			//
			this.n3fjpPortLabel.AutoSize = true;
			this.n3fjpPortLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.n3fjpPortLabel.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpPortLabel.Location = new System.Drawing.Point(251, 40);
			this.n3fjpPortLabel.Name = StringTable.Get(6309);
			this.n3fjpPortLabel.Size = new System.Drawing.Size(26, 13);
			this.n3fjpPortLabel.TabIndex = 65;
			this.n3fjpPortLabel.Tag = StringTable.Get(2497);
			this.n3fjpPortLabel.Text = StringTable.Get(12729);
			//
			// n3fjpIpLabel
			//
			this.n3fjpIpLabel.AutoSize = true;
			this.n3fjpIpLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.n3fjpIpLabel.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpIpLabel.Location = new System.Drawing.Point(46, 40);
			this.n3fjpIpLabel.Name = StringTable.Get(13847);
			this.n3fjpIpLabel.Size = new System.Drawing.Size(58, 13);
			this.n3fjpIpLabel.TabIndex = 64;
			this.n3fjpIpLabel.Tag = StringTable.Get(2497);
			this.n3fjpIpLabel.Text = StringTable.Get(135080);
			//
			// n3fjpPortTextBox
			//
			this.n3fjpPortTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.n3fjpPortTextBox.Location = new System.Drawing.Point(283, 37);
			this.n3fjpPortTextBox.Name = StringTable.Get(135754);
			this.n3fjpPortTextBox.Size = new System.Drawing.Size(54, 20);
			this.n3fjpPortTextBox.TabIndex = 63;
			this.n3fjpPortTextBox.Text = StringTable.Get(135781);
			//
			// n3fjpIpTextBox
			//
			this.n3fjpIpTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.n3fjpIpTextBox.Location = new System.Drawing.Point(121, 37);
			this.n3fjpIpTextBox.Name = StringTable.Get(135790);
			this.n3fjpIpTextBox.Size = new System.Drawing.Size(99, 20);
			this.n3fjpIpTextBox.TabIndex = 62;
			this.n3fjpIpTextBox.Text = StringTable.Get(133151);
			//
			// n3fjpTitleLabel
			//
			this.n3fjpTitleLabel.AutoSize = true;
			this.n3fjpTitleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.n3fjpTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpTitleLabel.Location = new System.Drawing.Point(12, 11);
			this.n3fjpTitleLabel.Name = StringTable.Get(6634);
			this.n3fjpTitleLabel.Size = new System.Drawing.Size(101, 16);
			this.n3fjpTitleLabel.TabIndex = 60;
			this.n3fjpTitleLabel.Tag = StringTable.Get(8425);
			this.n3fjpTitleLabel.Text = StringTable.Get(135809);
			//
			// buttonsPanel
			//
			this.buttonsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonsPanel.Controls.Add(this.saveButton);
			this.buttonsPanel.Controls.Add(this.closeButton);
			this.buttonsPanel.Controls.Add(this.operatorButton);
			this.buttonsPanel.Location = new System.Drawing.Point(6, 449);
			this.buttonsPanel.Name = StringTable.Get(10728);
			this.buttonsPanel.Size = new System.Drawing.Size(935, 57);
			this.buttonsPanel.TabIndex = 74;
			//
			// mainPanel
			//
			this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mainPanel.Controls.Add(this.win4LogbookPanel);
			this.mainPanel.Controls.Add(this.log4OmPanel);
			this.mainPanel.Controls.Add(this.logFilePanel);
			this.mainPanel.Controls.Add(this.buttonsPanel);
			this.mainPanel.Controls.Add(this.hrdPanel);
			this.mainPanel.Controls.Add(this.n3fjpPanel);
			this.mainPanel.Controls.Add(this.dxKeeperPanel);
			this.mainPanel.Controls.Add(this.operatorPanel);
			this.mainPanel.Location = new System.Drawing.Point(5, 6);
			this.mainPanel.Name = StringTable.Get(3158);
			this.mainPanel.Size = new System.Drawing.Size(950, 516);
			this.mainPanel.TabIndex = 75;
			//
			// win4LogbookPanel
			//
			this.win4LogbookPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.win4LogbookPanel.Controls.Add(this.win4LogbookCheckButton);
			this.win4LogbookPanel.Controls.Add(this.win4LogbookCheckBox);
			this.win4LogbookPanel.Controls.Add(this.win4LogbookEnableLabel);
			this.win4LogbookPanel.Controls.Add(this.win4LogbookPathTextBox);
			this.win4LogbookPanel.Controls.Add(this.win4LogbookBrowseButton);
			this.win4LogbookPanel.Controls.Add(this.win4LogbookTitleLabel);
			this.win4LogbookPanel.Location = new System.Drawing.Point(6, 8);
			this.win4LogbookPanel.Name = StringTable.Get(9152);
			this.win4LogbookPanel.Size = new System.Drawing.Size(465, 96);
			this.win4LogbookPanel.TabIndex = 76;
			//
			// win4LogbookCheckButton
			//
			this.win4LogbookCheckButton.BackColor = System.Drawing.Color.Gainsboro;
			this.win4LogbookCheckButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.win4LogbookCheckButton.ForeColor = System.Drawing.Color.Black;
			this.win4LogbookCheckButton.Location = new System.Drawing.Point(394, 38);
			this.win4LogbookCheckButton.Name = StringTable.Get(135834);
			this.win4LogbookCheckButton.Size = new System.Drawing.Size(50, 23);
			this.win4LogbookCheckButton.TabIndex = 67;
			this.win4LogbookCheckButton.Text = StringTable.Get(46066);
			this.win4LogbookCheckButton.UseVisualStyleBackColor = false;
			this.win4LogbookCheckButton.Click += new System.EventHandler(this.Win4LogbookCheckButton_Click);
			//
			// win4LogbookCheckBox
			//
			this.win4LogbookCheckBox.AutoSize = true;
			this.win4LogbookCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.win4LogbookCheckBox.Location = new System.Drawing.Point(33, 69);
			this.win4LogbookCheckBox.Name = StringTable.Get(135871);
			this.win4LogbookCheckBox.Size = new System.Drawing.Size(59, 17);
			this.win4LogbookCheckBox.TabIndex = 66;
			this.win4LogbookCheckBox.Tag = StringTable.Get(2497);
			this.win4LogbookCheckBox.Text = StringTable.Get(135067);
			this.win4LogbookCheckBox.UseVisualStyleBackColor = true;
			this.win4LogbookCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Win4LogbookCheckBox_MouseClick);
			//
			// win4LogbookEnableLabel
			//
			this.win4LogbookEnableLabel.AutoSize = true;
			this.win4LogbookEnableLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.win4LogbookEnableLabel.ForeColor = System.Drawing.Color.Gold;
			this.win4LogbookEnableLabel.Location = new System.Drawing.Point(230, 73);
			this.win4LogbookEnableLabel.Name = StringTable.Get(29767);
			this.win4LogbookEnableLabel.Size = new System.Drawing.Size(78, 13);
			this.win4LogbookEnableLabel.TabIndex = 65;
			this.win4LogbookEnableLabel.Tag = StringTable.Get(2497);
			this.win4LogbookEnableLabel.Text = StringTable.Get(135675);
			//
			// win4LogbookPathTextBox
			//
			this.win4LogbookPathTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.win4LogbookPathTextBox.Location = new System.Drawing.Point(137, 40);
			this.win4LogbookPathTextBox.Name = StringTable.Get(135910);
			this.win4LogbookPathTextBox.Size = new System.Drawing.Size(251, 20);
			this.win4LogbookPathTextBox.TabIndex = 64;
			//
			// win4LogbookBrowseButton
			//
			this.win4LogbookBrowseButton.BackColor = System.Drawing.Color.Gainsboro;
			this.win4LogbookBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.win4LogbookBrowseButton.ForeColor = System.Drawing.Color.Black;
			this.win4LogbookBrowseButton.Location = new System.Drawing.Point(33, 38);
			this.win4LogbookBrowseButton.Name = StringTable.Get(135945);
			this.win4LogbookBrowseButton.Size = new System.Drawing.Size(75, 23);
			this.win4LogbookBrowseButton.TabIndex = 63;
			this.win4LogbookBrowseButton.Text = StringTable.Get(135448);
			this.win4LogbookBrowseButton.UseVisualStyleBackColor = false;
			this.win4LogbookBrowseButton.Click += new System.EventHandler(this.Win4LogbookBrowseButton_Click);
			//
			// win4LogbookTitleLabel
			//
			this.win4LogbookTitleLabel.AutoSize = true;
			this.win4LogbookTitleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.win4LogbookTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.win4LogbookTitleLabel.Location = new System.Drawing.Point(12, 10);
			this.win4LogbookTitleLabel.Name = StringTable.Get(30913);
			this.win4LogbookTitleLabel.Size = new System.Drawing.Size(204, 16);
			this.win4LogbookTitleLabel.TabIndex = 59;
			this.win4LogbookTitleLabel.Tag = StringTable.Get(8425);
			this.win4LogbookTitleLabel.Text = StringTable.Get(135986);
			//
			// log4OmPanel
			//
			this.log4OmPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.log4OmPanel.Controls.Add(this.log4OmTestButton);
			this.log4OmPanel.Controls.Add(this.log4OmCheckBox);
			this.log4OmPanel.Controls.Add(this.log4OmPortLabel);
			this.log4OmPanel.Controls.Add(this.log4OmIpLabel);
			this.log4OmPanel.Controls.Add(this.log4OmPortTextBox);
			this.log4OmPanel.Controls.Add(this.log4OmIpTextBox);
			this.log4OmPanel.Controls.Add(this.log4OmTitleLabel);
			this.log4OmPanel.Location = new System.Drawing.Point(476, 212);
			this.log4OmPanel.Name = StringTable.Get(10772);
			this.log4OmPanel.Size = new System.Drawing.Size(465, 92);
			this.log4OmPanel.TabIndex = 75;
			//
			// log4OmTestButton
			//
			this.log4OmTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.log4OmTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.log4OmTestButton.ForeColor = System.Drawing.Color.Black;
			this.log4OmTestButton.Location = new System.Drawing.Point(394, 35);
			this.log4OmTestButton.Name = StringTable.Get(136037);
			this.log4OmTestButton.Size = new System.Drawing.Size(50, 23);
			this.log4OmTestButton.TabIndex = 69;
			this.log4OmTestButton.Text = StringTable.Get(46066);
			this.log4OmTestButton.UseVisualStyleBackColor = false;
			this.log4OmTestButton.Click += new System.EventHandler(this.Log4OmTestButton_Click);
			//
			// log4OmCheckBox
			//
			this.log4OmCheckBox.AutoSize = true;
			this.log4OmCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.log4OmCheckBox.Location = new System.Drawing.Point(49, 65);
			this.log4OmCheckBox.Name = StringTable.Get(136064);
			this.log4OmCheckBox.Size = new System.Drawing.Size(59, 17);
			this.log4OmCheckBox.TabIndex = 66;
			this.log4OmCheckBox.Tag = StringTable.Get(2497);
			this.log4OmCheckBox.Text = StringTable.Get(135067);
			this.log4OmCheckBox.UseVisualStyleBackColor = true;
			this.log4OmCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Log4OmCheckBox_MouseClick);
			//
			// log4OmPortLabel
			//
			this.log4OmPortLabel.AutoSize = true;
			this.log4OmPortLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.log4OmPortLabel.ForeColor = System.Drawing.Color.Gold;
			this.log4OmPortLabel.Location = new System.Drawing.Point(251, 40);
			this.log4OmPortLabel.Name = StringTable.Get(31001);
			this.log4OmPortLabel.Size = new System.Drawing.Size(26, 13);
			this.log4OmPortLabel.TabIndex = 65;
			this.log4OmPortLabel.Tag = StringTable.Get(2497);
			this.log4OmPortLabel.Text = StringTable.Get(12729);
			//
			// log4OmIpLabel
			//
			this.log4OmIpLabel.AutoSize = true;
			this.log4OmIpLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.log4OmIpLabel.ForeColor = System.Drawing.Color.Gold;
			this.log4OmIpLabel.Location = new System.Drawing.Point(46, 40);
			this.log4OmIpLabel.Name = StringTable.Get(30941);
			this.log4OmIpLabel.Size = new System.Drawing.Size(58, 13);
			this.log4OmIpLabel.TabIndex = 64;
			this.log4OmIpLabel.Tag = StringTable.Get(2497);
			this.log4OmIpLabel.Text = StringTable.Get(135080);
			//
			// log4OmPortTextBox
			//
			this.log4OmPortTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.log4OmPortTextBox.Location = new System.Drawing.Point(283, 37);
			this.log4OmPortTextBox.Name = StringTable.Get(136093);
			this.log4OmPortTextBox.Size = new System.Drawing.Size(54, 20);
			this.log4OmPortTextBox.TabIndex = 63;
			this.log4OmPortTextBox.Text = StringTable.Get(136122);
			//
			// log4OmIpTextBox
			//
			this.log4OmIpTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.log4OmIpTextBox.Location = new System.Drawing.Point(121, 37);
			this.log4OmIpTextBox.Name = StringTable.Get(136133);
			this.log4OmIpTextBox.Size = new System.Drawing.Size(99, 20);
			this.log4OmIpTextBox.TabIndex = 62;
			this.log4OmIpTextBox.Text = StringTable.Get(133151);
			//
			// log4OmTitleLabel
			//
			this.log4OmTitleLabel.AutoSize = true;
			this.log4OmTitleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.log4OmTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.log4OmTitleLabel.Location = new System.Drawing.Point(12, 11);
			this.log4OmTitleLabel.Name = StringTable.Get(29889);
			this.log4OmTitleLabel.Size = new System.Drawing.Size(112, 16);
			this.log4OmTitleLabel.TabIndex = 60;
			this.log4OmTitleLabel.Tag = StringTable.Get(8425);
			this.log4OmTitleLabel.Text = StringTable.Get(136154);
			//
			// SettingsForm2
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(960, 529);
			this.Controls.Add(this.mainPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.Get(136181);
			this.Text = StringTable.Get(136181);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm2_FormClosing);
			this.Load += new System.EventHandler(this.SettingsForm2_Load);
			this.Shown += new System.EventHandler(this.SettingsForm2_Shown);
			this.operatorPanel.ResumeLayout(false);
			this.operatorPanel.PerformLayout();
			this.dxKeeperPanel.ResumeLayout(false);
			this.dxKeeperPanel.PerformLayout();
			this.logFilePanel.ResumeLayout(false);
			this.logFilePanel.PerformLayout();
			this.hrdPanel.ResumeLayout(false);
			this.hrdPanel.PerformLayout();
			this.n3fjpPanel.ResumeLayout(false);
			this.n3fjpPanel.PerformLayout();
			this.buttonsPanel.ResumeLayout(false);
			this.mainPanel.ResumeLayout(false);
			this.win4LogbookPanel.ResumeLayout(false);
			this.win4LogbookPanel.PerformLayout();
			this.log4OmPanel.ResumeLayout(false);
			this.log4OmPanel.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
