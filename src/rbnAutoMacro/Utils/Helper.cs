/*
 * Keeps web address strings as public static fields and opens one through GotoURL. GotoURL splits
 * off any fragment, then adds or replaces a tracking query. Which it does depends on whether the
 * URL already has a query and whether both optional arguments were given. It then reattaches the
 * fragment and starts the URL as a process, retrying with shell execution forced on if the first
 * start throws.
 */
using System;
using System.Windows.Forms;

namespace rbnAutoMacro.Utils
{
    public class Helper
    {
        /// <summary>
        /// Public, static and writable, so any code can reassign these targets. Passed to GotoURL
        /// with default arguments, an entry that already contains '?' keeps its own query, while
        /// one without '?' gets the ribbon tracking query appended.
        /// </summary>
        public static string Link_DownloadCurrent = "https://www.vendor.example/automacro/excel/doc/download/";
        public static string Link_VersionChecker = "https://www.vendor.example/blockedfolder/automacro-version.txt";

        //Ribbon
        public static string Link_GettingStarted_Rib = "https://www.vendor.example/automacro/excel/doc/";
        public static string Link_Loops_Rib = "https://www.vendor.example/automacro/excel/doc/loop-macros/";
        public static string Link_FileProcessor_Rib = "https://www.vendor.example/automacro/excel/doc/file-processor/";
        public static string Link_FileDialogBox_Rib = "https://www.vendor.example/automacro/excel/doc/file-dialog-boxes/";
        public static string Link_SelectBox_Rib = "https://www.vendor.example/automacro/excel/doc/selectbox-builder/";
        public static string Link_CopyPaste_Rib = "https://www.vendor.example/automacro/excel/doc/copy-paste-macros/";
        public static string Link_InsertMacro_Rib = "https://www.vendor.example/automacro/excel/doc/insert-macro/";
        public static string Link_EmailSender_Rib = "https://www.vendor.example/automacro/excel/doc/email-sender/";

        public static string Link_SalesPage_Rib = "https://www.vendor.example/automacro/excel/";
        public static string Link_Pricing_Rib = "https://www.vendor.example/automacro/excel/#Pricing";

        public static string Link_ActivateFirstTime = "https://www.vendor.example/in/automacro";
        public static string Link_Activate = "https://vendor.example/automacro/download-walkthrough?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";
        public static string Link_ActivationAgain = "http://www.publisher.example?utm_source=AutoMacro";
        public static string Link_TrialExpired = "https://vendor.example/vba-code-generator?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";

        public static string Link_Purchase = "https://www.vendor.example/automacro/pricing";
        public static string Link_PurchaseTrialSale = "https://www.vendor.example/automacro/pricin?utm_source=automacro&utm_medium=toolbar_salebutton&utm_campaign=automacro-trialsale#Pricingg";
        public static string Link_PurchaseOtherSale = "https://www.vendor.example/automacro/pricing?utm_source=automacro&utm_medium=toolbar_salebutton&utm_campaign=automacro-sale#Pricing";
        public static string Link_StartTrial = "https://www.vendor.example/automacro/pricing#free-trial";

        public static string Link_Upgrade = "https://www.vendor.example/in/automacro";
        public static string Link_UpgradeToBeginner = "https://www.vendor.example/automacro/upgrade-standard?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";
        public static string Link_UpgradeToProfessional = "https://www.vendor.example/automacro/upgrade-professional?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";
        public static string Link_UpgradeToStandard = "https://www.vendor.example/automacro/upgrade-professional?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";
        public static string Link_UpgradeToDeveloper = "https://www.vendor.example/automacro/upgrade-developer?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";

        public static string Link_EditCustomCode = "https://www.vendor.example/automacro/create-code-library/?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";

        public static string Link_UpdateUrl = "https://www.vendor.example/in/amDownload";
        public static string Link_LearnVBATutorial = "https://vendor.example/learn-vba-tutorial?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";
        public static string Link_TroubleShoot = "https://vendor.example/automacro/doc/?utm_source=automacro&utm_medium=misclinks&utm_campaign=automacro09_2024";
        public static string Link_MyCommerceSubscription = "https://ccc.shareit.com/ccc/my_account.html";

        public static string Link_SubscriptionRequired = "https://vendor.example/in/amSubscription";
        public static string Link_Feedback = "https://forms.gle/FEEDBACK_FORM_ID";
        public static string Link_SupportEmail = "mailto:support@publisher.example";
        public static string Link_Register = "https://www.vendor.example/account/register";
        public static string Link_LearnMore = "https://www.vendor.example/automacro/excel/";

        /// <summary>
        /// Only whether medium and campaign are both non-empty matters, because their values are
        /// overwritten before use. A null argument is not equal to "", so passing null for both
        /// still turns tracking on. A null url throws from IndexOf.
        /// </summary>
        public static void GotoURL(string url, string medium = "", string campaign = "")
        {
            bool use_utm = false;

            if (medium != "" && campaign != "")
            {
                use_utm = true;
            }
            // Replaces the caller's values, so every query this method builds carries the same
            // medium and campaign.
            medium = "ribbon"; // For Ribbon menu
            campaign = "ribbon10_2024";
            string anchor = "";

            // Splits at the first '#' so the fragment can go back after the query: for "page#top",
            // anchor becomes "#top" and url becomes "page".
            int pos = url.IndexOf("#");

            if (pos >= 0)
            {
                anchor = url.Substring(pos);
                url = url.Substring(0, pos);
            }

            int index = url.IndexOf("?");
            // Tests index > 0, so a url starting with '?' takes the else branch and gets a second
            // query appended.
            if (index > 0)
            {
                // With an existing query and tracking on, the whole query is replaced. For
                // example, "page?x=1#top" with both arguments given becomes
                // "page?utm_source=automacro&utm_medium=ribbon&utm_campaign=" plus the fixed
                // campaign, then "#top". With tracking off, the existing query stays as it is.
                if (use_utm)
                {
                    url = url.Substring(0, index);
                    url = url + "?utm_source=automacro&utm_medium=" + medium + "&utm_campaign=" + campaign;
                }
            }
            else
            {
                // Runs whenever the url has no query, even when tracking was not requested, so
                // "page" always leaves with the ribbon tracking query.
                url = url + "?utm_source=automacro&utm_medium=" + medium + "&utm_campaign=" + campaign;
            }

            if (!string.IsNullOrEmpty(anchor))
            {
                url += anchor;
            }

            try
            {
                // Passes the URL as the file to start. This depends on shell execution being on by
                // default, which holds on .NET Framework; on .NET Core it is off, and the call
                // throws.
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                // Retries with UseShellExecute forced on so the system's default handler opens the
                // URL; an exception here is not caught and reaches the caller.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
            }
        }
    }
}
