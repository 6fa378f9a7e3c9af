/*
 * Tunes the radio from two frequency text boxes and an offset box, each shown as digits with a
 * separator string between groups. ApplyStep parses the VFO A box, adds step times the weight of
 * the digit at bandIndex for the current text length, sends an in-range result through
 * DeviceCommands according to mode and split settings, then rebuilds the text and reselects
 * bandIndex. The mouse, key and wheel handlers for the VFO B box keep caretIndex on a digit,
 * skipping separators, and either call StepFrequency or replace one digit and send the new value
 * with WriteVfoBFrequency. HandleMouseDown must run before wheel tuning works, because it sets
 * isEditing, and both wheel handlers share wheelRemainder to turn partial notches into whole
 * steps. HandleAdjustWheel steps a clamped offset in adjustBox at the selected digit and sends it
 * multiplied by 1000.
 */
namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Adds step units of the digit under the selection (bandIndex) to the frequency shown in
        /// VfoAFrequencyBox, sends the result to the radio and redraws the dotted text. The caret
        /// position only means a digit weight together with the text length, because the dots shift
        /// every position as the number grows.
        /// </summary>
        private void ApplyStep(int step)
        {
            #region Variable Declarations
            string boxText = VfoAFrequencyBox.Text;
            string digits = boxText.Replace(StringTable.GetString(18390), "");
            double frequency = System.Convert.ToDouble(digits);
            string frequencyText;
            #endregion

            // The text length fixes which layout is shown, and bandIndex picks the digit weight
            // within it. Positions that hold separators have no case, and neither do unlisted
            // lengths, so stepping there leaves the frequency exactly as parsed.
            switch (VfoAFrequencyBox.TextLength)
            {
                // Seven digits in nine characters put separators at 1 and 5, so position 4 is the
                // thousands digit: bandIndex 4 with step 1 turns 7100000 into 7101000.
                case 9:
                    switch (bandIndex)
                    {
                        case 0:
                            frequency += step * 1000000;
                            break;
                        case 2:
                            frequency += step * 100000;
                            break;
                        case 3:
                            frequency += step * 10000;
                            break;
                        case 4:
                            frequency += step * 1000;
                            break;
                        case 6:
                            // HundredStep and 10 are used as the weights of the hundreds
                            // and tens digit in every length.
                            frequency += step * HundredStep;
                            break;
                        case 7:
                            frequency += step * 10;
                            break;
                        case 8:
                            frequency += step;
                            break;
                    }
                    break;
                // Eight digits in ten characters put separators at 2 and 6, so position 0 is the
                // ten-millions digit.
                case 10:
                    switch (bandIndex)
                    {
                        case 0:
                            frequency += step * 10000000;
                            break;
                        case 1:
                            frequency += step * 1000000;
                            break;
                        case 3:
                            frequency += step * 100000;
                            break;
                        case 4:
                            frequency += step * 10000;
                            break;
                        case 5:
                            frequency += step * 1000;
                            break;
                        case 7:
                            frequency += step * HundredStep;
                            break;
                        case 8:
                            frequency += step * 10;
                            break;
                        case 9:
                            frequency += step;
                            break;
                    }
                    break;
                // Nine digits in eleven characters put separators at 3 and 7.
                case 11:
                    switch (bandIndex)
                    {
                        case 0:
                            frequency += step * 100000000;
                            break;
                        case 1:
                            frequency += step * 10000000;
                            break;
                        case 2:
                            frequency += step * 1000000;
                            break;
                        case 4:
                            frequency += step * 100000;
                            break;
                        case 5:
                            frequency += step * 10000;
                            break;
                        case 6:
                            frequency += step * 1000;
                            break;
                        case 8:
                            frequency += step * HundredStep;
                            break;
                        case 9:
                            frequency += step * 10;
                            break;
                        case 10:
                            frequency += step;
                            break;
                    }
                    break;
                case 12:
                    switch (bandIndex)
                    {
                        case 1:
                            frequency += step * 100000000;
                            break;
                        case 2:
                            frequency += step * 10000000;
                            break;
                        case 3:
                            frequency += step * 1000000;
                            break;
                        case 5:
                            frequency += step * 100000;
                            break;
                        case 6:
                            frequency += step * 10000;
                            break;
                        case 7:
                            frequency += step * 1000;
                            break;
                        case 9:
                            frequency += step * HundredStep;
                            break;
                        case 10:
                            frequency += step * 10;
                            break;
                        case 11:
                            frequency += step;
                            break;
                    }
                    break;
                // Ten digits in thirteen characters put separators at 1, 5 and 9, so position 0
                // weighs 1000000000.
                case 13:
                    switch (bandIndex)
                    {
                        case 0:
                            frequency += step * 1000000000;
                            break;
                        case 2:
                            frequency += step * 100000000;
                            break;
                        case 3:
                            frequency += step * 10000000;
                            break;
                        case 4:
                            frequency += step * 1000000;
                            break;
                        case 6:
                            frequency += step * 100000;
                            break;
                        case 7:
                            frequency += step * 10000;
                            break;
                        case 8:
                            frequency += step * 1000;
                            break;
                        case 10:
                            frequency += step * HundredStep;
                            break;
                        case 11:
                            frequency += step * 10;
                            break;
                        case 12:
                            frequency += step;
                            break;
                    }
                    break;
                case 14:
                    switch (bandIndex)
                    {
                        case 0:
                            frequency += step * 10000000000L;
                            break;
                        case 1:
                            frequency += step * 1000000000;
                            break;
                        case 3:
                            // In the fourteen-character layout positions 2, 6 and 10 hold
                            // separators, so the hundred-megahertz digit sits at 3.
                            frequency += step * 100000000;
                            break;
                        case 4:
                            frequency += step * 10000000;
                            break;
                        case 5:
                            frequency += step * 1000000;
                            break;
                        case 7:
                            frequency += step * 100000;
                            break;
                        case 8:
                            frequency += step * 10000;
                            break;
                        case 9:
                            frequency += step * 1000;
                            break;
                        case 11:
                            frequency += step * HundredStep;
                            break;
                        case 12:
                            frequency += step * 10;
                            break;
                        case 13:
                            frequency += step;
                            break;
                    }
                    break;
                // Twelve digits in fifteen characters is the longest layout the redraw below
                // produces, with separators at 3, 7 and 11.
                case 15:
                    switch (bandIndex)
                    {
                        case 0:
                            frequency += step * 100000000000L;
                            break;
                        case 1:
                            frequency += step * 10000000000L;
                            break;
                        case 2:
                            frequency += step * 1000000000;
                            break;
                        case 4:
                            frequency += step * 100000000;
                            break;
                        case 5:
                            frequency += step * 10000000;
                            break;
                        case 6:
                            frequency += step * 1000000;
                            break;
                        case 8:
                            frequency += step * 100000;
                            break;
                        case 9:
                            frequency += step * 10000;
                            break;
                        case 10:
                            frequency += step * 1000;
                            break;
                        case 12:
                            frequency += step * HundredStep;
                            break;
                        case 13:
                            frequency += step * 10;
                            break;
                        case 14:
                            frequency += step;
                            break;
                    }
                    break;
            }



            // Only values from 1 up to twelve nines are sent and redrawn, matching the
            // twelve-digit limit of the layouts below. A step that would reach zero, go below it
            // or pass that limit leaves the radio, the text and the selection untouched.
            if ((frequency > 0) && (frequency <= 999999999999))
            {
                // Converting to Int64 drops any fraction, so frequencyText is a plain digit string, and its
                // length chooses the layout below.
                frequencyText = System.Convert.ToString(System.Convert.ToInt64(frequency));
                // The mode string picks the command: outside that mode both paths use
                // WriteCounterValue, while inside it the plain case uses WriteBasicVfoFrequency.
                // The strings these calls return are not used.
                if (currentMode != StringTable.GetString(20791))
                {
                    if (splitEnabled == true)
                    {
                        // Outside that mode the shifted value is sent only when the unshifted
                        // frequency lies between lowFrequencyHz and highFrequencyHz. Otherwise
                        // nothing is sent, yet the box below is still redrawn with the new value.
                        if ((frequency >= lowFrequencyHz) && (frequency <= highFrequencyHz))
                        {
                            #region Variable Declarations
                            // The radio gets frequency minus splitOffset while the box keeps
                            // showing the unshifted frequency; for example, 7101000 with
                            // splitOffset 1000 sends 7100000.
                            double splitFrequency = System.Convert.ToDouble(frequencyText) - splitOffset;
                            string bh = DeviceCommands.WriteCounterValue(System.Convert.ToString(splitFrequency));
                            #endregion
                        }
                    }
                    else
                    {
                        string bi = DeviceCommands.WriteCounterValue(frequencyText);
                    }
                }
                else
                {
                    // In this mode the split shift is applied without the range check used in the
                    // other branch.
                    if (splitEnabled == true)
                    {
                        #region Variable Declarations
                        double splitFrequency = System.Convert.ToDouble(frequencyText) - splitOffset;
                        string bl = DeviceCommands.WriteCounterValue(System.Convert.ToString(splitFrequency));
                        #endregion
                    }
                    else
                    {
                        string bm = DeviceCommands.WriteBasicVfoFrequency(frequencyText);
                    }
                }
                // For seven to twelve digits the separator goes before each group of three counted
                // from the right. Digit counts below six have no case, so the box keeps its old
                // text although the value was already sent.
                switch (frequencyText.Length)
                {
                    // Six digits get the string from entry 48407 in front, followed by two groups
                    // of three joined by the separator.
                    case 6:
                        VfoAFrequencyBox.Text = StringTable.GetString(48407) + frequencyText.Substring(0, 3) + StringTable.GetString(18390) + frequencyText.Substring(3, 3);
                        break;
                    case 7:
                        VfoAFrequencyBox.Text = frequencyText.Substring(0, 1) + StringTable.GetString(18390) + frequencyText.Substring(1, 3) + StringTable.GetString(18390) + frequencyText.Substring(4, 3);
                        break;
                    case 8:
                        VfoAFrequencyBox.Text = frequencyText.Substring(0, 2) + StringTable.GetString(18390) + frequencyText.Substring(2, 3) + StringTable.GetString(18390) + frequencyText.Substring(5, 3);
                        break;
                    case 9:
                        VfoAFrequencyBox.Text = frequencyText.Substring(0, 3) + StringTable.GetString(18390) + frequencyText.Substring(3, 3) + StringTable.GetString(18390) + frequencyText.Substring(6, 3);
                        break;
                    case 10:
                        VfoAFrequencyBox.Text = frequencyText.Substring(0, 1) + StringTable.GetString(18390) + frequencyText.Substring(1, 3) + StringTable.GetString(18390) + frequencyText.Substring(4, 3) + StringTable.GetString(18390) + frequencyText.Substring(7, 3);
                        break;
                    case 11:
                        VfoAFrequencyBox.Text = frequencyText.Substring(0, 2) + StringTable.GetString(18390) + frequencyText.Substring(2, 3) + StringTable.GetString(18390) + frequencyText.Substring(5, 3) + StringTable.GetString(18390) + frequencyText.Substring(8, 3);
                        break;
                    case 12:
                        VfoAFrequencyBox.Text = frequencyText.Substring(0, 3) + StringTable.GetString(18390) + frequencyText.Substring(3, 3) + StringTable.GetString(18390) + frequencyText.Substring(6, 3) + StringTable.GetString(18390) + frequencyText.Substring(9, 3);
                        break;
                }
                // bandIndex stays an absolute character position, so when the digit count changes,
                // the same position selects another weight. Stepping 9999999 (length 9) by 1 at
                // position 8 gives 10000000, shown in ten characters, where position 8 is the tens
                // digit.
                VfoAFrequencyBox.SelectionStart = bandIndex;
                VfoAFrequencyBox.SelectionLength = 1;
            }
        }



        /// <summary>
        /// A click starts editing and puts a one-character selection on a digit of the VFO B box. A
        /// separator under the click moves the selection one to the right, and a click past the
        /// last character moves it back one.
        /// </summary>
        private void HandleMouseDown(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            // HandleBoxWheel returns early until this flag is set, so wheel tuning only works
            // after a click.
            isEditing = true;
            caretIndex = vfoBFrequencyBox.SelectionStart;
            vfoBFrequencyBox.SelectionLength = 1;
            if (vfoBFrequencyBox.SelectedText == StringTable.GetString(18390))
            {
                vfoBFrequencyBox.SelectionStart = caretIndex + 1;
                caretIndex += 1;
            }
            if (vfoBFrequencyBox.TextLength == vfoBFrequencyBox.SelectionStart)
            {
                caretIndex -= 1;
                vfoBFrequencyBox.SelectionStart = caretIndex;
                vfoBFrequencyBox.SelectionLength = 1;
            }

            // The accept and cancel buttons appear as soon as an edit begins.
            buttonsHidden = false;
            acceptButton.Visible = true;
            cancelButton.Visible = true;
        }
        /// <summary>
        /// Keys edit the VFO B digit under the caret. Up and Down step the frequency through
        /// StepFrequency, Left and Right move the caret over digits only, and digit, plus and minus
        /// keys compute one new digit that is sent to the radio.
        /// </summary>
        private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs args)
        {
            #region Variable Declarations
            bool frequencyStepped = false;

            #endregion
            // Any exception in here is swallowed, so the key then has no effect. Examples are a
            // non-digit under the caret failing ToInt32, or a substring out of range on an empty
            // box.
            try
            {
                // The caret is pulled back from the end and pushed off a separator, so the
                // substring read below lands on a digit.
                caretIndex = vfoBFrequencyBox.SelectionStart;
                if (caretIndex > vfoBFrequencyBox.Text.Length - 1)
                {
                    caretIndex -= 1;
                }
                if (vfoBFrequencyBox.Text.Substring(caretIndex, 1) == StringTable.GetString(18390))
                {
                    caretIndex += 1;
                }
                #region Variable Declarations
                string currentText = vfoBFrequencyBox.Text;
                // Before the switch, digit holds the value under the caret.
                int digit = System.Convert.ToInt32(vfoBFrequencyBox.Text.Substring(caretIndex, 1));

                #endregion
                // Keys without a case, and the listed keys with empty cases, leave digit as read.
                // The block below then still rebuilds the text and resends the unchanged value.
                switch (args.KeyCode)
                {
                    // After StepFrequency the caret returns to caretIndex, which keeps the same
                    // character position even if the text length changed.
                    case System.Windows.Forms.Keys.Down:
                        args.Handled = true;
                        StepFrequency(-1);
                        // Setting frequencyStepped marks that the frequency was already changed, so the
                        // digit-rewrite block below is skipped.
                        frequencyStepped = true;
                        vfoBFrequencyBox.SelectionStart = caretIndex;
                        vfoBFrequencyBox.SelectionLength = 1;
                        break;
                    case System.Windows.Forms.Keys.Up:
                        args.Handled = true;
                        StepFrequency(1);
                        frequencyStepped = true;
                        vfoBFrequencyBox.SelectionStart = caretIndex;
                        vfoBFrequencyBox.SelectionLength = 1;
                        break;
                    // Left and Right move one character, then one more if that is a separator, and
                    // return before any value is sent. At the first or last character they only
                    // mark the key handled.
                    case System.Windows.Forms.Keys.Left:
                        args.Handled = true;
                        if (caretIndex != 0)
                        {
                            caretIndex -= 1;
                            if (vfoBFrequencyBox.Text.Substring(caretIndex, 1) == StringTable.GetString(18390))
                            {
                                caretIndex -= 1;
                            }
                            vfoBFrequencyBox.SelectionStart = caretIndex;
                            vfoBFrequencyBox.SelectionLength = 1;
                        }
                        return;
                    case System.Windows.Forms.Keys.Right:
                        args.Handled = true;
                        if (caretIndex != vfoBFrequencyBox.Text.Length - 1)
                        {
                            caretIndex += 1;
                            if (vfoBFrequencyBox.Text.Substring(caretIndex, 1) == StringTable.GetString(18390))
                            {
                                caretIndex += 1;
                            }
                            vfoBFrequencyBox.SelectionStart = caretIndex;
                            vfoBFrequencyBox.SelectionLength = 1;
                        }
                        return;
                    // Top-row and keypad digits replace the digit outright; pressing 5 over the 2
                    // in 14250000 sends 14550000.
                    case System.Windows.Forms.Keys.D1:
                        digit = 1;
                        break;
                    case System.Windows.Forms.Keys.D2:
                        digit = 2;
                        break;
                    case System.Windows.Forms.Keys.D3:
                        digit = 3;
                        break;
                    case System.Windows.Forms.Keys.D4:
                        digit = 4;
                        break;
                    case System.Windows.Forms.Keys.D5:
                        digit = 5;
                        break;
                    case System.Windows.Forms.Keys.D6:
                        digit = 6;
                        break;
                    case System.Windows.Forms.Keys.D7:
                        digit = 7;
                        break;
                    case System.Windows.Forms.Keys.D8:
                        digit = 8;
                        break;
                    case System.Windows.Forms.Keys.D9:
                        digit = 9;
                        break;
                    case System.Windows.Forms.Keys.D0:
                        digit = 0;
                        break;
                    // Plus raises only this digit and resets it to 0 when it reaches DigitCount,
                    // with no carry into the digit to its left.
                    case System.Windows.Forms.Keys.Add:
                        digit += 1;
                        if (digit == DigitCount)
                        {
                            digit = 0;
                        }
                        break;
                    // Minus lowers only this digit and turns 0 into 9 without borrowing. The
                    // hundred-thousands 0 of 14050000 therefore becomes 14950000.
                    case System.Windows.Forms.Keys.Subtract:
                        if (digit == 0)
                        {
                            digit = 9;
                        }
                        else
                        {
                            digit -= 1;
                        }
                        break;
                    case System.Windows.Forms.Keys.NumPad0:
                        digit = 0;
                        break;
                    case System.Windows.Forms.Keys.NumPad1:
                        digit = 1;
                        break;
                    case System.Windows.Forms.Keys.NumPad2:
                        digit = 2;
                        break;
                    case System.Windows.Forms.Keys.NumPad3:
                        digit = 3;
                        break;
                    case System.Windows.Forms.Keys.NumPad4:
                        digit = 4;
                        break;
                    case System.Windows.Forms.Keys.NumPad5:
                        digit = 5;
                        break;
                    case System.Windows.Forms.Keys.NumPad6:
                        digit = 6;
                        break;
                    case System.Windows.Forms.Keys.NumPad7:
                        digit = 7;
                        break;
                    case System.Windows.Forms.Keys.NumPad8:
                        digit = 8;
                        break;
                    case System.Windows.Forms.Keys.NumPad9:
                        digit = 9;
                        break;




                    case System.Windows.Forms.Keys.Select:
                        break;
                    case System.Windows.Forms.Keys.Print:
                        break;
                    case System.Windows.Forms.Keys.Execute:
                        break;
                    case System.Windows.Forms.Keys.Snapshot:
                        break;
                    case System.Windows.Forms.Keys.Insert:
                        break;
                    case System.Windows.Forms.Keys.Delete:
                        break;
                    case System.Windows.Forms.Keys.Help:
                        break;
                    case System.Windows.Forms.Keys.Multiply:
                        break;
                    case System.Windows.Forms.Keys.Separator:
                        break;


                }
                #region Variable Declarations
                string boxText;
                string newText;
                string newDigits;

                #endregion
                // Every key that neither stepped the frequency nor moved the caret reaches this
                // block.
                if (frequencyStepped == false)
                {
                    boxText = vfoBFrequencyBox.Text;
                    // This builds the text with the new digit, strips the separators and sends
                    // the result to VFO B; the box itself is not written here.
                    newText = boxText.Substring(0, caretIndex) + digit.ToString() + boxText.Substring(caretIndex + 1, boxText.Length - caretIndex - 1);
                    newDigits = newText.Replace(StringTable.GetString(18390), "");
                    // The split shift applies only when split is on, splitStatus equals the string
                    // from StringTable.Get(18632) and isAltMode is off. Otherwise the digits go to
                    // VFO B as typed.
                    if (splitEnabled && splitStatus == StringTable.Get(18632) && !isAltMode)
                        newDigits = System.Convert.ToString(System.Convert.ToDouble(newDigits) - splitOffset);
                    DeviceCommands.WriteVfoBFrequency(newDigits);
                    vfoBFrequencyBox.SelectionStart = caretIndex;
                    vfoBFrequencyBox.SelectionLength = 1;
                }
            }
            catch (System.Exception)
            {
            }
        }
        // Fractions of a wheel step carried over to the next wheel event.
        private double wheelRemainder;

        /// <summary>
        /// Wheel turns over the VFO B box step the frequency at the selected digit. They only count
        /// while editing, and only whole steps from the accumulated motion are applied.
        /// </summary>
        private void HandleBoxWheel(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            // Returning before the accumulation means wheel motion without a prior click is not
            // stored in wheelRemainder.
            if (isEditing == false)
            {
                return;
            }
            #region Variable Declarations

            // The wheel delta is scaled by the system scroll-line setting. With a standard notch
            // of 120 and 3 lines, this gives 120*3/360 = 1 step per notch. Smaller deltas add up
            // until they make whole steps.
            wheelRemainder += args.Delta * System.Windows.Forms.SystemInformation.MouseWheelScrollLines / 360.0;
            // The cast truncates toward zero, and the fraction stays in wheelRemainder with its
            // sign; -1.5 gives one step down and leaves -0.5.
            int steps = (int)wheelRemainder;
            wheelRemainder -= steps;

            #endregion
            // The caret is placed on a digit with the same rules as the mouse click before
            // stepping.
            caretIndex = vfoBFrequencyBox.SelectionStart;
            vfoBFrequencyBox.SelectionLength = 1;
            if (vfoBFrequencyBox.SelectedText == StringTable.GetString(18390))
            {
                vfoBFrequencyBox.SelectionStart = caretIndex + 1;
                caretIndex += 1;
            }
            if (vfoBFrequencyBox.TextLength == vfoBFrequencyBox.SelectionStart)
            {
                caretIndex -= 1;
                vfoBFrequencyBox.SelectionStart = caretIndex;
                vfoBFrequencyBox.SelectionLength = 1;
            }
            // StepFrequency is called even when steps is 0, and the selection is restored to
            // caretIndex afterwards.
            StepFrequency(steps);
            vfoBFrequencyBox.SelectionStart = caretIndex;
            vfoBFrequencyBox.SelectionLength = 1;
        }
        /// <summary>
        /// Wheel turns over adjustBox change a signed offset at the selected digit while either
        /// step button shows activeColor. The offset is clamped to plus or minus 9.999, redrawn and
        /// sent to the radio multiplied by 1000.
        /// </summary>
        private void HandleAdjustWheel(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            // Unless one of the two buttons carries activeColor nothing happens, and the wheel
            // motion is not even added to wheelRemainder.
            if ((StepDownButton.ForeColor == activeColor) || (StepUpButton.ForeColor == activeColor))
            {
                #region Variable Declarations
                // wheelRemainder is shared with HandleBoxWheel, so a fraction left by one wheel
                // handler carries into the other.
                double offset = System.Convert.ToDouble(adjustBox.Text);
                // Fractional notches add up until they make whole steps, the same as in the
                // tuning wheel.
                wheelRemainder += args.Delta * System.Windows.Forms.SystemInformation.MouseWheelScrollLines / 360.0;
                double steps = (int)wheelRemainder;
                wheelRemainder -= steps;

                #endregion
                // Position 0 is never used as a digit. A separator under the caret moves it right
                // one, and position 0 moves it to 1.
                LastSelectionStart = adjustBox.SelectionStart;
                adjustBox.SelectionLength = 1;
                if (adjustBox.SelectedText == StringTable.GetString(18390))
                {
                    adjustBox.SelectionStart = LastSelectionStart + 1;
                    LastSelectionStart += 1;
                }
                else if (adjustBox.SelectionStart == 0)
                {
                    adjustBox.SelectionStart = 1;
                    LastSelectionStart = 1;
                }
                // Past the end the visible selection moves back one while LastSelectionStart keeps
                // its value, so the weight chosen below falls to the last case.
                if (adjustBox.TextLength == adjustBox.SelectionStart)
                {
                    adjustBox.SelectionStart = LastSelectionStart - 1;
                    adjustBox.SelectionLength = 1;
                }
                // Position 1 weighs units, 3 tenths, 4 hundredths and any other position
                // thousandths; with offset 0.5, caret at 1 and one step up, the result is 1.5.
                if (LastSelectionStart == 1)
                {
                    offset += (steps * 1);
                }
                else if (LastSelectionStart == 3)
                {
                    offset += (steps * 0.1);
                }
                else if (LastSelectionStart == 4)
                {
                    offset += (steps * 0.01);
                }
                else
                {
                    offset += (steps * 0.001);
                }

                // Clamping keeps the value within one integer digit, so 9.5 plus one unit becomes
                // 9.999, not 10.5.
                if (offset > 9.999)
                {
                    offset = 9.999;
                }
                else if (offset < -9.999)
                {
                    offset = -9.999;
                }
                // Non-negative values get the string from entry 50534 in front of the number
                // formatted with entry 51079. Negative values use the same format and are
                // left-padded with '0' to at least five characters.
                if (offset >= 0)
                {
                    adjustBox.Text = StringTable.GetString(50534) + offset.ToString(StringTable.GetString(51079));
                }
                else
                {
                    adjustBox.Text = offset.ToString(StringTable.GetString(51079)).PadLeft(5, '0');
                }
                // The radio receives the offset times 1000 as text, so 1.5 is sent as 1500.
                DeviceCommands.WriteItFrequency(System.Convert.ToString(offset * 1000));
                // The selection returns to LastSelectionStart after the text is replaced, so the
                // next notch steps the same position.
                adjustBox.SelectionStart = LastSelectionStart;
                adjustBox.SelectionLength = 1;
            }
        }
    }
}
