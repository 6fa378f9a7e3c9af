/*
 * Maps the digit position being edited in one of the form's frequency text boxes to a message from
 * StringTable, and turns mouse-wheel motion over DisplayBox into whole steps for AddToFrequency.
 * DescribeDigit takes the box's text, normalises it through a double, and uses the resulting
 * length together with the digit index to pick the message, which it both stores in the
 * digitStepName field and returns. The wheel handler runs only while digitSelectMode is set. It
 * carries fractional wheel motion across events in wheelRemainder, moves the one-character
 * selection off the string from message 18390 and off the end of the text, then passes the whole
 * steps on and puts the selection back.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Builds its result from the text of one of two boxes and the digit index, using the
        /// length of the normalised text to choose which index-to-message table applies. Any length
        /// or index with no case leaves digitStepName as it was, so the caller then gets back
        /// whatever an earlier call or other code last stored there.
        /// </summary>
        private string DescribeDigit ( int digitIndex, string boxName )
        {
            string text;
            // Only a name equal to message 21223 selects DisplayBox. Every other value, including
            // null, falls through to frequencyTextBox.
            if ( boxName == StringTable.GetMessage ( 21223 ))
            {
                // Every occurrence of the message 18390 string is removed before parsing, so those
                // characters neither block the number conversion nor count toward the length used
                // below.
                text = DisplayBox .Text .Replace ( StringTable.GetMessage ( 18390 ), "" );
            }
            else
            {
                text = frequencyTextBox .Text .Replace ( StringTable.GetMessage ( 18390 ), "" );
            }

            double value = System.Convert .ToDouble ( text );
            // Converting back gives the shortest form of the number, so leading zeros and trailing
            // fractional zeros are dropped, for example "007.100" becomes "7.1". The switch below
            // therefore sees the length of the value, not the length typed into the box.
            text = System.Convert .ToString ( value );

            // Only lengths 6 to 15 are handled. Shorter or longer normalised text matches nothing
            // and leaves digitStepName unchanged.
            switch ( text .Length )
            {
                // Some indices are missing inside each length, such as 1 and 5 here, so those
                // positions also fall through without assigning.
                case 6:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229406 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // Length 7 uses exactly the same index-to-message mapping as length 6.
                case 7:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229406 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // Compared with length 6, the same messages sit one index later. For example,
                // 229429 is at index 2 for length 6 and at index 3 here, and index 0 gets its own
                // message, 229528.
                case 8:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229528 );
                            break;
                        case 1:
                            digitStepName = StringTable.GetMessage ( 229406 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 5:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 9:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // Index 6 here gives 229628 where the neighbouring lengths use 180465, and indices
                // 0 to 2 get messages that lengths 6 to 8 do not use.
                case 9:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229553 );
                            break;
                        case 1:
                            digitStepName = StringTable.GetMessage ( 229580 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229605 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 5:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229628 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 9:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 10:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // The shared run of messages starts four indices later than for length 6: 229406
                // moves from 0 to 4, and 229429 moves from 2 to 6.
                case 10:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229651 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229553 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229528 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 229406 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 10:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                            // The indentation is irregular, but this is still an ordinary case of
                            // the inner switch.
                            case 11:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 12:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // The last index, 13, gives 229768 rather than the 229517 used for the last
                // position in most other lengths.
                case 11:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229674 );
                            break;
                        case 1:
                            digitStepName = StringTable.GetMessage ( 229699 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229722 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 229528 );
                            break;
                        case 5:
                            digitStepName = StringTable.GetMessage ( 229749 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 9:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 11:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 12:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 13:
                            digitStepName = StringTable.GetMessage ( 229768 );
                            break;
                    }
                    break;
                // There is no case 0 here, so the first index for a 12-character value leaves
                // digitStepName unchanged.
                case 12:
                    switch ( digitIndex )
                    {
                        case 1:
                            digitStepName = StringTable.GetMessage ( 229722 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229528 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229406 );
                            break;
                        case 5:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 9:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 10:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 11:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // There is no case 0 here either. From index 6 on, the messages are the same ones
                // length 10 uses from index 6.
                case 13:
                    switch ( digitIndex )
                    {
                        case 1:
                            digitStepName = StringTable.GetMessage ( 229699 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229722 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229528 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 229749 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 10:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 11:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 12:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // This is the only length with a case for every index from 0 to 13, so none of
                // them falls through.
                case 14:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229781 );
                            break;
                        case 1:
                            digitStepName = StringTable.GetMessage ( 229810 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229674 );
                            break;
                        case 3:
                            digitStepName = StringTable.GetMessage ( 229699 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 229837 );
                            break;
                        case 5:
                            digitStepName = StringTable.GetMessage ( 229722 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229528 );
                            break;
                        case 7:
                            digitStepName = StringTable.GetMessage ( 229749 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 9:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                                        case 10:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 11:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 12:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 13:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
                // Indices 3, 7 and 11 have no case, so they keep the previous digitStepName.
                case 15:
                    switch ( digitIndex )
                    {
                        case 0:
                            digitStepName = StringTable.GetMessage ( 229810 );
                            break;
                        case 1:
                            digitStepName = StringTable.GetMessage ( 229674 );
                            break;
                        case 2:
                            digitStepName = StringTable.GetMessage ( 229837 );
                            break;
                        case 4:
                            digitStepName = StringTable.GetMessage ( 229722 );
                            break;
                        case 5:
                            digitStepName = StringTable.GetMessage ( 229528 );
                            break;
                        case 6:
                            digitStepName = StringTable.GetMessage ( 229749 );
                            break;
                        case 8:
                            digitStepName = StringTable.GetMessage ( 229429 );
                            break;
                        case 9:
                            digitStepName = StringTable.GetMessage ( 229456 );
                            break;
                        case 10:
                            digitStepName = StringTable.GetMessage ( 180465 );
                            break;
                        case 12:
                            digitStepName = StringTable.GetMessage ( 229481 );
                            break;
                        case 13:
                            digitStepName = StringTable.GetMessage ( 229500 );
                            break;
                        case 14:
                            digitStepName = StringTable.GetMessage ( 229517 );
                            break;
                    }
                    break;
            }
            // The return value is read back from the field, so it can come from an earlier call
            // rather than from this one.
            return digitStepName;
        }


        /// <summary>
        /// Reads the wheel only to step the digit under the selection in DisplayBox. The handler
        /// holds the selection on a single character before and after the frequency update.
        /// </summary>
        private void OnDisplayBoxMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Outside digit-select mode the wheel is ignored entirely, and wheelRemainder is not
            // touched.
            if (!digitSelectMode)
                {
                return;
                }

                // One standard notch gives Delta 120. With the common setting of 3 scroll lines
                // that is 120 * 3 / 360 = 1 step, and rolling toward the user gives -1. Partial
                // notches add up in wheelRemainder until they make whole steps.
                wheelRemainder += e.Delta * System.Windows.Forms.SystemInformation.MouseWheelScrollLines / 360.0;
                // The cast truncates toward zero, so a remainder of 0.7 gives 0 steps and -1.5
                // gives -1. This keeps the fraction's sign for the next event.
                int steps = (int)wheelRemainder;
                // What stays behind is always strictly between -1 and 1 and carries the same sign
                // as the motion. For example, -1.5 leaves -0.5 waiting for the next notch.
                wheelRemainder -= steps;

                // The caret position is taken before the selection is changed, so the checks below
                // start from where the user put the caret.
                cursorPosition = DisplayBox.SelectionStart;

                // The selection has to be one character long before reading SelectedText, or the
                // comparison on the next line would test the wrong span.
                DisplayBox.SelectionLength = 1;
                // If the caret is on the message 18390 string, the target moves one character to
                // the right, so steps are never applied to that character.
                if (DisplayBox.SelectedText == StringTable.GetMessage (18390)) {
                    DisplayBox.SelectionStart = cursorPosition + 1;
                    cursorPosition++;
                }
                // A caret after the last character, whether the user put it there or the skip
                // above moved it there, has no digit to select. The target is pulled back onto the
                // final character.
                if (DisplayBox.TextLength == DisplayBox.SelectionStart)
                {
                    cursorPosition--;
                    DisplayBox.SelectionStart = cursorPosition;
                    DisplayBox.SelectionLength = 1;
                }

                // Called on every accepted wheel event, including when steps is 0 because only a
                // partial notch has built up so far.
                AddToFrequency ( steps );

                // The one-character selection is set again after the update at the same
                // cursorPosition, so the same place stays highlighted for the next wheel event.
                DisplayBox.SelectionStart = cursorPosition;
                DisplayBox.SelectionLength = 1;
        }
    }
}
