using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace RadioControl
{
    /// <summary>
    /// First-run "What's new" popup. The choice made in the dialog
    /// decides when it returns:
    ///   Trailing -> not shown again for this version (don't-show ticked)
    ///   Centered -> re-shown after a month
    ///   other    -> re-shown after 14 days
    /// A version not seen before shows the popup right away.
    /// </summary>
    public static class WhatsNewHelper
    {
        /// <summary>Landing page of the add-on pack.</summary>
        public const string AddonPackUrl =
            "https://shop.example/win4addonpac/?src=inapp";
        public const string AddonPurchaseUrl =
            "https://shop.example/win4addonpac-purchase/?src=inapp";
        /// <summary>Delay after any choice other than Trailing or Centered.</summary>
        private static readonly TimeSpan ShortSnooze = TimeSpan.FromDays(14);

        /// <summary>Delay after Centered.</summary>
        private static readonly TimeSpan LongSnooze = TimeSpan.FromDays(30);

        private static string CurrentVersion =>
            Application.ProductVersion;

        /// <summary>Show the popup if this version has not been seen/dismissed.</summary>
        public static void ShowWhatsNew(
            IWin32Window owner,
            bool         option)
        {
		    // Any settings or dialog error is swallowed, so the popup can never stop the caller.
		    try
		    {
		        WelveTor.Properties.Settings settings = WelveTor.Properties.Settings.Default;
		
		        // A version not seen before shows at once; the same version waits out its snooze.
		        bool newVersion =
		            !string.Equals(
		                settings.WhatsNewLastVersion,
		                CurrentVersion,
		                StringComparison.Ordinal);
		
		        // Same version as last time: the don't-show flag and the snooze time are honoured.
		        // A different version skips both checks.
		        if (!newVersion)
		        {
		            if (settings.WhatsNewDontShow)
		                return;
		            if (DateTime.UtcNow < settings.WhatsNewRemindAfterUtc)
		                return;
		        }
		
		        Alignment choice;
		        // Whatever Choice holds after the dialog closes is treated as the user's answer.
		        using (var dialog = new ChoiceDialog(option))
		        {
		
		            dialog.ShowDialog(owner);
		            choice = dialog.Choice;
		        }
		
		        // The "don't show" checkbox is kept in step with the button used.
		        settings.WhatsNewDontShow = (choice == Alignment.Trailing);
		
		        // Only Centered gets the long snooze. Every other choice except Trailing,
		        // including simply closing the dialog, gets 14 days.
		        switch (choice)
		        {
		            case Alignment.Trailing:    // never again for this version
		                break;
		            case Alignment.Centered:    // ask again in a month
		                settings.WhatsNewRemindAfterUtc = DateTime.UtcNow + LongSnooze;
		                break;
		            default:                    // ask again in two weeks
		                settings.WhatsNewRemindAfterUtc = DateTime.UtcNow + ShortSnooze;
		                break;
		        }
		
		        // The version is stored last, so the next call compares against this version.
		        settings.WhatsNewLastVersion = CurrentVersion;
		        settings.Save();
		    }
		    catch (Exception)
		    {
		    }
        }

        /// <summary>
        /// Reset the popup to its fresh-install state, so that it is
        /// shown again at the next check.
        /// </summary>
        public static void ResetWhatsNew()
        {
            try
            {
                WelveTor.Properties.Settings settings = WelveTor.Properties.Settings.Default;
                settings.WhatsNewDontShow       = false;
                // A remind time in the past, together with an empty last version, makes the next
                // check show the popup.
                settings.WhatsNewRemindAfterUtc = new DateTime(2000, 1, 1);
                settings.WhatsNewLastVersion    = string.Empty;
                settings.Save();
            }
            catch (Exception)
            {
            }
        }
        
        internal static void OpenUrl(string url)
        {
            try
            {
                // Shell execute hands the URL to the default browser.
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // A failure to open the link is reported to the user rather than thrown.
                MessageBox.Show(
                    "Unable to open: " + url + "." + ex.Message,
                    "Open in browser",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }
    }
}
