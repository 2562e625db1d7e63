using System;
using System.Globalization;
using System.Threading;
using rbnAutoMacro.Utils;
using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder
{
    public partial class AddinModule
    {
        /// <summary>
        /// The licence server's time, when known. Empty here: ValidateActivationProc then fails to
        /// parse it and counts the load against the local clock.
        /// </summary>
        public string strServerTime = "";

        /// <summary>
        /// Set when a reactivation updated the licence; ReactivationDoneEvent skips its dialog then.
        /// </summary>
        public bool bLicenseUpdated = false;

        /// <summary>
        /// Clears the lists of custom menu controls. Their counts number the ids LoadMenus gives
        /// (menu_folder_1, custombutton_1, ...), so a fresh build counts from 1 again.
        /// </summary>
        private void ResetCultureCounts()
        {
            _lstButton.Clear();
            _lstFolderMenu.Clear();
            _lstSubFolderMenu.Clear();
            _lstMenuSeparator.Clear();
        }

        /// <summary>
        /// Switches the add-in to the culture cultureName ("en-US", "de-DE", "fr", "es", "pt-br",
        /// "ko", "ja"): CultureName, CultureName2 (the two-letter code that picks the menu-xx
        /// captions of CustomMenu.xml, "en" the plain menu), Language and the UI culture, which
        /// MultiLang follows, of this thread and of the threads started later (the licence check's
        /// dialogs run on its worker thread). The choice is kept in the registry for the next start.
        /// A culture in none of the ribbon's languages falls back to English.
        /// </summary>
        public void SetCultureName(string cultureName)
        {
            CultureInfo ci;
            try
            {
                ci = new CultureInfo(cultureName);
            }
            catch (ArgumentException)
            {
                ci = null;
            }

            Enum_Language language;
            switch (ci == null ? "" : ci.TwoLetterISOLanguageName)
            {
                case "en": language = Enum_Language.English; break;
                case "de": language = Enum_Language.German; break;
                case "fr": language = Enum_Language.French; break;
                case "es": language = Enum_Language.Spanish; break;
                case "pt": language = Enum_Language.Portuguese; break;
                case "ko": language = Enum_Language.Korean; break;
                case "ja": language = Enum_Language.Japanese; break;
                default:
                    cultureName = "en-US";
                    ci = new CultureInfo(cultureName);
                    language = Enum_Language.English;
                    break;
            }

            CultureName = cultureName;
            CultureName2 = ci.TwoLetterISOLanguageName;
            Language = language;
            Thread.CurrentThread.CurrentUICulture = ci;
            CultureInfo.DefaultThreadCurrentUICulture = ci;

            RegEdit.SetCultureInfo(cultureName);
        }

        /// <summary>
        /// Takes the user's country from the regional settings, for the prices the sale dialogs
        /// show (StringUtils.CorrectPriceByCountryCode).
        /// </summary>
        private void CheckCountryCode()
        {
            try
            {
                string strCountryCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;
                // "IV" is the invariant culture's region, no country: the default stays.
                if (strCountryCode != "IV")
                {
                    StringUtils.CountryCode = strCountryCode;
                }
            }
            catch (ArgumentException)
            {
                // No region at all: the default stays.
            }
            LogFile.WriteLineEx(string.Format("Country Code: {0}", StringUtils.CountryCode));
        }

        /// <summary>
        /// Re-captions the controls LoadMenus built, in the current UI culture; strLanguage is the
        /// English name of the chosen language ("Unknown" when the drop-down index had none). The
        /// custom menus keep their captions until the next start, when LoadMenus reads them in the
        /// new language.
        /// </summary>
        private void ResetStrings(string strLanguage)
        {
            LogFile.WriteLineEx(string.Format("Language: {0}", strLanguage));

            _buttonCopyPaste.Caption = _buttonCopyPaste.Description = MultiLang.ml.ml_string(1055, "Copy+Paste Builder");
            _buttonEmailSender.Caption = _buttonEmailSender.Description = MultiLang.ml.ml_string(665, "Email Sender");
            _menuUI.Caption = _menuUI.Description = MultiLang.ml.ml_string(772, "UI");
            _buttonFileDialogBox.Caption = _buttonFileDialogBox.Description = MultiLang.ml.ml_string(624, "FileDialogBox");
            _buttonSelectBox.Caption = _buttonSelectBox.Description = MultiLang.ml.ml_string(613, "SelectBox");
            _buttonFileProcessing.Caption = _buttonFileProcessing.Description = MultiLang.ml.ml_string(536, "File Processor");
            _buttonAbout.Caption = _buttonAbout.Description = MultiLang.ml.ml_string(725, "About");

            _dropdownLanguage.Caption = MultiLang.ml.ml_string(229, "Language");
            _buttonEnglish.Caption = MultiLang.ml.ml_string(773, "English");
            _buttonGerman.Caption = MultiLang.ml.ml_string(774, "German");
            _buttonFrench.Caption = MultiLang.ml.ml_string(775, "French");
            _buttonSpanish.Caption = MultiLang.ml.ml_string(776, "Spanish");
            _buttonPortuguese.Caption = MultiLang.ml.ml_string(777, "Portuguese");
            _buttonKorean.Caption = MultiLang.ml.ml_string(778, "Korean");
            _buttonJapanese.Caption = MultiLang.ml.ml_string(779, "Japanese");
        }
    }
}
