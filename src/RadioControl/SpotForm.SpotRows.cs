/*
 * Turns DX cluster spot lines into JSON spot objects, files them into the spot grid according to
 * the band buttons and the per-call band rules, and colours the grid rows. ParseSpotLine builds a
 * SpotRecord and stores it in currentSpot. RefreshBandInfo then reads the currentSpot,
 * callBandStatus, spotCall and spotBand fields and passes them to ApplyBandSetting.
 * ApplyBandSetting resolves a row code and hands it to AddSpotRow, which writes the row on the UI
 * thread. The band-button click handlers keep the selection as button colours: any ForeColor other
 * than defaultColor counts as selected when RefreshBandInfo checks the bands.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RadioControl {
    public partial class SpotForm : Form, ITextTransformer {
        /// <summary>
        /// In fixed-width mode the fields are cut from fixed offsets, so a line shorter than 68
        /// characters makes Substring throw.
        /// </summary>
        private JObject ParseSpotLine(string line) {
            if (FixedWidthFormat) {
                var nro_one = line.Substring(0, 8).Trim(' ');
                nro_one = nro_one ?? "";

                var nro_two = line.Substring(10, 12).Trim(' ');
                nro_two = nro_two ?? "";

                var nro_tri = line.Substring(22, 17);
                nro_tri = nro_tri ?? "";

                var nro_for = line.Substring(41, 26).Trim(' ');
                nro_for = nro_for ?? "";

                // Everything from offset 68 onward becomes the spotter text; the '>' characters
                // are trimmed from its ends and every "%" is removed from it.
                var nro_fiv = line.Substring(68, line.Length - 68).Trim('>');
                nro_fiv += "%";
                nro_fiv = nro_fiv.Replace("%", "");

                // The fixed-width line is rebuilt into the "DX de " layout so that the substring
                // offsets below can read both formats the same way.
                line = "DX de " + (nro_fiv + ":").PadRight(10, ' ') + nro_one.PadLeft(8, ' ') + "  " + nro_two.PadRight(13) + nro_for.PadRight(31) + nro_tri;
                line = line ?? "";
            }

            var aSpot = new SpotRecord();

            aSpot.Call = line.Substring(26, 13).Trim();
            // The spotter is everything between "DX de " and the first ':', so the line must
            // contain a ':' at or after index 6.
            aSpot.Spotter = line.Substring(6, line.IndexOf(':') - 6);
            aSpot.Comment = line.Substring(39, 31);

            aSpot.Freq = line.Substring(16, 8).Trim();
            // Convert.ToDecimal uses the current culture, so the '.' in the frequency is swapped
            // for ',' when the local separator is a comma.
            if (decimalSeparator == ",")
            {
                aSpot.Freq = aSpot.Freq.Replace(".", ",");
            }

            //Set the band
            var f = Convert.ToDecimal(aSpot.Freq);
            if ((1800 <= f) && (f <= 2000))
            {
                aSpot.Band = "160m";
            }
            else if ((3500 <= f) && (f <= 4000))
            {
                aSpot.Band = "80m";
            }
            else if ((5100 <= f) && (f <= 5450))
            {
                aSpot.Band = "60m";
            }
            else if ((7000 <= f) && (f <= 7300))
            {
                aSpot.Band = "40m";
            }
            else if ((10100 <= f) && (f <= 10150))
            {
                aSpot.Band = "30m";
            }
            else if ((14000 <= f) && (f <= 14350))
            {
                aSpot.Band = "20m";
            }
            else if ((18068 <= f) && (f <= 18168))
            {
                aSpot.Band = "17m";
            }
            else if ((21000 <= f) && (f <= 21450))
            {
                aSpot.Band = "15m";
            }
            else if ((24890 <= f) && (f <= 24990))
            {
                aSpot.Band = "12m";
            }
            else if ((28000 <= f) && (f <= 30000))
            {
                aSpot.Band = "10m";
            }
            else if ((50000 <= f) && (f <= 52000))
            {
                aSpot.Band = "6m";
            }
            else if (f > 52000)
            {
                aSpot.Band = "VHF+";
            }
            else
            {
                aSpot.Band = "VHF+";
            }

            // The lookup returns a JSON string; the entity fields are read from its "dxcc" and
            // "country" keys. A reply that is not valid JSON makes JObject.Parse throw.
            replyJson = callsignLookup.Lookup(aSpot.Call);
            callsignInfo = JObject.Parse(replyJson);

            //Set the entity = country
            aSpot.Dxcc = (string)callsignInfo["dxcc"];
            aSpot.Entity = (string)callsignInfo["country"];

            // The timestamp is the UTC time of parsing, not any time carried in the spot line.
            aSpot.Date = System.DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");

            // The record is serialized and parsed again, so AddSpotRow reads its fields by JSON
            // property name from currentSpot.
            string temp = JsonConvert.SerializeObject(aSpot);
            currentSpot = JObject.Parse(temp);
            return currentSpot;
        }
        private void RefreshBandInfo()
        {
            // "Locator" is the filter set by the clear button and lets every band through. Any
            // other filter passes a spot only when the button for its band is highlighted.
            // spotBand is matched against a different literal in each block, so ApplyBandSetting
            // runs at most once per call.
            if (activeBandFilter != "Locator")
            {
                if (Band160mButton.ForeColor != defaultColor)  //160m
                {
                    if (spotBand == "160m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band80mButton.ForeColor != defaultColor) //80m
                {
                    if (spotBand == "80m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band60mButton.ForeColor != defaultColor)  //60m
                {
                    if (spotBand == "60m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band40mButton.ForeColor != defaultColor)  //40m
                {
                    if (spotBand == "40m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band30mButton.ForeColor != defaultColor)  //30m
                {
                    if (spotBand == "30m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band20mButton.ForeColor != defaultColor) //20m
                {
                    if (spotBand == "20m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band17mButton.ForeColor != defaultColor) //17m
                {
                    if (spotBand == "17m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band15mButton.ForeColor != defaultColor) //15m
                {
                    if (spotBand == "15m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band12mButton.ForeColor != defaultColor) //12m
                {
                    if (spotBand == "12m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band10mButton.ForeColor != defaultColor) //10m
                {
                    if (spotBand == "10m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (Band6mButton.ForeColor != defaultColor) //6m
                {
                    if (spotBand == "6m")
                    {
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }

                if (BandOtherButton.ForeColor != defaultColor) //VHF+
                {
                    if (spotBand == "VHF+")
                    {
                        // The rules are looked up under "VHF", not "VHF+". spotBand itself is
                        // overwritten here.
                        spotBand = "VHF";
                        ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
                    }
                }
            }
            else
            {
                ApplyBandSetting(currentSpot, callBandStatus, spotCall, spotBand);
            }
        }
        /// <summary>
        /// The mode argument receives spotCall from RefreshBandInfo, so the rule table is indexed
        /// first by that value and then by band.
        /// </summary>
        private void ApplyBandSetting(JObject payload, JObject rules, string mode, string band)
        {
            string rowCode; //Row result code

            //This is wrapped in a 'try-catch' because there may not be spots all the time and so there would  
            //be errors cause when trying to look up a mode/band with no records. 
            try
            {
                // A missing first key makes the second index throw, and the catch turns that into
                // null. A missing band key also yields null through the string cast. Either way,
                // AddSpotRow receives null.
                rowCode = (string)rules[mode][band];
            }
            catch
            {
                rowCode = null;
            }

            AddSpotRow(payload, rowCode);
        }
        private void AddSpotRow(JObject payload, string rowCode)
        {
            // Spots may arrive off the UI thread, so the call is re-run synchronously through
            // Invoke before the table and grid are touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<JObject, string>(AddSpotRow), payload, rowCode);
            }
            else
            {
                try
                {
                    string comment = (string)payload["comment"];

                    // When the comment contains "<", it is cut at the first decimalSeparator, if it
                    // has one, and each "<" becomes "[".
                    if ((comment.IndexOf("<") != -1))
                    {
                        if (comment.IndexOf(decimalSeparator) != -1) { comment = comment.Substring(0, comment.IndexOf(decimalSeparator)); }
                        var builder = new StringBuilder(comment).Replace("<", "[");
                        comment = builder.ToString();
                    }

                    // The switch runs once, so each code moves at most one step. For example, null
                    // becomes "?" when DefaultModeCheckBox is checked, and "?" becomes "HMF" when
                    // ModeFilterCheckBox1 is checked.
                    switch (rowCode)
                    {
                        case null:
                            if (DefaultModeCheckBox.Checked) { rowCode = "?"; }
                            break;

                        case "?":
                            if (ModeFilterCheckBox1.Checked) { rowCode = "HMF"; }
                            break;

                        case "VHF+":
                            if (ModeFilterCheckBox2.Checked) { rowCode = "MUF-"; }
                            break;

                        case "MUF-":
                            if (ModeFilterCheckBox3.Checked) { rowCode = "MUF+"; }
                            break;

                        default:

                            break;
                    }

                    // The frequency string is the key into prefixList.
                    string key = Convert.ToString(payload["freq"]);
                    string note;
                    if (prefixList.ContainsKey(key))
                    {
                        // When the frequency string is a key in prefixList, the note column gets a
                        // string-table entry. A null entry becomes an empty note.
                        note = StringTable.GetString(15941);
                        note = note ?? "";
                    }
                    else
                    {
                        note = "";
                    }

                    // The payload's "VHF+" band is rewritten to "VHF" before the row is added.
                    if (((string)payload["band"]).ToString() == "VHF+")
                    {
                        payload["band"] = "VHF";
                    }

                    // Only codes outside this set produce a row. For example, a "MUF-" code
                    // becomes "MUF+" when ModeFilterCheckBox3 is checked and the row is added;
                    // unchecked, it stays "MUF-" and no row is added.
                    if (rowCode != "" && rowCode != "?" &&
                        rowCode != "VHF+" && rowCode != "MUF-" && rowCode != null)
                    {
                        // The eighth value, at column index 7, is the row code that
                        // SpotGridCellFormatting reads to colour the row.
                        SpotTable.Rows.Add(payload["freq"], payload["call"], payload["time"], payload["freq"], payload["band"],
                            payload["dxcc"], comment, rowCode, note);

                        RefreshGrid("");
                    }

                    int count = SpotTable.Rows.Count;
                    // The row count is checked after the add, and only an exact count of 200
                    // deletes row 0.
                    if (count == 200)
                    {
                        SpotTable.Rows[0].Delete();
                    }
                    // Every exception in this block, from a null comment to a grid error, is
                    // discarded by the empty catch.
                    SpotGrid.FirstDisplayedScrollingRowIndex = 0; //Move the focus to the first row

                }
                catch
                {

                }
            }
        }

        private void RefreshGrid(string text)
        {
            // As in AddSpotRow, a call from a worker thread is marshalled to the UI thread. Update
            // repaints the grid and then scrolls back to the first row.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(RefreshGrid), text);
            }
            else
            {
                SpotGrid.Update();
                SpotGrid.FirstDisplayedScrollingRowIndex = 0; //Move the focus to the first row
            }
        }
        private void SpotGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The handler acts only on column 0 cells but sets the whole row's ForeColor. Each
            // code takes the colour of the checkbox that governs it in AddSpotRow.
            if (e.ColumnIndex == 0)
            {
                DataGridViewRow row = SpotGrid.Rows[e.RowIndex];
                if (Convert.ToString(row.Cells[7].Value) == "?")
                {
                    row.DefaultCellStyle.ForeColor = DefaultModeCheckBox.ForeColor;    //? forecast
                }

                if (Convert.ToString(row.Cells[7].Value) == "MUF-")
                {
                    row.DefaultCellStyle.ForeColor = ModeFilterCheckBox2.ForeColor;    //MUF- forecast
                }

                if (Convert.ToString(row.Cells[7].Value) == "HMF")
                {
                    row.DefaultCellStyle.ForeColor = ModeFilterCheckBox1.ForeColor;    //HMF forecast
                }

                if (Convert.ToString(row.Cells[7].Value) == "MUF+")
                {
                    row.DefaultCellStyle.ForeColor = ModeFilterCheckBox3.ForeColor;    //MUF+ forecast
                }

            }
        }
        private void SpotGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Grid data errors are suppressed instead of raising the default error dialog.
            e.ThrowException = false;
        }
        private void ClearButtonClick(object sender, EventArgs e)
        {
            // Clearing unselects every band and sets the "Locator" filter, which makes
            // RefreshBandInfo accept spots of any band.
            ResetPresetColors();
            ResetBandButtons();
            ClearBandButton.ForeColor = HighlightColor;
            ClearBandButton.FlatStyle = FlatStyle.Standard;
            activeBandFilter = "Locator";
        }
        private void Band160mButtonClick(object sender, EventArgs e)
        {
            ResetPresetColors();
            // The filter is set to this band even when the click turns the button off. For
            // example, clicking 160m twice leaves filter "160m" with the button at defaultColor,
            // so 160m spots no longer pass unless the filter is reset.
            activeBandFilter = "160m";

            // Any band click takes the clear button out of its highlighted state, which ends the
            // show-all mode.
            ClearBandButton.ForeColor = defaultColor;
            ClearBandButton.FlatStyle = FlatStyle.Popup;

            // The button's colour is its selection state: defaultColor means unselected, and a
            // click toggles between the two states.
            if (Band160mButton.ForeColor == defaultColor)
            {
                Band160mButton.ForeColor = HighlightColor;
                Band160mButton.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                Band160mButton.ForeColor = defaultColor;
                Band160mButton.FlatStyle = FlatStyle.Popup;
            }
        }
        private void Band80mButtonClick(object sender, EventArgs e)
        {
            ResetPresetColors();
            // Same toggle as the 160m button: the filter becomes "80m", the clear button is
            // unhighlighted, and the 80m button flips its selection.
            activeBandFilter = "80m";

            ClearBandButton.ForeColor = defaultColor;
            ClearBandButton.FlatStyle = FlatStyle.Popup;

            if (Band80mButton.ForeColor == defaultColor)
            {
                Band80mButton.ForeColor = HighlightColor;
                Band80mButton.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                Band80mButton.ForeColor = defaultColor;
                Band80mButton.FlatStyle = FlatStyle.Popup;
            }
        }

        private void Band60mButtonClick(object sender, EventArgs e)
        {
            ResetPresetColors();
            // Same toggle for 60m. Selections on other band buttons are left as they are, so
            // several bands can stay selected at once.
            activeBandFilter = "60m";

            ClearBandButton.ForeColor = defaultColor;
            ClearBandButton.FlatStyle = FlatStyle.Popup;

            if (Band60mButton.ForeColor == defaultColor)
            {
                Band60mButton.ForeColor = HighlightColor;
                Band60mButton.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                Band60mButton.ForeColor = defaultColor;
                Band60mButton.FlatStyle = FlatStyle.Popup;
            }
        }
    }
}
