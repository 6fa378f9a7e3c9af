/*
 * Shows the radio's VFO A mode and data-mode state on the form's buttons, and copies the reported
 * values into form fields that other code reads. Both methods take a string array from a caller
 * that may be on a worker thread, re-run themselves on the UI thread, and then compare array
 * elements against StringTable entries to choose which button to light. UpdateVfoAView reads
 * elements 0 and 1; UpdateDataModeView reads elements 1 and 2. Each ends with the same three-way
 * choice among buttonDataOne, buttonDataTwo and buttonDataThree, and each writes dataModeFilter,
 * so whichever runs last decides that field.
 */
namespace RadioControl
{
    using System;
    using System.Windows.Forms;

    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Needs modeInfo non-null with at least two elements: [0] is the mode key and [1] is a
        /// filter value; a shorter array throws IndexOutOfRangeException on the UI thread. A value
        /// that matches no key still updates modeButton, Mode, modeVFO_A and filter, but lights no
        /// mode button and stores no per-mode filter.
        /// </summary>
        private void UpdateVfoAView(string[] modeInfo)
        {
            // Controls may only be touched on the thread that created them, so a call from another
            // thread re-enters this method through Invoke. Invoke blocks until the UI thread has
            // run it, and the returned value is not used.
            if (this.InvokeRequired)
            {
                var result = this.Invoke(new Action<string[]>(this.UpdateVfoAView),
                new object[] { modeInfo });
            }
            else
            {
                // Runs before any mode branch, so the colours and styles set below are applied on
                // top of whatever ResetButtonStyles leaves behind.
                this.ResetButtonStyles();
                // The key here is the one the fmButton branch matches, so modeButton is dimmed for
                // every mode except that one. Because this test reads modeInfo[0] directly, it
                // does not depend on the field assignments that follow.
                if (modeInfo[0] != StringTable.Get(8370))
                {
                    this.modeButton.ForeColor = this.inactiveColor;
                    this.modeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                // These fields are set before the branches and whatever the mode is, so Mode,
                // modeVFO_A and filter follow the radio even for a mode key that no branch knows.
                modeVFO_A = modeInfo[0];
                Mode = modeInfo[0];
                filter = modeInfo[1];
                string filterValue;
                // Only the first matching branch runs. Each branch lights its own button and saves
                // modeInfo[1] into a per-mode field, so the last filter reported for each mode
                // stays available after the radio moves to another mode.
                string selectedMode = modeInfo[0];
                if (selectedMode == StringTable.Get(7205))
                {
                    this.lsbButton.ForeColor = this.activeColor;
                    this.lsbButton.FlatStyle = FlatStyle.Standard;
                    vfoA_LSB_Filter = modeInfo[1];
                    // When filterLocked is false, buttonFilterReset is relabelled and dimmed. When
                    // it is true, the button keeps whatever text and style it already had.
                    if (!this.filterLocked)
                    {
                        this.buttonFilterReset.Text = StringTable.Get(44153);
                        this.buttonFilterReset.ForeColor = this.inactiveColor;
                        this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
                else if (selectedMode == StringTable.Get(7439))
                {
                    this.usbButton.ForeColor = this.activeColor;
                    this.usbButton.FlatStyle = FlatStyle.Standard;
                    vfoA_USB_Filter = modeInfo[1];
                    if (!this.filterLocked)
                    {
                        this.buttonFilterReset.Text = StringTable.Get(44153);
                        this.buttonFilterReset.ForeColor = this.inactiveColor;
                        this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
                else if (selectedMode == StringTable.Get(8365))
                {
                    this.amButton.ForeColor = this.activeColor;
                    this.amButton.FlatStyle = FlatStyle.Standard;
                    vfoA_AM_Filter = modeInfo[1];
                    // Only this branch also sets FlatStyle on buttonSideA and buttonLock. The
                    // other branches that touch these two buttons change only ForeColor.
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonSideA.FlatStyle = FlatStyle.Popup;
                    this.buttonLock.ForeColor = this.inactiveColor;
                    this.buttonLock.FlatStyle = FlatStyle.Popup;
                    if (!this.filterLocked)
                    {
                        this.buttonFilterReset.Text = StringTable.Get(44153);
                        this.buttonFilterReset.ForeColor = this.inactiveColor;
                        this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
                else if (selectedMode == StringTable.Get(7230))
                {
                    this.cwButton.ForeColor = this.activeColor;
                    this.cwButton.FlatStyle = FlatStyle.Standard;
                    vfoA_CW_Filter = modeInfo[1];
                    if (!this.filterLocked)
                    {
                        this.buttonFilterReset.Text = StringTable.Get(44153);
                        this.buttonFilterReset.ForeColor = this.inactiveColor;
                        this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
                else if (selectedMode == StringTable.Get(7260))
                {
                    this.rttyButton.ForeColor = this.activeColor;
                    this.rttyButton.FlatStyle = FlatStyle.Standard;
                    vfoA_RTTY_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                    if (!this.filterLocked)
                    {
                        this.buttonFilterReset.Text = StringTable.Get(44153);
                        this.buttonFilterReset.ForeColor = this.inactiveColor;
                        this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
                else if (selectedMode == StringTable.Get(8370))
                {
                    // This branch and the ones for keys 42783, 21357 and 44273 never change
                    // buttonFilterReset, whatever the value of filterLocked.
                    this.fmButton.ForeColor = this.activeColor;
                    this.fmButton.FlatStyle = FlatStyle.Standard;
                    vfoA_FM_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                }
                else if (selectedMode == StringTable.Get(42783))
                {
                    // Keys 42783, 7253 and 44273 all light buttonMode and all write
                    // vfoA_PSK_Filter, so they share one stored filter. For example, after 7253
                    // stores a value, a later 44273 overwrites it.
                    this.buttonMode.ForeColor = this.activeColor;
                    this.buttonMode.FlatStyle = FlatStyle.Standard;
                    vfoA_PSK_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                }
                else if (selectedMode == StringTable.Get(11235))
                {
                    this.cwrButton.ForeColor = this.activeColor;
                    this.cwrButton.FlatStyle = FlatStyle.Standard;
                    vfoA_CWR_Filter = modeInfo[1];
                    if (!this.filterLocked)
                    {
                        this.buttonFilterReset.Text = StringTable.Get(44153);
                        this.buttonFilterReset.ForeColor = this.inactiveColor;
                        this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
                else if (selectedMode == StringTable.Get(11244))
                {
                    this.buttonAgc.ForeColor = this.activeColor;
                    this.buttonAgc.FlatStyle = FlatStyle.Standard;
                    vfoA_RTTYR_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                    if (!this.filterLocked)
                    {
                        this.buttonFilterReset.Text = StringTable.Get(44153);
                        this.buttonFilterReset.ForeColor = this.inactiveColor;
                        this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
                else if (selectedMode == StringTable.Get(7253))
                {
                    this.buttonMode.ForeColor = this.activeColor;
                    this.buttonMode.FlatStyle = FlatStyle.Standard;
                    vfoA_PSK_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                    // The filter-reset update here needs two conditions: currentMode must differ
                    // from all three listed keys, and filterLocked must be false. If currentMode
                    // equals any one of those keys, buttonFilterReset is left as it is.
                    if ((this.currentMode != StringTable.Get(20791)) && (this.currentMode != StringTable.Get(42260)) && (this.currentMode != StringTable.Get(38262)))
                    {
                        if (!this.filterLocked)
                        {
                            this.buttonFilterReset.Text = StringTable.Get(44153);
                            this.buttonFilterReset.ForeColor = this.inactiveColor;
                            this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        }
                    }
                }
                else if (selectedMode == StringTable.Get(11257))
                {
                    // Keys 11257 and 21357 both light buttonAux and write vfoA_PSKR_Filter. Only
                    // the 11257 branch can change buttonFilterReset.
                    this.buttonAux.ForeColor = this.activeColor;
                    this.buttonAux.FlatStyle = FlatStyle.Standard;
                    vfoA_PSKR_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                    if ((this.currentMode != StringTable.Get(20791)) && (this.currentMode != StringTable.Get(42260)) && (this.currentMode != StringTable.Get(38262)))
                    {
                        if (!this.filterLocked)
                        {
                            this.buttonFilterReset.Text = StringTable.Get(44153);
                            this.buttonFilterReset.ForeColor = this.inactiveColor;
                            this.buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        }
                    }
                }
                else if (selectedMode == StringTable.Get(21357))
                {
                    this.buttonAux.ForeColor = this.activeColor;
                    this.buttonAux.FlatStyle = FlatStyle.Standard;
                    vfoA_PSKR_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                }
                else if (selectedMode == StringTable.Get(44273))
                {
                    this.buttonMode.ForeColor = this.activeColor;
                    this.buttonMode.FlatStyle = FlatStyle.Standard;
                    vfoA_PSK_Filter = modeInfo[1];
                    this.buttonSideA.ForeColor = this.inactiveColor;
                    this.buttonLock.ForeColor = this.inactiveColor;
                }
                // The same modeInfo[1] that was stored as the per-mode filter is also compared
                // with the three data-filter keys. A value that matches none of them leaves the
                // data buttons and dataModeFilter unchanged.
                filterValue = modeInfo[1];
                // Exactly one of the three data buttons is lit and the other two are dimmed. This
                // block is the same as the one at the end of UpdateDataModeView, so a change to
                // the keys or buttons must be made in both.
                if (filterValue == StringTable.Get(21367))
                {
                    this.buttonDataOne.ForeColor = this.activeColor;
                    this.buttonDataOne.FlatStyle = FlatStyle.Standard;
                    this.buttonDataTwo.ForeColor = this.inactiveColor;
                    this.buttonDataTwo.FlatStyle = FlatStyle.Popup;
                    this.buttonDataThree.ForeColor = this.inactiveColor;
                    this.buttonDataThree.FlatStyle = FlatStyle.Popup;
                    // Stores the key that matched, so dataModeFilter only ever takes one of these
                    // three StringTable values.
                    dataModeFilter = StringTable.Get(21367);
                }
                else if (filterValue == StringTable.Get(37679))
                {
                    this.buttonDataOne.ForeColor = this.inactiveColor;
                    this.buttonDataOne.FlatStyle = FlatStyle.Popup;
                    this.buttonDataTwo.ForeColor = this.activeColor;
                    this.buttonDataTwo.FlatStyle = FlatStyle.Standard;
                    this.buttonDataThree.ForeColor = this.inactiveColor;
                    this.buttonDataThree.FlatStyle = FlatStyle.Popup;
                    dataModeFilter = StringTable.Get(37679);
                }
                else if (filterValue == StringTable.Get(39598))
                {
                    this.buttonDataOne.ForeColor = this.inactiveColor;
                    this.buttonDataOne.FlatStyle = FlatStyle.Popup;
                    this.buttonDataTwo.ForeColor = this.inactiveColor;
                    this.buttonDataTwo.FlatStyle = FlatStyle.Popup;
                    this.buttonDataThree.ForeColor = this.activeColor;
                    this.buttonDataThree.FlatStyle = FlatStyle.Standard;
                    dataModeFilter = StringTable.Get(39598);
                }
            }
        }
        /// <summary>
        /// Needs modeInfo non-null with at least three elements; element 0 is never read. The
        /// method does not call ResetButtonStyles, so any button it does not set keeps its current
        /// look.
        /// </summary>
        private void UpdateDataModeView(string[] modeInfo)
        {
            // Re-enters through a blocking Invoke for the same reason as in UpdateVfoAView.
            if (this.InvokeRequired)
            {
                var result = this.Invoke(new Action<string[]>(this.UpdateDataModeView),
                new object[] { modeInfo });
            }
            else
            {
                string dataMode;
                // Element 1 holds the data mode here, while in UpdateVfoAView element 1 holds the
                // filter. Callers must build the array in the layout each method expects.
                dataMode = modeInfo[1];
                // Two different keys lead to the same off state: dataModeButton is dimmed and
                // given the 8375 label. A value that matches no key leaves dataModeButton and
                // dataModeMode as they were.
                if ((dataMode == StringTable.Get(21362)) || (dataMode == StringTable.Get(18625)))
                {
                    this.dataModeButton.ForeColor = this.inactiveColor;
                    this.dataModeButton.FlatStyle = FlatStyle.Popup;
                    this.dataModeButton.Text = StringTable.Get(8375);
                    // The stored value is always the 21362 key, even when the input matched 18625.
                    // For example, if modeInfo[1] equals StringTable.Get(18625), dataModeMode
                    // becomes StringTable.Get(21362), not the input string.
                    dataModeMode = StringTable.Get(21362);
                }
                else if (dataMode == StringTable.Get(21367))
                {
                    // Each active data mode lights dataModeButton and gives it its own label.
                    // dataModeMode stores the same key that the filter buttons use below.
                    this.dataModeButton.ForeColor = this.activeColor;
                    this.dataModeButton.FlatStyle = FlatStyle.Standard;
                    this.dataModeButton.Text = StringTable.Get(48479);
                    dataModeMode = StringTable.Get(21367);
                }
                else if (dataMode == StringTable.Get(37679))
                {
                    this.dataModeButton.ForeColor = this.activeColor;
                    this.dataModeButton.FlatStyle = FlatStyle.Standard;
                    this.dataModeButton.Text = StringTable.Get(48492);
                    dataModeMode = StringTable.Get(37679);
                }
                else if (dataMode == StringTable.Get(39598))
                {
                    this.dataModeButton.ForeColor = this.activeColor;
                    this.dataModeButton.FlatStyle = FlatStyle.Standard;
                    this.dataModeButton.Text = StringTable.Get(48505);
                    dataModeMode = StringTable.Get(39598);
                }
                string dataFilter;
                // The data filter comes from element 2 and is matched against the same three keys
                // as in UpdateVfoAView, with the same effect on the three buttons and
                // dataModeFilter.
                dataFilter = modeInfo[2];
                if (dataFilter == StringTable.Get(21367))
                {
                    this.buttonDataOne.ForeColor = this.activeColor;
                    this.buttonDataOne.FlatStyle = FlatStyle.Standard;
                    this.buttonDataTwo.ForeColor = this.inactiveColor;
                    this.buttonDataTwo.FlatStyle = FlatStyle.Popup;
                    this.buttonDataThree.ForeColor = this.inactiveColor;
                    this.buttonDataThree.FlatStyle = FlatStyle.Popup;
                    dataModeFilter = StringTable.Get(21367);
                }
                else if (dataFilter == StringTable.Get(37679))
                {
                    this.buttonDataOne.ForeColor = this.inactiveColor;
                    this.buttonDataOne.FlatStyle = FlatStyle.Popup;
                    this.buttonDataTwo.ForeColor = this.activeColor;
                    this.buttonDataTwo.FlatStyle = FlatStyle.Standard;
                    this.buttonDataThree.ForeColor = this.inactiveColor;
                    this.buttonDataThree.FlatStyle = FlatStyle.Popup;
                    dataModeFilter = StringTable.Get(37679);
                }
                else if (dataFilter == StringTable.Get(39598))
                {
                    this.buttonDataOne.ForeColor = this.inactiveColor;
                    this.buttonDataOne.FlatStyle = FlatStyle.Popup;
                    this.buttonDataTwo.ForeColor = this.inactiveColor;
                    this.buttonDataTwo.FlatStyle = FlatStyle.Popup;
                    this.buttonDataThree.ForeColor = this.activeColor;
                    this.buttonDataThree.FlatStyle = FlatStyle.Standard;
                    dataModeFilter = StringTable.Get(39598);
                }

            }
        }
    }
}
