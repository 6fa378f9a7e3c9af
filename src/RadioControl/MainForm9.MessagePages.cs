/*
 * Manages a set of stored text messages held in buttonTips, a two-column table of rows where
 * column 0 is a label and column 1 is the message text. Click handlers copy one row's text into
 * currentPage and pass it to SendText. EditPage works out which control opened pageMenu, lets the
 * user change that row's text through EditPageDialog, and on OK saves and refreshes the tooltips.
 * LoadPagesFromFile fills rows 0 to 9 from an XML DataSet and puts their labels on f1Button to
 * f10Button. SaveTerminalMessages rebuilds historyTable from the same rows and writes it back in
 * the layout the loader expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handler N reads row N of buttonTips, so SendMessage1Click uses row 1 and no handler here
        /// reads row 0. The text is kept in currentPage before sending, so that field keeps the
        /// last page sent after the call returns.
        /// </summary>
        private void SendMessage1Click(global::System.Object sender, global::System.EventArgs e)
        {
            // Column 1 holds the message text. Column 0 is only the button label, so it is never
            // sent.
            currentPage = buttonTips[1, 1];
            SendText(currentPage);
        }

        private void SendMessage2Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[2, 1];
            SendText(currentPage);
        }

        private void SendMessage3Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[3, 1];
            SendText(currentPage);
        }

        private void SendMessage4Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[4, 1];
            SendText(currentPage);
        }

        private void SendMessage5Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[5, 1];
            SendText(currentPage);
        }

        private void SendMessage6Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[6, 1];
            SendText(currentPage);
        }

        private void SendMessage7Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[7, 1];
            SendText(currentPage);
        }

        private void SendMessage8Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[8, 1];
            SendText(currentPage);
        }

        private void SendMessage9Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[9, 1];
            SendText(currentPage);
        }

        /// <summary>
        /// Handlers 10 to 15 read rows 10 to 15. LoadPagesFromFile, EditPage and
        /// SaveTerminalMessages only fill, edit or write rows 0 to 9, so these rows keep whatever
        /// value they had before.
        /// </summary>
        private void SendMessage10Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[10, 1];
            SendText(currentPage);
        }

        private void SendMessage11Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[11, 1];
            SendText(currentPage);
        }

        private void SendMessage12Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[12, 1];
            SendText(currentPage);
        }

        private void SendMessage13Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[13, 1];
            SendText(currentPage);
        }

        private void SendMessage14Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[14, 1];
            SendText(currentPage);
        }

        private void SendMessage15Click(global::System.Object sender, global::System.EventArgs e)
        {
            currentPage = buttonTips[15, 1];
            SendText(currentPage);
        }

        /// <summary>
        /// Runs from the pageMenu context menu. It maps the name of the control that opened the
        /// menu to a row from 0 to 9 and edits that row's message text. It saves and refreshes the
        /// tooltips only when the dialog returns OK.
        /// </summary>
        private void EditPage(global::System.Object sender, global::System.EventArgs e)
        {
            // SourceControl is the control the context menu was opened on. Its Name is the only
            // thing that picks which row gets edited.
            global::System.Windows.Forms.Control sourceControl = pageMenu.SourceControl;
            // Stays false unless a dialog returns OK, so cancelling, an empty row or an unmatched
            // control name causes no save.
            global::System.Boolean changed = false;
            // Each case compares the name against one string from StringTable. The cases run in
            // order from row 0 to row 9, and a name matching none of them does nothing.
            switch (sourceControl.Name)
            {
                case string n when n == StringTable.GetString(169325):
                    // PageText is set before the dialog is built because the dialog receives the
                    // form itself. After OK the code reads this.PageText back, so any edit reaches
                    // buttonTips only through that property.
                    this.PageText = buttonTips[0, 1];
                    // A row with null or empty text cannot be edited. The user gets a message
                    // instead, and changed stays false.
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks until the dialog closes. Only DialogResult.OK
                            // counts as a change, and any other result leaves the row as it was.
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                // The value copied back is whatever PageText holds after the
                                // dialog closes, which the dialog may have changed through the
                                // form reference.
                                buttonTips[0, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;


                // The rest of the cases repeat the row 0 pattern with a different control name and
                // row index, row 1 here through row 9 in the last case.
                case string n when n == StringTable.GetString(169340):
                    this.PageText = buttonTips[1, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[1, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;

                case string n when n == StringTable.GetString(169355):
                    this.PageText = buttonTips[2, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[2, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));
                    break;


                case string n when n == StringTable.GetString(169370):
                    this.PageText = buttonTips[3, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[3, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };

                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;


                case string n when n == StringTable.GetString(169385):
                    this.PageText = buttonTips[4, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[4, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;

                case string n when n == StringTable.GetString(169400):
                    this.PageText = buttonTips[5, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[5, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };

                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;

                case string n when n == StringTable.GetString(169415):
                    this.PageText = buttonTips[6, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[6, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;


                case string n when n == StringTable.GetString(169430):
                    this.PageText = buttonTips[7, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[7, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;


                case string n when n == StringTable.GetString(169445):
                    this.PageText = buttonTips[8, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[8, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;

                case string n when n == StringTable.GetString(169460):
                    this.PageText = buttonTips[9, 1];
                    if (!string.IsNullOrEmpty(this.PageText))
                    {
                        using (global::RadioControl.EditPageDialog dialog = new global::RadioControl.EditPageDialog(this))
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                buttonTips[9, 1] = PageText;
                                changed = true;
                            }
                            else
                                changed = false;
                        };
                    }
                    else
                        MessageBox.Show(StringTable.GetString(169477));

                    break;
            }

            // Saving and refreshing happen once, after the switch, and only when some case got an
            // OK from its dialog.
            if (changed)
            {
                // This writes all ten rows, not only the one edited. It writes to the file named
                // in the TerminalMessageFileName setting, and when that setting is empty nothing
                // is written.
                SaveTerminalMessages();
                SetButtonToolTips();
            }
        }

        /// <summary>
        /// Reads a DataSet from an XML file and copies rows 0 to 9 of one table into buttonTips and
        /// the ten button labels. Any exception while reading is caught and reported with a message
        /// box.
        /// </summary>
        private void LoadPagesFromFile(string fileName)
        {
            // An empty name skips everything, with no message and no change to buttonTips.
            if (fileName != "")
            {
                // Every failure in the block lands in the catch, including a missing table (null),
                // a missing column, or fewer than ten rows.
                try
                {
                    DataSet dataSet = new DataSet();
                    dataSet = new DataSet();
                    // ReadXml infers or reads the schema from the file. The returned read mode is
                    // not used afterwards.
                    XmlReadMode readMode = dataSet.ReadXml(fileName);
                    // The DataSet name must match the name SaveTerminalMessages gives its DataSet,
                    // so only files in that layout are loaded. A file with any other name shows
                    // the same message as a read failure.
                    if (dataSet.DataSetName == StringTable.GetString(141551))
                    {
                        // The table name and the two column names used below are the same
                        // StringTable entries SaveTerminalMessages uses when it builds
                        // historyTable.
                        DataTable table = dataSet.Tables[StringTable.GetString(141629)];

                        // Rows are read strictly in order 0 to 9. If the table has, say, only 6
                        // rows, rows 0 to 5 are stored, then reading row 6 throws. buttonTips
                        // keeps those six new rows and the old rows 6 to 9, and the button labels
                        // below are not updated.
                        buttonTips[0, 0] = table.Rows[0][StringTable.GetString(141594)].ToString();
                        String messageText0 = table.Rows[0][StringTable.GetString(141605)].ToString();
                        // Before the text is stored, every occurrence of one StringTable string in
                        // it is replaced by another. SaveTerminalMessages writes column 1 back
                        // exactly as stored, with no reverse replacement.
                        buttonTips[0, 1] = messageText0.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[1, 0] = table.Rows[1][StringTable.GetString(141594)].ToString();
                        String messageText1 = table.Rows[1][StringTable.GetString(141605)].ToString();
                        buttonTips[1, 1] = messageText1.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[2, 0] = table.Rows[2][StringTable.GetString(141594)].ToString();
                        String messageText2 = table.Rows[2][StringTable.GetString(141605)].ToString();
                        buttonTips[2, 1] = messageText2.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[3, 0] = table.Rows[3][StringTable.GetString(141594)].ToString();
                        String messageText3 = table.Rows[3][StringTable.GetString(141605)].ToString();
                        buttonTips[3, 1] = messageText3.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[4, 0] = table.Rows[4][StringTable.GetString(141594)].ToString();
                        String messageText4 = table.Rows[4][StringTable.GetString(141605)].ToString();
                        buttonTips[4, 1] = messageText4.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[5, 0] = table.Rows[5][StringTable.GetString(141594)].ToString();
                        String messageText5 = table.Rows[5][StringTable.GetString(141605)].ToString();
                        buttonTips[5, 1] = messageText5.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[6, 0] = table.Rows[6][StringTable.GetString(141594)].ToString();
                        String messageText6 = table.Rows[6][StringTable.GetString(141605)].ToString();
                        buttonTips[6, 1] = messageText6.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[7, 0] = table.Rows[7][StringTable.GetString(141594)].ToString();
                        String messageText7 = table.Rows[7][StringTable.GetString(141605)].ToString();
                        buttonTips[7, 1] = messageText7.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[8, 0] = table.Rows[8][StringTable.GetString(141594)].ToString();
                        String messageText8 = table.Rows[8][StringTable.GetString(141605)].ToString();
                        buttonTips[8, 1] = messageText8.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        buttonTips[9, 0] = table.Rows[9][StringTable.GetString(141594)].ToString();
                        String messageText9 = table.Rows[9][StringTable.GetString(141605)].ToString();
                        buttonTips[9, 1] = messageText9.Replace(StringTable.GetString(141620), StringTable.GetString(15044));
                        // Labels are set only after all ten rows were read. A failure part way
                        // leaves every button showing its earlier text.
                        f1Button.Text = buttonTips[0, 0];
                        f2Button.Text = buttonTips[1, 0];
                        f3Button.Text = buttonTips[2, 0];
                        f4Button.Text = buttonTips[3, 0];
                        f5Button.Text = buttonTips[4, 0];
                        f6Button.Text = buttonTips[5, 0];
                        f7Button.Text = buttonTips[6, 0];
                        f8Button.Text = buttonTips[7, 0];
                        f9Button.Text = buttonTips[8, 0];
                        f10Button.Text = buttonTips[9, 0];
                    }
                    else
                    {
                        // On a DataSet name mismatch, buttonTips is left unchanged and the
                        // tooltips are refreshed from the current rows.
                        DialogResult r = MessageBox.Show(StringTable.GetString(141655));
                        SetButtonToolTips();
                    }
                }
                catch (Exception)
                {
                    // The same message and tooltip refresh as a name mismatch, but buttonTips may
                    // already hold rows read before the exception.
                    DialogResult r = MessageBox.Show(StringTable.GetString(141655));

                    SetButtonToolTips();
                }
            }

        }

        /// <summary>
        /// Rebuilds historyTable from rows 0 to 9 of buttonTips and writes it as XML to the file in
        /// the TerminalMessageFileName setting. Then it persists the settings and refreshes the
        /// tooltips. Errors while building the table are swallowed silently, and write errors show
        /// a message.
        /// </summary>
        private void SaveTerminalMessages()
        {
            try
            {
                // Reset removes the existing columns and rows. Without it, the columns added below
                // would already exist after the first save, and Columns.Add with a duplicate name
                // would throw.
                historyTable.Reset();
                historyTable.TableName = StringTable.GetString(141629);
                // These two column names and the table name above are the keys LoadPagesFromFile
                // looks up, so changing them here breaks loading of saved files.
                global::System.Data.DataColumn saveNameColumn = historyTable.Columns.Add(StringTable.GetString(141594));
                global::System.Data.DataColumn messageTextColumn = historyTable.Columns.Add(StringTable.GetString(141605));
                // Rows are added in index order. Table row i then holds buttonTips row i, which is
                // the position LoadPagesFromFile reads back into the same row.
                global::System.Data.DataRow row0 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[0, 0], buttonTips[0, 1] });
                global::System.Data.DataRow row1 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[1, 0], buttonTips[1, 1] });
                global::System.Data.DataRow row2 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[2, 0], buttonTips[2, 1] });
                global::System.Data.DataRow row3 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[3, 0], buttonTips[3, 1] });
                global::System.Data.DataRow row4 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[4, 0], buttonTips[4, 1] });
                global::System.Data.DataRow row5 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[5, 0], buttonTips[5, 1] });
                global::System.Data.DataRow row6 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[6, 0], buttonTips[6, 1] });
                global::System.Data.DataRow row7 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[7, 0], buttonTips[7, 1] });
                global::System.Data.DataRow row8 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[8, 0], buttonTips[8, 1] });
                global::System.Data.DataRow row9 = historyTable.Rows.Add(new global::System.Object[] { buttonTips[9, 0], buttonTips[9, 1] });
                // With no file name set, the table is still rebuilt, but nothing is written,
                // settings are not saved and the tooltips are not refreshed.
                if (!String.IsNullOrEmpty(global::WelveTor.Properties.Settings.Default.TerminalMessageFileName))
                {
                    try
                    {
                        System.String fileName = global::WelveTor.Properties.Settings.Default.TerminalMessageFileName;
                        // The DataSet name given here is the one LoadPagesFromFile checks before
                        // it accepts a file.
                        global::System.Data.DataSet dataSet = new global::System.Data.DataSet(StringTable.GetString(141551));
                        // historyTable is added to a new DataSet only for the write and removed
                        // afterwards, also when the write fails, because a DataTable can belong to
                        // one DataSet at a time and the next save adds it again.
                        dataSet.Tables.Add(historyTable);
                        dataSet.WriteXml((fileName));
                        // Settings are saved only after a successful write. Any change to
                        // TerminalMessageFileName made earlier, as OnFormLoad does, is persisted
                        // here.
                        WelveTor.Properties.Settings.Default.Save();
                        dataSet.Tables.Remove(historyTable);
                        // The tooltips are refreshed only on a successful write. EditPage calls
                        // SetButtonToolTips again anyway after saving.
                        SetButtonToolTips();
                    }
                    catch (Exception)
                    {
                        // The null-conditional check covers a failure before the table was added,
                        // when it belongs to no DataSet and there is nothing to remove.
                        historyTable.DataSet?.Tables.Remove(historyTable);
                        DialogResult r = MessageBox.Show(StringTable.GetString(169568));
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// On load it can fill the message rows from a configured file and point later saves at
        /// that file. It then sets the default text of two text boxes, resets the call button when
        /// connected, and sets the channel selector's identifier.
        /// </summary>
        private void OnFormLoad(global::System.Object sender, global::System.EventArgs e)
        {
            // Loading only happens when the AssignTerminalFileToMode setting is on and
            // CWTerminalFile is not empty. Otherwise buttonTips keeps whatever it held before.
            if (global::WelveTor.Properties.Settings.Default.AssignTerminalFileToMode)
            {
                if (!String.IsNullOrEmpty(global::WelveTor.Properties.Settings.Default.CWTerminalFile))
                {
                    LoadPagesFromFile(global::WelveTor.Properties.Settings.Default.CWTerminalFile);
                    // The save target is switched to the file just loaded, so a later EditPage
                    // save writes to it. The setting changes only in memory until
                    // SaveTerminalMessages calls Settings.Default.Save.
                    global::WelveTor.Properties.Settings.Default.TerminalMessageFileName = global::WelveTor.Properties.Settings.Default.CWTerminalFile;
                    // Needed on success because LoadPagesFromFile only refreshes the tooltips on
                    // its failure paths. On failure they are refreshed twice.
                    SetButtonToolTips();
                }
            }

            // These assignments run whether or not a file was loaded, and they overwrite any text
            // the boxes held.
            fieldTwoTextBox.Text = StringTable.GetString(132272);
            callSignTextBox.Text = StringTable.GetString(134097);

            // ResetCallButton gets a null argument and is skipped entirely when not connected.
            if (isConnected)
            {
                ResetCallButton(null);
            }

            // The identifier is set twice with the same StringTable value.
            channelSelector.SetIdentifier(StringTable.GetString(169619));
            // Thread.Sleep blocks the form's thread, so the end of load is delayed by at least 50
            // ms and the form cannot handle input meanwhile.
            System.Threading.Thread.Sleep(50);
            channelSelector.SetIdentifier(StringTable.GetString(169619));
        }

    }
}
