using System;
using System.IO;
using System.Speech.Synthesis;
using System.Windows.Forms;


namespace RadioControl
{

    /// <summary>
    /// A class used to write radio log info to a file for debugging purposes
    /// </summary>
    internal class FileLogger
    {
        /// <summary>
        /// stream writer timmer - shuts it down to empty the buffers
        /// </summary>
        private static System.Timers.Timer stopTimer;
        /// <summary>
        /// The StreamWriter to use for logging data
        /// </summary>
        private static StreamWriter sw;
        /// <summary>
        /// The path to the logfile
        /// </summary>
        private static string LogFullPath;
        /// <summary>
        /// Toggles if we should be logging or not
        /// </summary>
        private static bool isLogging;
        /// <summary>
        /// Default constructor
        /// </summary>
        public FileLogger()
        {

        }
        /// <summary>
        /// Serialises writes with the timer close, which runs on a thread-pool thread.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Sets up the logfile to use
        /// </summary>
        public static void Open()
        {
            // A second Open while a log is active keeps the existing file and timer.
            if (isLogging)
            {
                //don't overinstance
                return;
            }
            isLogging = true;
            // The 12-hour clock with AM/PM in the name keeps morning and evening files apart.
            string dt;
            string filename;
            string current_dir;
            //create the filename from the current date and time
            dt = DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss-tt");
            //create the filename from the current date and time
            filename = "icom_log_" + dt + ".log";
            //get the current path for the documents folder for this local user
            current_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //join the current path with the filename
            LogFullPath = Path.Combine(current_dir, filename);
            //get a streamwriter to the file
            sw = new StreamWriter(LogFullPath, true, System.Text.Encoding.UTF8);
            //set up a timer to stop logging after 60 seconds
            stopTimer = new System.Timers.Timer(60000);
            //when the timer ticks, it'll run the stopTimer_Elapsed method
            stopTimer.Elapsed += stopTimer_Elapsed;
            //it'll only run once before needing to be restarted
            stopTimer.AutoReset = false;
            //start the timer
            stopTimer.Start();
        }

        /// <summary>
        /// Logs a message if logging is enabled
        /// </summary>
        /// <param name="message"></param>
        public static void Log(string message)
        {
            //if we aren't logging noting to log - get outta here
            if (!isLogging || sw == null)
            {
                // Messages sent outside the 60 second window are dropped, not buffered.
                return;
            }
            //lock the file
            lock (locker)
            {

                // The writer may be closed between the first check and here, so it is checked
                // again while holding the lock that StopLogging also takes.
                if (!isLogging || sw == null)
                {
                    return;
                }
                sw.WriteLine(message);

                // Flushing every line means the file is complete even if the process ends before
                // the timer fires.
                sw.Flush();
            }
        }
        /// <summary>
        /// Runs when the timer ticks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void stopTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Logging ends on its own; Open must be called again to start a new file.
            StopLogging();
        }
        /// <summary>
        /// Closes the streamwriter to the file
        /// </summary>
        private static void StopLogging()
        {
            lock (locker)
            {
                // toggle the logging tag
                isLogging = false;

                //close the streamwriter to empty the buffers
                if (sw != null)
                {
                    //close the streamwriter
                    sw.Close();
                    //dispose of all resources held by the streamwriter
                    sw.Dispose();
                    //set the object to null
                    sw = null;
                }

                //close the timer object so it won't go off again
                if (stopTimer != null)
                {
                    // Stopping and dropping the timer lets the next Open create a fresh one.
                    stopTimer.Stop();
                    stopTimer.Dispose();
                    stopTimer = null;
                }
            }
        }

    }

}
