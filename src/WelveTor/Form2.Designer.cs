using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Drawing;
using System.ServiceProcess;
using System.Net.Sockets;


namespace WelveTor
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Creates all settings controls, then calls InitializeComponentPart2 through
        /// InitializeComponentPart5, in that order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            saveSettingsBTN = new System.Windows.Forms.Button();
            settingsCancelBTN = new System.Windows.Forms.Button();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            process1 = new System.Diagnostics.Process();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            openMacroFileDLG = new System.Windows.Forms.OpenFileDialog();
            saveMacrosDLG = new System.Windows.Forms.SaveFileDialog();
            tabPage5 = new System.Windows.Forms.TabPage();
            panel3 = new System.Windows.Forms.Panel();
            autoLaunch6Exit = new System.Windows.Forms.CheckBox();
            autoLaunch5Exit = new System.Windows.Forms.CheckBox();
            label174 = new System.Windows.Forms.Label();
            autoLaunch4Exit = new System.Windows.Forms.CheckBox();
            autoLaunch3Exit = new System.Windows.Forms.CheckBox();
            autoLaunch2Exit = new System.Windows.Forms.CheckBox();
            autoLaunch1Exit = new System.Windows.Forms.CheckBox();
            autoLaunch6CB = new System.Windows.Forms.CheckBox();
            autoLaunch5CB = new System.Windows.Forms.CheckBox();
            autoLaunch6TB = new System.Windows.Forms.TextBox();
            btnProgram6 = new System.Windows.Forms.Button();
            btnProgram5 = new System.Windows.Forms.Button();
            autoLaunch5TB = new System.Windows.Forms.TextBox();
            autoLaunch4CB = new System.Windows.Forms.CheckBox();
            autoLaunch3CB = new System.Windows.Forms.CheckBox();
            autoLaunch2CB = new System.Windows.Forms.CheckBox();
            autoLaunch1CB = new System.Windows.Forms.CheckBox();
            autoLaunch4TB = new System.Windows.Forms.TextBox();
            btnProgram4 = new System.Windows.Forms.Button();
            btnProgram3 = new System.Windows.Forms.Button();
            autoLaunch3TB = new System.Windows.Forms.TextBox();
            tbDM780Path = new System.Windows.Forms.TextBox();
            btnHRDDM780 = new System.Windows.Forms.Button();
            label27 = new System.Windows.Forms.Label();
            btnHRDLogBookPath = new System.Windows.Forms.Button();
            tbHRDLogBookPath = new System.Windows.Forms.TextBox();
            panel7 = new System.Windows.Forms.Panel();
            panel19 = new System.Windows.Forms.Panel();
            label140 = new System.Windows.Forms.Label();
            label95 = new System.Windows.Forms.Label();
            autoInfHWBTN = new System.Windows.Forms.Button();
            panel20 = new System.Windows.Forms.Panel();
            echo5CB = new System.Windows.Forms.CheckBox();
            echo4CB = new System.Windows.Forms.CheckBox();
            echo3CB = new System.Windows.Forms.CheckBox();
            echo2CB = new System.Windows.Forms.CheckBox();
            echo1CB = new System.Windows.Forms.CheckBox();
            label158 = new System.Windows.Forms.Label();
            label157 = new System.Windows.Forms.Label();
            label156 = new System.Windows.Forms.Label();
            label155 = new System.Windows.Forms.Label();
            auxcat4LBL = new System.Windows.Forms.TextBox();
            auxcat3LBL = new System.Windows.Forms.TextBox();
            auxcat2LBL = new System.Windows.Forms.TextBox();
            auxcat1LBL = new System.Windows.Forms.TextBox();
            auxcat6LBL = new System.Windows.Forms.TextBox();
            btnAuxConnect6 = new System.Windows.Forms.Button();
            cbAuxBaudRate6 = new System.Windows.Forms.ComboBox();
            cbAuxComPort6 = new System.Windows.Forms.ComboBox();
            label160 = new System.Windows.Forms.Label();
            label159 = new System.Windows.Forms.Label();
            auxcat5LBL = new System.Windows.Forms.TextBox();
            label153 = new System.Windows.Forms.Label();
            label154 = new System.Windows.Forms.Label();
            btnAuxConnect5 = new System.Windows.Forms.Button();
            cbAuxBaudRate5 = new System.Windows.Forms.ComboBox();
            label150 = new System.Windows.Forms.Label();
            cbAuxComPort5 = new System.Windows.Forms.ComboBox();
            label151 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label152 = new System.Windows.Forms.Label();
            label75 = new System.Windows.Forms.Label();
            label72 = new System.Windows.Forms.Label();
            label97 = new System.Windows.Forms.Label();
            skimmerCB = new System.Windows.Forms.CheckBox();
            btnAuxConnect = new System.Windows.Forms.Button();
            label68 = new System.Windows.Forms.Label();
            btnAuxConnect4 = new System.Windows.Forms.Button();
            cbAuxComPort = new System.Windows.Forms.ComboBox();
            cbAuxBaudRate4 = new System.Windows.Forms.ComboBox();
            cbAuxBaudRate = new System.Windows.Forms.ComboBox();
            label76 = new System.Windows.Forms.Label();
            label66 = new System.Windows.Forms.Label();
            cbAuxComPort4 = new System.Windows.Forms.ComboBox();
            label67 = new System.Windows.Forms.Label();
            label77 = new System.Windows.Forms.Label();
            label69 = new System.Windows.Forms.Label();
            label71 = new System.Windows.Forms.Label();
            btnAuxConnect3 = new System.Windows.Forms.Button();
            cbAuxComPort2 = new System.Windows.Forms.ComboBox();
            label70 = new System.Windows.Forms.Label();
            cbAuxBaudRate3 = new System.Windows.Forms.ComboBox();
            cbAuxBaudRate2 = new System.Windows.Forms.ComboBox();
            label73 = new System.Windows.Forms.Label();
            btnAuxConnect2 = new System.Windows.Forms.Button();
            cbAuxComPort3 = new System.Windows.Forms.ComboBox();
            label74 = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            hrd5RadioModelTB = new System.Windows.Forms.TextBox();
            label44 = new System.Windows.Forms.Label();
            hrd6CB = new System.Windows.Forms.CheckBox();
            tbHRDServerPort = new System.Windows.Forms.TextBox();
            tbHRDServerIPAddress = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            tabPage3 = new System.Windows.Forms.TabPage();
            panel24 = new System.Windows.Forms.Panel();
            startupMacroTB = new System.Windows.Forms.TextBox();
            label175 = new System.Windows.Forms.Label();
            label176 = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            label110 = new System.Windows.Forms.Label();
            f8Macro = new System.Windows.Forms.TextBox();
            label109 = new System.Windows.Forms.Label();
            f7Macro = new System.Windows.Forms.TextBox();
            label108 = new System.Windows.Forms.Label();
            f6Macro = new System.Windows.Forms.TextBox();
            label107 = new System.Windows.Forms.Label();
            f5Macro = new System.Windows.Forms.TextBox();
            label106 = new System.Windows.Forms.Label();
            f4Macro = new System.Windows.Forms.TextBox();
            label105 = new System.Windows.Forms.Label();
            f3Macro = new System.Windows.Forms.TextBox();
            label104 = new System.Windows.Forms.Label();
            f2Macro = new System.Windows.Forms.TextBox();
            label103 = new System.Windows.Forms.Label();
            f1Macro = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            panel12 = new System.Windows.Forms.Panel();
            macroHelpBTN = new System.Windows.Forms.Button();
            label94 = new System.Windows.Forms.Label();
            scope9Macro = new System.Windows.Forms.TextBox();
            scope9LBL = new System.Windows.Forms.TextBox();
            scope10LBL = new System.Windows.Forms.TextBox();
            scope10Macro = new System.Windows.Forms.TextBox();
            label91 = new System.Windows.Forms.Label();
            label92 = new System.Windows.Forms.Label();
            scope8Macro = new System.Windows.Forms.TextBox();
            scope8LBL = new System.Windows.Forms.TextBox();
            scope7Macro = new System.Windows.Forms.TextBox();
            scope7LBL = new System.Windows.Forms.TextBox();
            scope6Macro = new System.Windows.Forms.TextBox();
            scope6LBL = new System.Windows.Forms.TextBox();
            scope5Macro = new System.Windows.Forms.TextBox();
            scope5LBL = new System.Windows.Forms.TextBox();
            scope4Macro = new System.Windows.Forms.TextBox();
            scope4LBL = new System.Windows.Forms.TextBox();
            scope3Macro = new System.Windows.Forms.TextBox();
            scope3LBL = new System.Windows.Forms.TextBox();
            scope2Macro = new System.Windows.Forms.TextBox();
            scope2LBL = new System.Windows.Forms.TextBox();
            scope1Macro = new System.Windows.Forms.TextBox();
            scope1LBL = new System.Windows.Forms.TextBox();
            label84 = new System.Windows.Forms.Label();
            label85 = new System.Windows.Forms.Label();
            label86 = new System.Windows.Forms.Label();
            label87 = new System.Windows.Forms.Label();
            label88 = new System.Windows.Forms.Label();
            label83 = new System.Windows.Forms.Label();
            label89 = new System.Windows.Forms.Label();
            label90 = new System.Windows.Forms.Label();
            label93 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            panel1 = new System.Windows.Forms.Panel();
            label43 = new System.Windows.Forms.Label();
            serverPasswordTB = new System.Windows.Forms.TextBox();
            serverUidTB = new System.Windows.Forms.TextBox();
            label39 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            panel13 = new System.Windows.Forms.Panel();
            timeout30RB = new System.Windows.Forms.RadioButton();
            timeout20RB = new System.Windows.Forms.RadioButton();
            timeout10RB = new System.Windows.Forms.RadioButton();
            timeout5RB = new System.Windows.Forms.RadioButton();
            timeout3RB = new System.Windows.Forms.RadioButton();
            timeoutOffRB = new System.Windows.Forms.RadioButton();
            label135 = new System.Windows.Forms.Label();
            ant4RXCB = new System.Windows.Forms.CheckBox();
            ant3RXCB = new System.Windows.Forms.CheckBox();
            label57 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            clockSyncCB = new System.Windows.Forms.CheckBox();
            label38 = new System.Windows.Forms.Label();
            skinsBTN = new System.Windows.Forms.Button();
            singleClickCB = new System.Windows.Forms.CheckBox();
            label56 = new System.Windows.Forms.Label();
            restoreMemoryModeCB = new System.Windows.Forms.CheckBox();
            label50 = new System.Windows.Forms.Label();
            label122 = new System.Windows.Forms.Label();
            ant2RXCB = new System.Windows.Forms.CheckBox();
            ant1RXCB = new System.Windows.Forms.CheckBox();
            label32 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            shutDownCB = new System.Windows.Forms.CheckBox();
            label6 = new System.Windows.Forms.Label();
            checkForUpdatesCB = new System.Windows.Forms.CheckBox();
            label5 = new System.Windows.Forms.Label();
            minCB = new System.Windows.Forms.CheckBox();
            label80 = new System.Windows.Forms.Label();
            label79 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            label180 = new System.Windows.Forms.Label();
            rsba2VP_CB = new System.Windows.Forms.CheckBox();
            label54 = new System.Windows.Forms.Label();
            connectNetworkBTN = new System.Windows.Forms.Button();
            networkPortTB = new System.Windows.Forms.TextBox();
            networkIPaddressTB = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            comportCB = new System.Windows.Forms.ComboBox();
            baudrateCB = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            connectComportBTN = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            civCustomTB = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            civDefaultTB = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            modelCB = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            panel22 = new System.Windows.Forms.Panel();
            udpStreamName3TB = new System.Windows.Forms.TextBox();
            label29 = new System.Windows.Forms.Label();
            udpStreamName2TB = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            label149 = new System.Windows.Forms.Label();
            udpFrameRateCB = new System.Windows.Forms.ComboBox();
            udpDataPointsCB = new System.Windows.Forms.ComboBox();
            udpPortTB = new System.Windows.Forms.TextBox();
            udpIpaddressTB = new System.Windows.Forms.TextBox();
            udpStreamNameTB = new System.Windows.Forms.TextBox();
            label147 = new System.Windows.Forms.Label();
            label146 = new System.Windows.Forms.Label();
            label145 = new System.Windows.Forms.Label();
            label144 = new System.Windows.Forms.Label();
            label143 = new System.Windows.Forms.Label();
            label142 = new System.Windows.Forms.Label();
            panel8 = new System.Windows.Forms.Panel();
            label33 = new System.Windows.Forms.Label();
            iq7610RB = new System.Windows.Forms.RadioButton();
            noSpectrumRB = new System.Windows.Forms.RadioButton();
            sdrPlayRB = new System.Windows.Forms.RadioButton();
            label36 = new System.Windows.Forms.Label();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            fourMeterFrequency = new System.Windows.Forms.MaskedTextBox();
            label121 = new System.Windows.Forms.Label();
            label120 = new System.Windows.Forms.Label();
            label119 = new System.Windows.Forms.Label();
            sixtyDefault10 = new System.Windows.Forms.RadioButton();
            sixtyDefault9 = new System.Windows.Forms.RadioButton();
            sixtyDefault8 = new System.Windows.Forms.RadioButton();
            sixtyDefault7 = new System.Windows.Forms.RadioButton();
            sixtyDefault6 = new System.Windows.Forms.RadioButton();
            sixtyDefault5 = new System.Windows.Forms.RadioButton();
            sixtyDefault4 = new System.Windows.Forms.RadioButton();
            sixtyDefault3 = new System.Windows.Forms.RadioButton();
            sixtyDefault2 = new System.Windows.Forms.RadioButton();
            sixtyDefault1 = new System.Windows.Forms.RadioButton();
            label118 = new System.Windows.Forms.Label();
            label117 = new System.Windows.Forms.Label();
            label82 = new System.Windows.Forms.Label();
            label96 = new System.Windows.Forms.Label();
            label98 = new System.Windows.Forms.Label();
            label99 = new System.Windows.Forms.Label();
            label111 = new System.Windows.Forms.Label();
            label112 = new System.Windows.Forms.Label();
            label113 = new System.Windows.Forms.Label();
            label114 = new System.Windows.Forms.Label();
            label115 = new System.Windows.Forms.Label();
            label116 = new System.Windows.Forms.Label();
            channel2TB = new System.Windows.Forms.MaskedTextBox();
            channel3TB = new System.Windows.Forms.MaskedTextBox();
            channel4TB = new System.Windows.Forms.MaskedTextBox();
            channel5TB = new System.Windows.Forms.MaskedTextBox();
            channel6TB = new System.Windows.Forms.MaskedTextBox();
            channel7TB = new System.Windows.Forms.MaskedTextBox();
            channel8TB = new System.Windows.Forms.MaskedTextBox();
            channel9TB = new System.Windows.Forms.MaskedTextBox();
            channel10TB = new System.Windows.Forms.MaskedTextBox();
            channel1TB = new System.Windows.Forms.MaskedTextBox();
            label81 = new System.Windows.Forms.Label();
            label78 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            tabPage4 = new System.Windows.Forms.TabPage();
            panel9 = new System.Windows.Forms.Panel();
            spaceTransmitCB = new System.Windows.Forms.CheckBox();
            label178 = new System.Windows.Forms.Label();
            label179 = new System.Windows.Forms.Label();
            label177 = new System.Windows.Forms.Label();
            label55 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            label52 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            tabPage6 = new System.Windows.Forms.TabPage();
            panel10 = new System.Windows.Forms.Panel();
            label172 = new System.Windows.Forms.Label();
            tv2mmOutCB = new System.Windows.Forms.CheckBox();
            tv1mmOutCB = new System.Windows.Forms.CheckBox();
            tv24OutCB = new System.Windows.Forms.CheckBox();
            tv630OutCB = new System.Windows.Forms.CheckBox();
            tv6OutCB = new System.Windows.Forms.CheckBox();
            tv2OutCB = new System.Windows.Forms.CheckBox();
            tv4OutCB = new System.Windows.Forms.CheckBox();
            tv70OutCB = new System.Windows.Forms.CheckBox();
            tv23OutCB = new System.Windows.Forms.CheckBox();
            tv13OutCB = new System.Windows.Forms.CheckBox();
            tv9OutCB = new System.Windows.Forms.CheckBox();
            tv6cmOutCB = new System.Windows.Forms.CheckBox();
            tv3OutCB = new System.Windows.Forms.CheckBox();
            tv47OutCB = new System.Windows.Forms.CheckBox();
            tv76OutCB = new System.Windows.Forms.CheckBox();
            tv2200OutCB = new System.Windows.Forms.CheckBox();
            label171 = new System.Windows.Forms.Label();
            label173 = new System.Windows.Forms.Label();
            tv2mmHigh = new System.Windows.Forms.NumericUpDown();
            tv2mmLow = new System.Windows.Forms.NumericUpDown();
            tv1mmHigh = new System.Windows.Forms.NumericUpDown();
            tv1mmLow = new System.Windows.Forms.NumericUpDown();
            tv2mmAnt = new System.Windows.Forms.NumericUpDown();
            tv1mmAnt = new System.Windows.Forms.NumericUpDown();
            tv2mmRf = new System.Windows.Forms.NumericUpDown();
            tv1mmRf = new System.Windows.Forms.NumericUpDown();
            tv2mmRadioKhz = new System.Windows.Forms.NumericUpDown();
            tv1mmRadioKhz = new System.Windows.Forms.NumericUpDown();
            tv2mmCB = new System.Windows.Forms.CheckBox();
            tv1mmCB = new System.Windows.Forms.CheckBox();
            tv2mmLabel = new System.Windows.Forms.Label();
            tv1mmLabel = new System.Windows.Forms.Label();
            tv24High = new System.Windows.Forms.NumericUpDown();
            tv24Low = new System.Windows.Forms.NumericUpDown();
            tv24Ant = new System.Windows.Forms.NumericUpDown();
            tv24Rf = new System.Windows.Forms.NumericUpDown();
            tv24RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv24CB = new System.Windows.Forms.CheckBox();
            label129 = new System.Windows.Forms.Label();
            tv47High = new System.Windows.Forms.NumericUpDown();
            tv47Low = new System.Windows.Forms.NumericUpDown();
            tv3High = new System.Windows.Forms.NumericUpDown();
            tv3Low = new System.Windows.Forms.NumericUpDown();
            tv76High = new System.Windows.Forms.NumericUpDown();
            tv76Low = new System.Windows.Forms.NumericUpDown();
            tv6cmHigh = new System.Windows.Forms.NumericUpDown();
            tv6cmLow = new System.Windows.Forms.NumericUpDown();
            tv13High = new System.Windows.Forms.NumericUpDown();
            tv13Low = new System.Windows.Forms.NumericUpDown();
            tv9High = new System.Windows.Forms.NumericUpDown();
            tv9Low = new System.Windows.Forms.NumericUpDown();
            tv23High = new System.Windows.Forms.NumericUpDown();
            tv23Low = new System.Windows.Forms.NumericUpDown();
            tv2High = new System.Windows.Forms.NumericUpDown();
            tv2Low = new System.Windows.Forms.NumericUpDown();
            tv70High = new System.Windows.Forms.NumericUpDown();
            tv70Low = new System.Windows.Forms.NumericUpDown();
            tv4High = new System.Windows.Forms.NumericUpDown();
            tv4Low = new System.Windows.Forms.NumericUpDown();
            tv630High = new System.Windows.Forms.NumericUpDown();
            tv630Low = new System.Windows.Forms.NumericUpDown();
            tv6High = new System.Windows.Forms.NumericUpDown();
            tv6Low = new System.Windows.Forms.NumericUpDown();
            tv2200High = new System.Windows.Forms.NumericUpDown();
            tv2200Low = new System.Windows.Forms.NumericUpDown();
            tv630Ant = new System.Windows.Forms.NumericUpDown();
            tv6Ant = new System.Windows.Forms.NumericUpDown();
            tv4Ant = new System.Windows.Forms.NumericUpDown();
            tv2Ant = new System.Windows.Forms.NumericUpDown();
            tv70Ant = new System.Windows.Forms.NumericUpDown();
            tv23Ant = new System.Windows.Forms.NumericUpDown();
            tv13Ant = new System.Windows.Forms.NumericUpDown();
            tv9Ant = new System.Windows.Forms.NumericUpDown();
            tv6cmAnt = new System.Windows.Forms.NumericUpDown();
            tv3Ant = new System.Windows.Forms.NumericUpDown();
            tv47Ant = new System.Windows.Forms.NumericUpDown();
            tv76Ant = new System.Windows.Forms.NumericUpDown();
            tv2200Ant = new System.Windows.Forms.NumericUpDown();
            tv630Rf = new System.Windows.Forms.NumericUpDown();
            tv6Rf = new System.Windows.Forms.NumericUpDown();
            tv4Rf = new System.Windows.Forms.NumericUpDown();
            tv2Rf = new System.Windows.Forms.NumericUpDown();
            tv70Rf = new System.Windows.Forms.NumericUpDown();
            tv23Rf = new System.Windows.Forms.NumericUpDown();
            tv13Rf = new System.Windows.Forms.NumericUpDown();
            tv9Rf = new System.Windows.Forms.NumericUpDown();
            tv6cmRf = new System.Windows.Forms.NumericUpDown();
            tv3Rf = new System.Windows.Forms.NumericUpDown();
            tv47Rf = new System.Windows.Forms.NumericUpDown();
            tv76Rf = new System.Windows.Forms.NumericUpDown();
            tv2200Rf = new System.Windows.Forms.NumericUpDown();
            tv3RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv47RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv76RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv6cmRadioKhz = new System.Windows.Forms.NumericUpDown();
            tv9RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv13RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv23RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv4RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv2RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv70RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv630RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv6RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv2200RadioKhz = new System.Windows.Forms.NumericUpDown();
            tv630CB = new System.Windows.Forms.CheckBox();
            tv6CB = new System.Windows.Forms.CheckBox();
            tv2CB = new System.Windows.Forms.CheckBox();
            tv4CB = new System.Windows.Forms.CheckBox();
            tv70CB = new System.Windows.Forms.CheckBox();
            tv23CB = new System.Windows.Forms.CheckBox();
            tv13CB = new System.Windows.Forms.CheckBox();
            tv9CB = new System.Windows.Forms.CheckBox();
            tv6cmCB = new System.Windows.Forms.CheckBox();
            tv3CB = new System.Windows.Forms.CheckBox();
            tv47CB = new System.Windows.Forms.CheckBox();
            tv76CB = new System.Windows.Forms.CheckBox();
            tv2200CB = new System.Windows.Forms.CheckBox();
            label134 = new System.Windows.Forms.Label();
            label133 = new System.Windows.Forms.Label();
            label132 = new System.Windows.Forms.Label();
            label131 = new System.Windows.Forms.Label();
            label130 = new System.Windows.Forms.Label();
            label61 = new System.Windows.Forms.Label();
            label128 = new System.Windows.Forms.Label();
            label127 = new System.Windows.Forms.Label();
            label126 = new System.Windows.Forms.Label();
            label125 = new System.Windows.Forms.Label();
            label124 = new System.Windows.Forms.Label();
            label123 = new System.Windows.Forms.Label();
            label102 = new System.Windows.Forms.Label();
            label101 = new System.Windows.Forms.Label();
            label100 = new System.Windows.Forms.Label();
            label65 = new System.Windows.Forms.Label();
            label64 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            tabPage7 = new System.Windows.Forms.TabPage();
            panel14 = new System.Windows.Forms.Panel();
            panel11 = new System.Windows.Forms.Panel();
            label170 = new System.Windows.Forms.Label();
            label169 = new System.Windows.Forms.Label();
            pwr10LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr6LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr4LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr12LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr20LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr17LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr15LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr30LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr80LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr60LimitNUP = new System.Windows.Forms.NumericUpDown();
            pwr40LimitNUP = new System.Windows.Forms.NumericUpDown();
            label168 = new System.Windows.Forms.Label();
            pwr160LimitNUP = new System.Windows.Forms.NumericUpDown();
            label162 = new System.Windows.Forms.Label();
            label163 = new System.Windows.Forms.Label();
            label164 = new System.Windows.Forms.Label();
            label165 = new System.Windows.Forms.Label();
            label166 = new System.Windows.Forms.Label();
            label167 = new System.Windows.Forms.Label();
            label161 = new System.Windows.Forms.Label();
            label148 = new System.Windows.Forms.Label();
            label141 = new System.Windows.Forms.Label();
            label139 = new System.Windows.Forms.Label();
            label138 = new System.Windows.Forms.Label();
            label137 = new System.Windows.Forms.Label();
            label136 = new System.Windows.Forms.Label();
            openHRDFileDialog = new System.Windows.Forms.OpenFileDialog();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tabPage5.SuspendLayout();
            panel3.SuspendLayout();
            panel7.SuspendLayout();
            panel19.SuspendLayout();
            panel20.SuspendLayout();
            panel6.SuspendLayout();
            tabPage3.SuspendLayout();
            panel24.SuspendLayout();
            panel5.SuspendLayout();
            panel12.SuspendLayout();
            tabPage2.SuspendLayout();
            panel1.SuspendLayout();
            panel13.SuspendLayout();
            panel4.SuspendLayout();
            panel2.SuspendLayout();
            panel22.SuspendLayout();
            panel8.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage4.SuspendLayout();
            panel9.SuspendLayout();
            tabPage6.SuspendLayout();
            panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tv2mmHigh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2mmLow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv1mmHigh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv1mmLow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2mmAnt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv1mmAnt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2mmRf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv1mmRf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2mmRadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv1mmRadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv24High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv24Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv24Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv24Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv24RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv47High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv47Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv3High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv3Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv76High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv76Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6cmHigh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6cmLow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv13High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv13Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv9High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv9Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv23High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv23Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv70High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv70Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv4High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv4Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv630High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv630Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2200High).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2200Low).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv630Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv4Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv70Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv23Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv13Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv9Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6cmAnt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv3Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv47Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv76Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2200Ant).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv630Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv4Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv70Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv23Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv13Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv9Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6cmRf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv3Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv47Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv76Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2200Rf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv3RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv47RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv76RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6cmRadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv9RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv13RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv23RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv4RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv70RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv630RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv6RadioKhz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tv2200RadioKhz).BeginInit();
            tabPage7.SuspendLayout();
            panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pwr10LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr6LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr4LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr12LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr20LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr17LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr15LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr30LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr80LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr60LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr40LimitNUP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pwr160LimitNUP).BeginInit();
            SuspendLayout();
            // 
            // saveSettingsBTN
            // 
            saveSettingsBTN.BackColor = System.Drawing.Color.Gainsboro;
            saveSettingsBTN.ForeColor = System.Drawing.Color.Black;
            saveSettingsBTN.Location = new System.Drawing.Point(15, 564);
            saveSettingsBTN.Name = "saveSettingsBTN";
            saveSettingsBTN.Size = new System.Drawing.Size(56, 22);
            saveSettingsBTN.TabIndex = 1;
            saveSettingsBTN.Text = "Save";
            saveSettingsBTN.UseVisualStyleBackColor = false;
            saveSettingsBTN.Click += new System.EventHandler(saveSettingsBTN_Click);
            // 
            // settingsCancelBTN
            // 
            settingsCancelBTN.BackColor = System.Drawing.Color.Gainsboro;
            settingsCancelBTN.ForeColor = System.Drawing.Color.Black;
            settingsCancelBTN.Location = new System.Drawing.Point(100, 564);
            settingsCancelBTN.Name = "settingsCancelBTN";
            settingsCancelBTN.Size = new System.Drawing.Size(56, 22);
            settingsCancelBTN.TabIndex = 2;
            settingsCancelBTN.Text = "Exit";
            settingsCancelBTN.UseVisualStyleBackColor = false;
            settingsCancelBTN.Click += new System.EventHandler(settingsCancelBTN_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "|*.xml";
            // 
            // process1
            // 
            process1.StartInfo.Domain = "";
            process1.StartInfo.LoadUserProfile = false;
            process1.StartInfo.Password = null;
            process1.StartInfo.StandardErrorEncoding = null;
            process1.StartInfo.StandardOutputEncoding = null;
            process1.StartInfo.UserName = "";
            process1.SynchronizingObject = this;
            // 
            // colorDialog1
            // 
            colorDialog1.Color = System.Drawing.Color.Red;
            // 
            // openMacroFileDLG
            // 
            openMacroFileDLG.AddExtension = false;
            openMacroFileDLG.Filter = "|*.txt";
            // 
            // saveMacrosDLG
            // 
            saveMacrosDLG.DefaultExt = "txt";
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(panel3);
            tabPage5.Controls.Add(panel7);
            tabPage5.Controls.Add(panel6);
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new System.Drawing.Size(728, 515);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "3rd Party SW/HW";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(autoLaunch6Exit);
            panel3.Controls.Add(autoLaunch5Exit);
            panel3.Controls.Add(label174);
            panel3.Controls.Add(autoLaunch4Exit);
            panel3.Controls.Add(autoLaunch3Exit);
            panel3.Controls.Add(autoLaunch2Exit);
            panel3.Controls.Add(autoLaunch1Exit);
            panel3.Controls.Add(autoLaunch6CB);
            panel3.Controls.Add(autoLaunch5CB);
            panel3.Controls.Add(autoLaunch6TB);
            panel3.Controls.Add(btnProgram6);
            panel3.Controls.Add(btnProgram5);
            panel3.Controls.Add(autoLaunch5TB);
            panel3.Controls.Add(autoLaunch4CB);
            panel3.Controls.Add(autoLaunch3CB);
            panel3.Controls.Add(autoLaunch2CB);
            panel3.Controls.Add(autoLaunch1CB);
            panel3.Controls.Add(autoLaunch4TB);
            panel3.Controls.Add(btnProgram4);
            panel3.Controls.Add(btnProgram3);
            panel3.Controls.Add(autoLaunch3TB);
            panel3.Controls.Add(tbDM780Path);
            panel3.Controls.Add(btnHRDDM780);
            panel3.Controls.Add(label27);
            panel3.Controls.Add(btnHRDLogBookPath);
            panel3.Controls.Add(tbHRDLogBookPath);
            panel3.Location = new System.Drawing.Point(10, 310);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(709, 202);
            panel3.TabIndex = 60;
            // 
            // autoLaunch6Exit
            // 
            autoLaunch6Exit.AutoSize = true;
            autoLaunch6Exit.Location = new System.Drawing.Point(648, 170);
            autoLaunch6Exit.Name = "autoLaunch6Exit";
            autoLaunch6Exit.Size = new System.Drawing.Size(15, 14);
            autoLaunch6Exit.TabIndex = 40;
            autoLaunch6Exit.UseVisualStyleBackColor = true;
            // 
            // autoLaunch5Exit
            // 
            autoLaunch5Exit.AutoSize = true;
            autoLaunch5Exit.Location = new System.Drawing.Point(648, 142);
            autoLaunch5Exit.Name = "autoLaunch5Exit";
            autoLaunch5Exit.Size = new System.Drawing.Size(15, 14);
            autoLaunch5Exit.TabIndex = 39;
            autoLaunch5Exit.UseVisualStyleBackColor = true;
            // 
            // label174
            // 
            label174.AutoSize = true;
            label174.Location = new System.Drawing.Point(617, 9);
            label174.Name = "label174";
            label174.Size = new System.Drawing.Size(73, 13);
            label174.TabIndex = 38;
            label174.Text = "Close on exit?";
            // 
            // autoLaunch4Exit
            // 
            autoLaunch4Exit.AutoSize = true;
            autoLaunch4Exit.Location = new System.Drawing.Point(648, 114);
            autoLaunch4Exit.Name = "autoLaunch4Exit";
            autoLaunch4Exit.Size = new System.Drawing.Size(15, 14);
            autoLaunch4Exit.TabIndex = 37;
            autoLaunch4Exit.UseVisualStyleBackColor = true;
            // 
            // autoLaunch3Exit
            // 
            autoLaunch3Exit.AutoSize = true;
            autoLaunch3Exit.Location = new System.Drawing.Point(648, 86);
            autoLaunch3Exit.Name = "autoLaunch3Exit";
            autoLaunch3Exit.Size = new System.Drawing.Size(15, 14);
            autoLaunch3Exit.TabIndex = 36;
            autoLaunch3Exit.UseVisualStyleBackColor = true;
            // 
            // autoLaunch2Exit
            // 
            autoLaunch2Exit.AutoSize = true;
            autoLaunch2Exit.Location = new System.Drawing.Point(648, 58);
            autoLaunch2Exit.Name = "autoLaunch2Exit";
            autoLaunch2Exit.Size = new System.Drawing.Size(15, 14);
            autoLaunch2Exit.TabIndex = 35;
            autoLaunch2Exit.UseVisualStyleBackColor = true;
            // 
            // autoLaunch1Exit
            // 
            autoLaunch1Exit.AutoSize = true;
            autoLaunch1Exit.Location = new System.Drawing.Point(648, 30);
            autoLaunch1Exit.Name = "autoLaunch1Exit";
            autoLaunch1Exit.Size = new System.Drawing.Size(15, 14);
            autoLaunch1Exit.TabIndex = 34;
            autoLaunch1Exit.UseVisualStyleBackColor = true;
            // 
            // autoLaunch6CB
            // 
            autoLaunch6CB.AutoSize = true;
            autoLaunch6CB.Location = new System.Drawing.Point(11, 170);
            autoLaunch6CB.Name = "autoLaunch6CB";
            autoLaunch6CB.Size = new System.Drawing.Size(15, 14);
            autoLaunch6CB.TabIndex = 26;
            autoLaunch6CB.UseVisualStyleBackColor = true;
            // 
            // autoLaunch5CB
            // 
            autoLaunch5CB.AutoSize = true;
            autoLaunch5CB.Location = new System.Drawing.Point(11, 142);
            autoLaunch5CB.Name = "autoLaunch5CB";
            autoLaunch5CB.Size = new System.Drawing.Size(15, 14);
            autoLaunch5CB.TabIndex = 25;
            autoLaunch5CB.UseVisualStyleBackColor = true;
            // 
            // autoLaunch6TB
            // 
            autoLaunch6TB.Location = new System.Drawing.Point(105, 167);
            autoLaunch6TB.Name = "autoLaunch6TB";
            autoLaunch6TB.Size = new System.Drawing.Size(515, 20);
            autoLaunch6TB.TabIndex = 23;
            // 
            // btnProgram6
            // 
            btnProgram6.Location = new System.Drawing.Point(36, 166);
            btnProgram6.Name = "btnProgram6";
            btnProgram6.Size = new System.Drawing.Size(53, 21);
            btnProgram6.TabIndex = 24;
            btnProgram6.Text = "Browse";
            btnProgram6.UseVisualStyleBackColor = true;
            btnProgram6.Click += new System.EventHandler(btnProgram6_Click);
            // 
            // btnProgram5
            // 
            btnProgram5.Location = new System.Drawing.Point(36, 138);
            btnProgram5.Name = "btnProgram5";
            btnProgram5.Size = new System.Drawing.Size(53, 21);
            btnProgram5.TabIndex = 22;
            btnProgram5.Text = "Browse";
            btnProgram5.UseVisualStyleBackColor = true;
            btnProgram5.Click += new System.EventHandler(btnProgram5_Click);
            // 
            // autoLaunch5TB
            // 
            autoLaunch5TB.Location = new System.Drawing.Point(106, 139);
            autoLaunch5TB.Name = "autoLaunch5TB";
            autoLaunch5TB.Size = new System.Drawing.Size(515, 20);
            autoLaunch5TB.TabIndex = 21;
            // 
            // autoLaunch4CB
            // 
            autoLaunch4CB.AutoSize = true;
            autoLaunch4CB.Location = new System.Drawing.Point(11, 114);
            autoLaunch4CB.Name = "autoLaunch4CB";
            autoLaunch4CB.Size = new System.Drawing.Size(15, 14);
            autoLaunch4CB.TabIndex = 20;
            autoLaunch4CB.UseVisualStyleBackColor = true;
            // 
            // autoLaunch3CB
            // 
            autoLaunch3CB.AutoSize = true;
            autoLaunch3CB.Location = new System.Drawing.Point(11, 86);
            autoLaunch3CB.Name = "autoLaunch3CB";
            autoLaunch3CB.Size = new System.Drawing.Size(15, 14);
            autoLaunch3CB.TabIndex = 19;
            autoLaunch3CB.UseVisualStyleBackColor = true;
            // 
            // autoLaunch2CB
            // 
            autoLaunch2CB.AutoSize = true;
            autoLaunch2CB.Location = new System.Drawing.Point(11, 58);
            autoLaunch2CB.Name = "autoLaunch2CB";
            autoLaunch2CB.Size = new System.Drawing.Size(15, 14);
            autoLaunch2CB.TabIndex = 18;
            autoLaunch2CB.UseVisualStyleBackColor = true;
            // 
            // autoLaunch1CB
            // 
            autoLaunch1CB.AutoSize = true;
            autoLaunch1CB.Location = new System.Drawing.Point(11, 30);
            autoLaunch1CB.Name = "autoLaunch1CB";
            autoLaunch1CB.Size = new System.Drawing.Size(15, 14);
            autoLaunch1CB.TabIndex = 17;
            autoLaunch1CB.UseVisualStyleBackColor = true;
            // 
            // autoLaunch4TB
            // 
            autoLaunch4TB.Location = new System.Drawing.Point(105, 111);
            autoLaunch4TB.Name = "autoLaunch4TB";
            autoLaunch4TB.Size = new System.Drawing.Size(515, 20);
            autoLaunch4TB.TabIndex = 15;
            // 
            // btnProgram4
            // 
            btnProgram4.Location = new System.Drawing.Point(36, 110);
            btnProgram4.Name = "btnProgram4";
            btnProgram4.Size = new System.Drawing.Size(53, 21);
            btnProgram4.TabIndex = 16;
            btnProgram4.Text = "Browse";
            btnProgram4.UseVisualStyleBackColor = true;
            btnProgram4.Click += new System.EventHandler(btnProgram4_Click);
            // 
            // btnProgram3
            // 
            btnProgram3.Location = new System.Drawing.Point(36, 82);
            btnProgram3.Name = "btnProgram3";
            btnProgram3.Size = new System.Drawing.Size(53, 21);
            btnProgram3.TabIndex = 14;
            btnProgram3.Text = "Browse";
            btnProgram3.UseVisualStyleBackColor = true;
            btnProgram3.Click += new System.EventHandler(btnProgram3_Click);
            // 
            // autoLaunch3TB
            // 
            autoLaunch3TB.Location = new System.Drawing.Point(105, 83);
            autoLaunch3TB.Name = "autoLaunch3TB";
            autoLaunch3TB.Size = new System.Drawing.Size(515, 20);
            autoLaunch3TB.TabIndex = 13;
            // 
            // tbDM780Path
            // 
            tbDM780Path.Location = new System.Drawing.Point(106, 55);
            tbDM780Path.Name = "tbDM780Path";
            tbDM780Path.Size = new System.Drawing.Size(515, 20);
            tbDM780Path.TabIndex = 11;
            // 
            // btnHRDDM780
            // 
            btnHRDDM780.Location = new System.Drawing.Point(36, 54);
            btnHRDDM780.Name = "btnHRDDM780";
            btnHRDDM780.Size = new System.Drawing.Size(53, 21);
            btnHRDDM780.TabIndex = 12;
            btnHRDDM780.Text = "Browse";
            btnHRDDM780.UseVisualStyleBackColor = true;
            btnHRDDM780.Click += new System.EventHandler(btnHRDDM780_Click);
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label27.Location = new System.Drawing.Point(14, 6);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(86, 15);
            label27.TabIndex = 6;
            label27.Text = "Auto Launch";
            // 
            // btnHRDLogBookPath
            // 
            btnHRDLogBookPath.Location = new System.Drawing.Point(36, 26);
            btnHRDLogBookPath.Name = "btnHRDLogBookPath";
            btnHRDLogBookPath.Size = new System.Drawing.Size(53, 21);
            btnHRDLogBookPath.TabIndex = 10;
            btnHRDLogBookPath.Text = "Browse";
            btnHRDLogBookPath.UseVisualStyleBackColor = true;
            btnHRDLogBookPath.Click += new System.EventHandler(btnHRDLogBookPath_Click);
            // 
            // tbHRDLogBookPath
            // 
            tbHRDLogBookPath.Location = new System.Drawing.Point(105, 27);
            tbHRDLogBookPath.Name = "tbHRDLogBookPath";
            tbHRDLogBookPath.Size = new System.Drawing.Size(515, 20);
            tbHRDLogBookPath.TabIndex = 9;
            // 
            // panel7
            // 
            panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel7.Controls.Add(panel19);
            panel7.Controls.Add(panel20);
            panel7.Location = new System.Drawing.Point(10, 9);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(709, 238);
            panel7.TabIndex = 59;
            // 
            // panel19
            // 
            panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel19.Controls.Add(label140);
            panel19.Controls.Add(label95);
            panel19.Controls.Add(autoInfHWBTN);
            panel19.Location = new System.Drawing.Point(7, 183);
            panel19.Name = "panel19";
            panel19.Size = new System.Drawing.Size(696, 45);
            panel19.TabIndex = 74;
            // 
            // label140
            // 
            label140.AutoSize = true;
            label140.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label140.Location = new System.Drawing.Point(254, 16);
            label140.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label140.Name = "label140";
            label140.Size = new System.Drawing.Size(397, 13);
            label140.TabIndex = 73;
            label140.Text = "Used for passive hardware that listens only. Must use a dedicated AUX / CAT port.";
            // 
            // label95
            // 
            label95.AutoSize = true;
            label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label95.Location = new System.Drawing.Point(7, 13);
            label95.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(75, 16);
            label95.TabIndex = 72;
            label95.Text = "Hardware";
            // 
            // autoInfHWBTN
            // 
            autoInfHWBTN.Location = new System.Drawing.Point(97, 10);
            autoInfHWBTN.Name = "autoInfHWBTN";
            autoInfHWBTN.Size = new System.Drawing.Size(75, 23);
            autoInfHWBTN.TabIndex = 71;
            autoInfHWBTN.Text = "Configure";
            autoInfHWBTN.UseVisualStyleBackColor = true;
            autoInfHWBTN.Click += new System.EventHandler(autoInfHWBTN_Click);
            // 
            // panel20
            // 
            panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel20.Controls.Add(echo5CB);
            panel20.Controls.Add(echo4CB);
            panel20.Controls.Add(echo3CB);
            panel20.Controls.Add(echo2CB);
            panel20.Controls.Add(echo1CB);
            panel20.Controls.Add(label158);
            panel20.Controls.Add(label157);
            panel20.Controls.Add(label156);
            panel20.Controls.Add(label155);
            panel20.Controls.Add(auxcat4LBL);
            panel20.Controls.Add(auxcat3LBL);
            panel20.Controls.Add(auxcat2LBL);
            panel20.Controls.Add(auxcat1LBL);
            panel20.Controls.Add(auxcat6LBL);
            panel20.Controls.Add(btnAuxConnect6);
            panel20.Controls.Add(cbAuxBaudRate6);
            panel20.Controls.Add(cbAuxComPort6);
            panel20.Controls.Add(label160);
            panel20.Controls.Add(label159);
            panel20.Controls.Add(auxcat5LBL);
            panel20.Controls.Add(label153);
            panel20.Controls.Add(label154);
            panel20.Controls.Add(btnAuxConnect5);
            panel20.Controls.Add(cbAuxBaudRate5);
            panel20.Controls.Add(label150);
            panel20.Controls.Add(cbAuxComPort5);
            panel20.Controls.Add(label151);
            panel20.Controls.Add(label26);
            panel20.Controls.Add(label152);
            panel20.Controls.Add(label75);
            panel20.Controls.Add(label72);
            panel20.Controls.Add(label97);
            panel20.Controls.Add(skimmerCB);
            panel20.Controls.Add(btnAuxConnect);
            panel20.Controls.Add(label68);
            panel20.Controls.Add(btnAuxConnect4);
            panel20.Controls.Add(cbAuxComPort);
            panel20.Controls.Add(cbAuxBaudRate4);
            panel20.Controls.Add(cbAuxBaudRate);
            panel20.Controls.Add(label76);
            panel20.Controls.Add(label66);
            panel20.Controls.Add(cbAuxComPort4);
            panel20.Controls.Add(label67);
            panel20.Controls.Add(label77);
            panel20.Controls.Add(label69);
            panel20.Controls.Add(label71);
            panel20.Controls.Add(btnAuxConnect3);
            panel20.Controls.Add(cbAuxComPort2);
            panel20.Controls.Add(label70);
            panel20.Controls.Add(cbAuxBaudRate3);
            panel20.Controls.Add(cbAuxBaudRate2);
            panel20.Controls.Add(label73);
            panel20.Controls.Add(btnAuxConnect2);
            panel20.Controls.Add(cbAuxComPort3);
            panel20.Controls.Add(label74);
            panel20.Location = new System.Drawing.Point(7, 4);
            panel20.Name = "panel20";
            panel20.Size = new System.Drawing.Size(696, 176);
            panel20.TabIndex = 73;
            // 
            // echo5CB
            // 
            echo5CB.AutoSize = true;
            echo5CB.Checked = true;
            echo5CB.CheckState = System.Windows.Forms.CheckState.Checked;
            echo5CB.Location = new System.Drawing.Point(513, 152);
            echo5CB.Name = "echo5CB";
            echo5CB.Size = new System.Drawing.Size(51, 17);
            echo5CB.TabIndex = 139;
            echo5CB.Text = "Echo";
            toolTip1.SetToolTip(echo5CB, "CIV Command Echo.  Deselect if you software supports it.");
            echo5CB.UseVisualStyleBackColor = true;
            echo5CB.Click += new System.EventHandler(echo5CB_Click);
            // 
            // echo4CB
            // 
            echo4CB.AutoSize = true;
            echo4CB.Checked = true;
            echo4CB.CheckState = System.Windows.Forms.CheckState.Checked;
            echo4CB.Location = new System.Drawing.Point(399, 152);
            echo4CB.Name = "echo4CB";
            echo4CB.Size = new System.Drawing.Size(51, 17);
            echo4CB.TabIndex = 138;
            echo4CB.Text = "Echo";
            toolTip1.SetToolTip(echo4CB, "CIV Command Echo.  Deselect if you software supports it.");
            echo4CB.UseVisualStyleBackColor = true;
            echo4CB.Click += new System.EventHandler(echo4CB_Click);
            // 
            // echo3CB
            // 
            echo3CB.AutoSize = true;
            echo3CB.Checked = true;
            echo3CB.CheckState = System.Windows.Forms.CheckState.Checked;
            echo3CB.Location = new System.Drawing.Point(279, 152);
            echo3CB.Name = "echo3CB";
            echo3CB.Size = new System.Drawing.Size(51, 17);
            echo3CB.TabIndex = 137;
            echo3CB.Text = "Echo";
            toolTip1.SetToolTip(echo3CB, "CIV Command Echo.  Deselect if you software supports it.");
            echo3CB.UseVisualStyleBackColor = true;
            echo3CB.Click += new System.EventHandler(echo3CB_Click);
            // 
            // echo2CB
            // 
            echo2CB.AutoSize = true;
            echo2CB.Checked = true;
            echo2CB.CheckState = System.Windows.Forms.CheckState.Checked;
            echo2CB.Location = new System.Drawing.Point(163, 152);
            echo2CB.Name = "echo2CB";
            echo2CB.Size = new System.Drawing.Size(51, 17);
            echo2CB.TabIndex = 136;
            echo2CB.Text = "Echo";
            toolTip1.SetToolTip(echo2CB, "CIV Command Echo.  Deselect if you software supports it.");
            echo2CB.UseVisualStyleBackColor = true;
            echo2CB.Click += new System.EventHandler(echo2CB_Click);
            // 
            // echo1CB
            // 
            echo1CB.AutoSize = true;
            echo1CB.Checked = true;
            echo1CB.CheckState = System.Windows.Forms.CheckState.Checked;
            echo1CB.Location = new System.Drawing.Point(46, 152);
            echo1CB.Name = "echo1CB";
            echo1CB.Size = new System.Drawing.Size(51, 17);
            echo1CB.TabIndex = 135;
            echo1CB.Text = "Echo";
            toolTip1.SetToolTip(echo1CB, "CIV Command Echo.  Deselect if you software supports it.");
            echo1CB.UseVisualStyleBackColor = true;
            echo1CB.Click += new System.EventHandler(echo1CB_Click);
            // 
            // label158
            // 
            label158.AutoSize = true;
            label158.Location = new System.Drawing.Point(354, 101);
            label158.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label158.Name = "label158";
            label158.Size = new System.Drawing.Size(26, 13);
            label158.TabIndex = 134;
            label158.Text = "Tag";
            // 
            // label157
            // 
            label157.AutoSize = true;
            label157.Location = new System.Drawing.Point(237, 101);
            label157.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label157.Name = "label157";
            label157.Size = new System.Drawing.Size(26, 13);
            label157.TabIndex = 133;
            label157.Text = "Tag";
            // 
            // label156
            // 
            label156.AutoSize = true;
            label156.Location = new System.Drawing.Point(120, 101);
            label156.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label156.Name = "label156";
            label156.Size = new System.Drawing.Size(26, 13);
            label156.TabIndex = 132;
            label156.Text = "Tag";
            // 
            // label155
            // 
            label155.AutoSize = true;
            label155.Location = new System.Drawing.Point(6, 101);
            label155.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label155.Name = "label155";
            label155.Size = new System.Drawing.Size(26, 13);
            label155.TabIndex = 131;
            label155.Text = "Tag";
            // 
            // auxcat4LBL
            // 
            auxcat4LBL.Location = new System.Drawing.Point(383, 98);
            auxcat4LBL.MaxLength = 10;
            auxcat4LBL.Name = "auxcat4LBL";
            auxcat4LBL.Size = new System.Drawing.Size(76, 20);
            auxcat4LBL.TabIndex = 130;
            toolTip1.SetToolTip(auxcat4LBL, "Enter an optional description");
            // 
            // auxcat3LBL
            // 
            auxcat3LBL.Location = new System.Drawing.Point(266, 98);
            auxcat3LBL.MaxLength = 10;
            auxcat3LBL.Name = "auxcat3LBL";
            auxcat3LBL.Size = new System.Drawing.Size(76, 20);
            auxcat3LBL.TabIndex = 129;
            toolTip1.SetToolTip(auxcat3LBL, "Enter an optional description");
            // 
            // auxcat2LBL
            // 
            auxcat2LBL.Location = new System.Drawing.Point(150, 98);
            auxcat2LBL.MaxLength = 10;
            auxcat2LBL.Name = "auxcat2LBL";
            auxcat2LBL.Size = new System.Drawing.Size(76, 20);
            auxcat2LBL.TabIndex = 128;
            toolTip1.SetToolTip(auxcat2LBL, "Enter an optional description");
            // 
            // auxcat1LBL
            // 
            auxcat1LBL.Location = new System.Drawing.Point(34, 98);
            auxcat1LBL.MaxLength = 10;
            auxcat1LBL.Name = "auxcat1LBL";
            auxcat1LBL.Size = new System.Drawing.Size(76, 20);
            auxcat1LBL.TabIndex = 127;
            toolTip1.SetToolTip(auxcat1LBL, "Enter an optional description");
            // 
            // auxcat6LBL
            // 
            auxcat6LBL.Location = new System.Drawing.Point(612, 97);
            auxcat6LBL.MaxLength = 10;
            auxcat6LBL.Name = "auxcat6LBL";
            auxcat6LBL.Size = new System.Drawing.Size(76, 20);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
