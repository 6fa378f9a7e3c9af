/*
 * Sets up the connection dialog. The constructor keeps the main form, builds the controls, defers
 * settings loading to the Shown event, fills the port lists, records the decimal separator and
 * adds the playback and capture devices to their combo boxes. A helper checks whether a point lies
 * on any attached screen.
 */
using System.Globalization;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ConnectionForm : Form
    {

        public bool Accepted = false;

        MainForm2 controller = null; //main GUI class


        bool isAddressResolved = false;


        /// <summary>
        /// Both indices start at -1, which lies outside any valid list index.
        /// </summary>
        volatile int selectedIndex = -1;
        volatile int hoverIndex = -1;

        bool shouldRedraw = true;

        private System.ComponentModel.IContainer components = null;

        public ConnectionForm(MainForm2 mainForm)
        {
            controller = mainForm; //Main Class

            InitializeComponent();

            // Register the event and event handler
            this.Shown += new System.EventHandler(LoadSettings);

            PopulatePortLists();


            // The separator is read once here, so a culture change after construction is not
            // picked up.
            decimalSeparator = System.Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);


            foreach (AudioDevice m in WaveOutPlayer.ListDevices())
            {
                int index = PlaybackDeviceComboBox.Items.Add(m);
            }

                   foreach (IdNamePair d in WaveInRecorder.GetDevices())
                   {
                       TransmitDeviceComboBox.Items.Add(d);
                   }
        }



        private bool IsPointOnScreen(Point point)
        {
            foreach (var screenToTest in Screen.AllScreens)
            {
                // Left and Top are inclusive while Right and Bottom are exclusive, so a point with
                // X equal to Right is off that screen.
                if (point.X < screenToTest.Bounds.Right && point.X >= screenToTest.Bounds.Left && point.Y >= screenToTest.Bounds.Top && point.Y < screenToTest.Bounds.Bottom)
                {

                    return true;
                }
            }
            return false;

        }


    }



}
