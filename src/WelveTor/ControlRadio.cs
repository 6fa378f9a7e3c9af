/*
 * Declares the contracts between the radio-control form and other parts of the program.
 * ControlRadio exposes reads of VFO frequencies, mode, filter and receiver settings, commands that
 * tune or configure the radio, and switches for menus and polling. ClubLogSpectrumSpots looks up
 * spot text by frequency. ParserState names the stages of a parser, and QSYEventArgs carries a
 * call sign and comments with an event. C# preprocessor symbols apply only to the file that
 * defines them, so DEBUG defined here affects only this file.
 */
#define DEBUG
#define RES_BIG
#define COLOR_SCHEME

using System;
using System.Diagnostics; // for EventLogEntryType
using System.Net.Sockets;

namespace WelveTor
{
    /// <summary>
    /// Most getters return radio values as strings and leave the format to the implementer.
    /// GetCWSpeed returns an int, the transverter members return a bool or doubles, and the status
    /// checks return bools.
    /// </summary>
    public interface ControlRadio
    {
        string GetFAFrequency();
        string GetFBFrequency();
        string GetCurrentBandwidth();
        string GetCurrentSubBandwidth();
        string GetCurrentIFShift();
        string GetCurrentIFSubShift();
        string GetCWSideTone();
        string GetbnBand();
        string GetbnBandVFOB();
        string GetNewMode();
        string GetNewSubMode();
        string typeOfRadio();
        int GetCWSpeed();
        string getTransceiverStatus();
        string getSpot(string frequency);
        void removeRowsFromDataTable(int row);
        string getRadioMode();
        /// <summary>
        /// Tuning VFO A takes a double here, while setFrequencyVFOA further down takes a string.
        /// </summary>
        void QSYVFOA(double QSYFrequency);
        void QSYVFOB(double QSYFrequency);
        void UpdateToolStrips(int samplingRate);
        void UpdateClubLogMenu();
        void UpdateAudioFFTMenu();
        void UpdateAudioScopeMenu();
        bool checkInitialization();
        void k3frequencyMenu(bool status);
        void dStarMenu(bool status);
        void sendMacro(string macro);
        void k3MacroMenu(bool status);
        void shortwaveDBMenu(bool status);
        void setFrequencyVFOA(string frequency);
        void setFrequencyVFOB(string frequency);
        void keyPadClosed();
        void setRadioData(string radioCommand);
        void inputOutputMenu(bool status);
        /// <summary>
        /// pausePolling and resumePolling form a pair, but nothing in the interface makes callers
        /// match them.
        /// </summary>
        void pausePolling();
        void resumePolling();
        string getFTSplit();
        /// <summary>
        /// These take the same call sign and comments that QSYEventArgs carries, plus the frequency
        /// to tune to.
        /// </summary>
        void qsyVFOAToSpotWithCallSign(string frequency, string qsyCallSign, string comments);
        void qsyVFOBToSpotWithCallSign(string frequency, string qsyCallSign, string comments);
        void clearSpotTable();
        string getScreenSize();
        void UpdateTerminalMenu();
        void cwKeyerMenu(bool status);
        string getFilter();
        string getDataMode();
        string getAGC();
        string getPreamp();
        string getAttenuator();
        string getAutoNotchStatus();
        string getManualNotchStatus();
        string getManualNotchWidth();
        void SetModeFilter(string mode);
        void SetDataMode(string mode, string dataMode);
        bool vfoASpectrumOpened();
        bool vfoBSpectrumOpened();
        bool mainFormClosing();
        void SetBand(string band);
        bool GetTransverterStatus();
        double GetTransverterOffset();
        double GetMinTransverter();
        double GetMaxTransverter();
        string GetSplit();
        void scanningMenu(bool status);
        string GetHRD_FAFrequency();
        string GetHRD_FBFrequency();
        void SetHRD_FAFrequency(string frequency);
        void SetHRD_FBFrequency(string frequency);
    }

    public interface ClubLogSpectrumSpots
    {
        string getSpotInfo(string frequency);
    }

	/// <summary>
	/// The values are explicit, so casts to and from int stay fixed. NoDataSource is 0, which is
	/// the value an unassigned ParserState field holds.
	/// </summary>
	public enum ParserState
	{
        NoDataSource=0,
        Ready=1,
        Parsing=2,
        Finished=3
    }

    /// <summary>
    /// Instances are read-only: the fields are set only in the constructor and exposed through
    /// get-only properties.
    /// </summary>
    public class QSYEventArgs : EventArgs
    {
        string callSign;
        string comments;
        public string QSYCallSIgn {
            get { return callSign; }
        }
        public string Comments {
            get { return comments; }
        }
        public QSYEventArgs(string callSign, string comments)
        {
            this.callSign = callSign;
            this.comments = comments;
        }
    }

}
