/*
 * Applies a radio status reply to the form's controls and fields, marshalling onto the UI thread
 * first when called from another thread. ApplyRadioStatus reads a three-element array: element 0
 * picks which mode button is highlighted and which per-VFO, per-mode filter field receives element
 * 2; element 1 drives dataModeButton and dataModeMode; element 2 also selects one of three data
 * buttons and dataModeFilter. Two pieces of shared form state steer it: activeVFO chooses the A or
 * B fields, and filterLocked decides whether buttonFilterReset is restyled. UpdateDualWatch
 * separately maps a status string onto dualWatchButton and dualWatchStatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{




















































		/// <summary>
		/// The array needs at least three elements, since indexes 0 to 2 are read without a length
		/// check; a shorter array throws IndexOutOfRangeException.
		/// </summary>
		private void ApplyRadioStatus(string[] status)
		{
			if (InvokeRequired)
			{
				// Control.Invoke blocks the calling thread until the UI thread has run this same
				// method, where InvokeRequired is false, so the else branch does the work.
				object result = Invoke(new Action<string[]>(ApplyRadioStatus), new object[1] { status });
			}
			else
			{
				// This runs before any control is styled below, so the highlights set afterwards
				// are the ones left standing.
				ResetButtonStyles();
				// The string compared here is the same one that selects the fmButton branch
				// further down, so modeButton is dimmed for every other mode value.
				if (status[0] != StringTable.Get(8370))
				{
					modeButton.ForeColor = inactiveColor;
					modeButton.FlatStyle = FlatStyle.Popup;
				}
				// Only an exact match with this string routes values to the A fields; any other
				// activeVFO value, including null, sends them to the B fields. Each mode branch
				// below repeats this test.
				if (activeVFO == StringTable.Get(21223))
				{
					modeVFO_A = status[0];
					Mode = status[0];
					filter = status[2];
				}
				else
				{
					modeVFO_B = status[0];
					modeVFO_B = status[0];
					Mode = status[0];
					subMode = status[0];
					filter = status[2];
				}
				string text;
				string text2;
				string modeName = status[0];
				// The chain stops at the first matching string. A mode matching none of them
				// lights no mode button and stores no per-mode filter, though Mode and filter were
				// already set above.
				if (modeName == StringTable.Get(7205))
				{
					lsbButton.ForeColor = activeColor;
					lsbButton.FlatStyle = FlatStyle.Standard;
					// BringToFront changes the z-order within the parent, so filterLabel is drawn
					// over cwFilterLabel; only the two branches that light cwButton and cwrButton
					// bring cwFilterLabel forward instead.
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_LSB_Filter = status[2];
					}
					else
					{
						vfoB_LSB_Filter = status[2];
					}
					// With filterLocked set, buttonFilterReset keeps its current caption and
					// style. Branches without this block never touch it.
					if (!filterLocked)
					{
						buttonFilterReset.Text = StringTable.Get(44153);
						buttonFilterReset.ForeColor = inactiveColor;
						buttonFilterReset.FlatStyle = FlatStyle.Popup;
					}
				}
				else if (modeName == StringTable.Get(7439))
				{
					usbButton.ForeColor = activeColor;
					usbButton.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_USB_Filter = status[2];
					}
					else
					{
						vfoB_USB_Filter = status[2];
					}
					if (!filterLocked)
					{
						buttonFilterReset.Text = StringTable.Get(44153);
						buttonFilterReset.ForeColor = inactiveColor;
						buttonFilterReset.FlatStyle = FlatStyle.Popup;
					}
				}
				else if (modeName == StringTable.Get(8365))
				{
					amButton.ForeColor = activeColor;
					amButton.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_AM_Filter = status[2];
					}
					else
					{
						vfoB_AM_Filter = status[2];
					}
					// Here both ForeColor and FlatStyle are set on buttonSideA and buttonLock,
					// while several later branches set only ForeColor and leave their FlatStyle as
					// it was.
					buttonSideA.ForeColor = inactiveColor;
					buttonSideA.FlatStyle = FlatStyle.Popup;
					buttonLock.ForeColor = inactiveColor;
					buttonLock.FlatStyle = FlatStyle.Popup;
					if (!filterLocked)
					{
						buttonFilterReset.Text = StringTable.Get(44153);
						buttonFilterReset.ForeColor = inactiveColor;
						buttonFilterReset.FlatStyle = FlatStyle.Popup;
					}
				}
				else if (modeName == StringTable.Get(7230))
				{
					cwButton.ForeColor = activeColor;
					cwButton.FlatStyle = FlatStyle.Standard;
					cwFilterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_CW_Filter = status[2];
					}
					else
					{
						vfoB_CW_Filter = status[2];
					}
					if (!filterLocked)
					{
						buttonFilterReset.Text = StringTable.Get(44153);
						buttonFilterReset.ForeColor = inactiveColor;
						buttonFilterReset.FlatStyle = FlatStyle.Popup;
					}
				}
				else if (modeName == StringTable.Get(7260))
				{
					rttyButton.ForeColor = activeColor;
					rttyButton.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_RTTY_Filter = status[2];
					}
					else
					{
						vfoB_RTTY_Filter = status[2];
					}
					if (!filterLocked)
					{
						buttonFilterReset.Text = StringTable.Get(44153);
						buttonFilterReset.ForeColor = inactiveColor;
						buttonFilterReset.FlatStyle = FlatStyle.Popup;
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonLock.ForeColor = inactiveColor;
				}
				else if (modeName == StringTable.Get(8370))
				{
					fmButton.ForeColor = activeColor;
					fmButton.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_FM_Filter = status[2];
					}
					else
					{
						vfoB_FM_Filter = status[2];
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonLock.ForeColor = inactiveColor;
				}
				else if (modeName == StringTable.Get(42783))
				{
					// Three different mode strings (this one and the two later branches that light
					// buttonMode) all store into the same vfoA_PSK_Filter and vfoB_PSK_Filter
					// fields. Because of that, a filter stored under one of them is overwritten
					// when another of them arrives.
					buttonMode.ForeColor = activeColor;
					buttonMode.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_PSK_Filter = status[2];
					}
					else
					{
						vfoB_PSK_Filter = status[2];
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonLock.ForeColor = inactiveColor;
				}
				else if (modeName == StringTable.Get(11235))
				{
					cwrButton.ForeColor = activeColor;
					cwrButton.FlatStyle = FlatStyle.Standard;
					cwFilterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_CWR_Filter = status[2];
					}
					else
					{
						vfoB_CWR_Filter = status[2];
					}
					if (!filterLocked)
					{
						buttonFilterReset.Text = StringTable.Get(44153);
						buttonFilterReset.ForeColor = inactiveColor;
						buttonFilterReset.FlatStyle = FlatStyle.Popup;
					}
				}
				else if (modeName == StringTable.Get(11244))
				{
					buttonAgc.ForeColor = activeColor;
					buttonAgc.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_RTTYR_Filter = status[2];
					}
					else
					{
						vfoB_RTTYR_Filter = status[2];
					}
					if (!filterLocked)
					{
						buttonFilterReset.Text = StringTable.Get(44153);
						buttonFilterReset.ForeColor = inactiveColor;
						buttonFilterReset.FlatStyle = FlatStyle.Popup;
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonLock.ForeColor = inactiveColor;
				}
				else if (modeName == StringTable.Get(7253))
				{
					buttonMode.ForeColor = activeColor;
					buttonMode.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_PSK_Filter = status[2];
					}
					else
					{
						vfoB_PSK_Filter = status[2];
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonLock.ForeColor = inactiveColor;
				}
				else if (modeName == StringTable.Get(11257))
				{
					// This branch and the next one match different strings but write the same
					// buttonAux highlight and PSKR filter fields. They differ only in that the
					// next one also sets FlatStyle on buttonSideA and buttonLock.
					buttonAux.ForeColor = activeColor;
					buttonAux.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_PSKR_Filter = status[2];
					}
					else
					{
						vfoB_PSKR_Filter = status[2];
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonLock.ForeColor = inactiveColor;
				}
				else if (modeName == StringTable.Get(21357))
				{
					buttonAux.ForeColor = activeColor;
					buttonAux.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_PSKR_Filter = status[2];
					}
					else
					{
						vfoB_PSKR_Filter = status[2];
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonSideA.FlatStyle = FlatStyle.Popup;
					buttonLock.ForeColor = inactiveColor;
					buttonLock.FlatStyle = FlatStyle.Popup;
				}
				else if (modeName == StringTable.Get(44273))
				{
					buttonMode.ForeColor = activeColor;
					buttonMode.FlatStyle = FlatStyle.Standard;
					filterLabel.BringToFront();
					if (activeVFO == StringTable.Get(21223))
					{
						vfoA_PSK_Filter = status[2];
					}
					else
					{
						vfoB_PSK_Filter = status[2];
					}
					buttonSideA.ForeColor = inactiveColor;
					buttonLock.ForeColor = inactiveColor;
				}
				// The data-mode value picks the caption of dataModeButton and is kept in dataModeMode. A
				// value that matches none of the four strings leaves dataModeButton and dataModeMode
				// untouched.
				text = status[1];
				string bf = text;
				// The value compared here is stored in dataModeMode as the "off" state, and
				// dataModeButton is dimmed.
				if (!(bf == StringTable.Get(21362)))
				{
					// Each match writes back the very string it compared against, so dataModeMode
					// ends up equal to status[1]. The caption comes from a separate table entry
					// for each case.
					if (bf == StringTable.Get(21367))
					{
						dataModeButton.ForeColor = activeColor;
						dataModeButton.FlatStyle = FlatStyle.Standard;
						dataModeButton.Text = StringTable.Get(48479);
						dataModeMode = StringTable.Get(21367);
					}
					else if (bf == StringTable.Get(37679))
					{
						dataModeButton.ForeColor = activeColor;
						dataModeButton.FlatStyle = FlatStyle.Standard;
						dataModeButton.Text = StringTable.Get(48492);
						dataModeMode = StringTable.Get(37679);
					}
					else if (bf == StringTable.Get(39598))
					{
						dataModeButton.ForeColor = activeColor;
						dataModeButton.FlatStyle = FlatStyle.Standard;
						dataModeButton.Text = StringTable.Get(48505);
						dataModeMode = StringTable.Get(39598);
					}
				}
				else
				{
					dataModeButton.ForeColor = inactiveColor;
					dataModeButton.FlatStyle = FlatStyle.Popup;
					dataModeButton.Text = StringTable.Get(8375);
					dataModeMode = StringTable.Get(21362);
				}
				// Element 2 is the same value already stored as filter and as the per-mode filter
				// above. Here it is checked against the three strings that status[1] is also
				// tested with, and at most one of the three data buttons is lit. For example, a
				// value equal to the 37679 entry lights buttonDataTwo alone and copies that entry
				// into dataModeFilter. A value matching none of the three leaves all three buttons
				// and dataModeFilter unchanged.
				text2 = status[2];
				string bg = text2;
				if (!(bg == StringTable.Get(21367)))
				{
					if (bg == StringTable.Get(37679))
					{
						buttonDataOne.ForeColor = inactiveColor;
						buttonDataOne.FlatStyle = FlatStyle.Popup;
						buttonDataTwo.ForeColor = activeColor;
						buttonDataTwo.FlatStyle = FlatStyle.Standard;
						buttonDataThree.ForeColor = inactiveColor;
						buttonDataThree.FlatStyle = FlatStyle.Popup;
						dataModeFilter = StringTable.Get(37679);
					}
					else if (bg == StringTable.Get(39598))
					{
						buttonDataOne.ForeColor = inactiveColor;
						buttonDataOne.FlatStyle = FlatStyle.Popup;
						buttonDataTwo.ForeColor = inactiveColor;
						buttonDataTwo.FlatStyle = FlatStyle.Popup;
						buttonDataThree.ForeColor = activeColor;
						buttonDataThree.FlatStyle = FlatStyle.Standard;
						dataModeFilter = StringTable.Get(39598);
					}
				}
				else
				{
					buttonDataOne.ForeColor = activeColor;
					buttonDataOne.FlatStyle = FlatStyle.Standard;
					buttonDataTwo.ForeColor = inactiveColor;
					buttonDataTwo.FlatStyle = FlatStyle.Popup;
					buttonDataThree.ForeColor = inactiveColor;
					buttonDataThree.FlatStyle = FlatStyle.Popup;
					dataModeFilter = StringTable.Get(21367);
				}
			}
		}

		/// <summary>
		/// The same Invoke re-entry as in ApplyRadioStatus applies here, so the UI updates always
		/// run on the UI thread.
		/// </summary>
		private void UpdateDualWatch(string state)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(UpdateDualWatch), new object[1] { state });
			}
			else if (state == StringTable.Get(18625))
			{
				dualWatchButton.ForeColor = inactiveColor;
				dualWatchButton.FlatStyle = FlatStyle.Popup;
				dualWatchStatus = StringTable.Get(18625);
			}
			else
			{
				dualWatchButton.ForeColor = activeColor;
				dualWatchButton.FlatStyle = FlatStyle.Standard;
				dualWatchStatus = StringTable.Get(18632);
			}
		}
	}
}
