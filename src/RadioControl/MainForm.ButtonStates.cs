/*
 * Restyles the form's buttons to show the current step or connection state. The highlighted look
 * is standardButtonColor with FlatStyle.Standard, and the other look is popupButtonColor or
 * Color.DarkGray with FlatStyle.Popup. Each method may be called from any thread: when
 * InvokeRequired is true it re-enters itself through Invoke, so the controls are only changed on
 * the thread that created the form. The toggle method reads the shared isActive and isBusy fields,
 * and the connection method updates the shared changeCount field.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
namespace RadioControl
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Highlights at most one of disconnectButton, calibrateButton and connectButton3, chosen
        /// by which string table entry the given state equals.
        /// </summary>
        private void ApplyStepState(string state)
        {
            // Invoke is synchronous, so the caller waits until the same call with the same
            // argument has run on the UI thread.
            if (this.InvokeRequired)
            {
                // It's on a different thread, so use Invoke.
                
                this.Invoke(new Action<string>(ApplyStepState), new object[] { state });
            }
            else
            {

                // Every step button is reset to the popup look before the comparison. This clears
                // any button highlighted earlier, and a state that matches none of the three
                // entries leaves all of them unhighlighted.
                disconnectButton.ForeColor = popupButtonColor;
                disconnectButton.FlatStyle = FlatStyle.Popup;
                calibrateButton.ForeColor = popupButtonColor;
                disconnectButton.FlatStyle = FlatStyle.Popup;
                calibrateButton.ForeColor = popupButtonColor;
                calibrateButton.FlatStyle = FlatStyle.Popup;
                connectButton3.ForeColor = popupButtonColor;
                connectButton3.FlatStyle = FlatStyle.Popup;
                // String == is an ordinal comparison, so the state must match the looked-up entry
                // exactly, including case.
                if (state == StringTable.GetString(37986))
                {
                    disconnectButton.ForeColor = standardButtonColor;
                    disconnectButton.FlatStyle = FlatStyle.Standard;
                }
                else if (state == StringTable.GetString(39784))
                {
                    calibrateButton.ForeColor = standardButtonColor;
                    calibrateButton.FlatStyle = FlatStyle.Standard;
                }
                else if (state == StringTable.GetString(39791))
                {
                    connectButton3.ForeColor = standardButtonColor;
                    connectButton3.FlatStyle = FlatStyle.Standard;
                }
            }
        }
        /// <summary>
        /// Gives connectButton2 the highlighted look while isActive or isBusy is set, and the popup
        /// look only when both are clear.
        /// </summary>
        private void UpdateToggleButton(string mic)
        {
            if (this.InvokeRequired)
            {
                // It's on a different thread, so use Invoke.

                this.Invoke(new Action<string>(UpdateToggleButton), new object[] { mic });
            }
            else
            {
                if (isActive || isBusy)
                {
                    connectButton2.ForeColor = standardButtonColor;
                    connectButton2.FlatStyle = FlatStyle.Standard;
                }
                // This condition is the exact negation of the one above, so exactly one of the two
                // styles is applied on each call.
                if (!isActive&&!isBusy)
                {
                    connectButton2.ForeColor = popupButtonColor;
                    connectButton2.FlatStyle = FlatStyle.Popup;

                }
            }
        }
        /// <summary>
        /// Switches the controls between a connected look and a disconnected look. Passing true
        /// highlights connectButton, and passing false highlights disconnectButton2.
        /// </summary>
        private void ApplyConnectionState(bool state)
        {
            if (this.InvokeRequired)
            {
                // It's on a different thread, so use Invoke.

                this.Invoke(new Action<bool>(ApplyConnectionState), new object[] { state });
            }
            else
            {
                if (state)
                {
                    connectButton.ForeColor = standardButtonColor;
                    connectButton.FlatStyle = FlatStyle.Standard;
                    disconnectButton2.ForeColor = popupButtonColor;
                    disconnectButton2.FlatStyle = FlatStyle.Popup;
                    // When connected, the eight range buttons and the load and export buttons get
                    // the popup color, while importButton is grayed out.
                    RangeButton500000.ForeColor = popupButtonColor;
                    RangeButton500000.FlatStyle = FlatStyle.Popup;
                    RangeButton250000.ForeColor = popupButtonColor;
                    RangeButton250000.FlatStyle = FlatStyle.Popup;
                    RangeButton100000.ForeColor = popupButtonColor;
                    RangeButton100000.FlatStyle = FlatStyle.Popup;
                    RangeButton50000.ForeColor = popupButtonColor;
                    RangeButton50000.FlatStyle = FlatStyle.Popup;
                    RangeButton25000.ForeColor = popupButtonColor;
                    RangeButton25000.FlatStyle = FlatStyle.Popup;
                    RangeButton10000.ForeColor = popupButtonColor;
                    RangeButton10000.FlatStyle = FlatStyle.Popup;
                    RangeButton5000.ForeColor = popupButtonColor;
                    RangeButton5000.FlatStyle = FlatStyle.Popup;
                    RangeButton2500.ForeColor = popupButtonColor;
                    RangeButton2500.FlatStyle = FlatStyle.Popup;
                    loadButton.ForeColor = popupButtonColor;
                    loadButton.FlatStyle = FlatStyle.Popup;
                    exportButton.ForeColor = popupButtonColor;
                    importButton.ForeColor = Color.DarkGray;
                    importButton.FlatStyle = FlatStyle.Popup;
                    // changeCount grows by one on every call with true, including repeated ones,
                    // and a call with false never changes it. For example, the calls true, true,
                    // false leave it two higher.
                    changeCount = changeCount + 1;
                }
                else
                {
                    connectButton.ForeColor = popupButtonColor;
                    connectButton.FlatStyle = FlatStyle.Popup;
                    disconnectButton2.ForeColor = standardButtonColor;
                    disconnectButton2.FlatStyle = FlatStyle.Standard;
                    // When disconnected, the range, load and export buttons turn Color.DarkGray,
                    // and importButton returns to the standard color.
                    RangeButton500000.ForeColor = Color.DarkGray;
                    RangeButton500000.FlatStyle = FlatStyle.Popup;
                    RangeButton250000.ForeColor = Color.DarkGray;
                    RangeButton250000.FlatStyle = FlatStyle.Popup;
                    RangeButton100000.ForeColor = Color.DarkGray;
                    RangeButton100000.FlatStyle = FlatStyle.Popup;
                    RangeButton50000.ForeColor = Color.DarkGray;
                    RangeButton50000.FlatStyle = FlatStyle.Popup;
                    RangeButton25000.ForeColor = Color.DarkGray;
                    RangeButton25000.FlatStyle = FlatStyle.Popup;
                    RangeButton10000.ForeColor = Color.DarkGray;
                    RangeButton10000.FlatStyle = FlatStyle.Popup;
                    RangeButton5000.ForeColor = Color.DarkGray;
                    RangeButton5000.FlatStyle = FlatStyle.Popup;
                    RangeButton2500.ForeColor = Color.DarkGray;
                    RangeButton2500.FlatStyle = FlatStyle.Popup;
                    loadButton.ForeColor = Color.DarkGray;
                    loadButton.FlatStyle = FlatStyle.Popup;
                    exportButton.ForeColor = Color.DarkGray;
                    importButton.ForeColor = standardButtonColor;
                }
            }
        }
    }
}
