/*
 * Sets up the Excel ribbon add-in and decides at startup whether its macro-building buttons are
 * enabled. It also gives the builder forms lists of workbooks, sheets and workbook event
 * signatures. The constructor sets the culture, builds the components, loads menus and the licence
 * database, and creates a timer. It then starts a background licence check whose completion runs
 * ValidateActivationProc. That method and the activation and trial paths set bActivated and
 * related flags, and RefreshButtons applies those flags to the ribbon. The Excel helpers walk the
 * host's COM collections and release the items they take.
 */
using System;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using System.Drawing;
using Microsoft.Vbe.Interop;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using rbnAutoMacro.Utils;
using System.Threading;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder.Utils;
using xlAutoMacroCodeBuilder.Forms;
using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder
{
    [Guid("E68CF3F3-3434-4906-9C95-4FA02FFE94A0"), ProgId("xlAutoMacroCodeBuilder.AddinModule")]
    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        /// <summary>
        /// Buttons held here are enabled and disabled as one set by RefreshButtons, together with
        /// the named feature buttons declared below.
        /// </summary>
        private List<AddinExpress.MSO.ADXRibbonButton> _lstButton = new List<AddinExpress.MSO.ADXRibbonButton>();
        private List<AddinExpress.MSO.ADXRibbonMenu> _lstFolderMenu = new List<AddinExpress.MSO.ADXRibbonMenu>();
        private List<AddinExpress.MSO.ADXRibbonMenu> _lstSubFolderMenu = new List<AddinExpress.MSO.ADXRibbonMenu>();
        private List<AddinExpress.MSO.ADXRibbonMenuSeparator> _lstMenuSeparator = new List<AddinExpress.MSO.ADXRibbonMenuSeparator>();

        /// <summary>
        /// Cache for GetWorkbookEvents: it stays empty until the first call fills and sorts it.
        /// </summary>
        private List<String> _lstWorkbookEvent = new List<string>();
        private List<String> _lstWorksheetEvent = new List<string>();

        private AddinExpress.MSO.ADXRibbonButton _buttonCopyPaste;
        private AddinExpress.MSO.ADXRibbonButton _buttonEmailSender;
        private AddinExpress.MSO.ADXRibbonMenu _menuUI;
        private AddinExpress.MSO.ADXRibbonButton _buttonFileDialogBox;
        private AddinExpress.MSO.ADXRibbonButton _buttonSelectBox;
        private AddinExpress.MSO.ADXRibbonButton _buttonFileProcessing;
        private AddinExpress.MSO.ADXRibbonButton _buttonAbout;
        private AddinExpress.MSO.ADXRibbonButton _buttonTesting;
        private AddinExpress.MSO.ADXRibbonDropDown _dropdownLanguage;
        private AddinExpress.MSO.ADXRibbonItem _buttonEnglish;
        private AddinExpress.MSO.ADXRibbonItem _buttonSpanish;
        private AddinExpress.MSO.ADXRibbonItem _buttonFrench;
        private AddinExpress.MSO.ADXRibbonItem _buttonGerman;
        private AddinExpress.MSO.ADXRibbonItem _buttonKorean;
        private AddinExpress.MSO.ADXRibbonItem _buttonJapanese;
        private AddinExpress.MSO.ADXRibbonItem _buttonPortuguese;

        public FrmLoops dlgLoop;
        public FrmCopyPasteBuilder dlgCopyPaste;
        private FrmCustomProc dlgCustomProc;
        public FrmMsgBoxBuilder dlgMsgboxBuilder;
        public FrmFile dlgFile;
        private FrmAbout dlgAbout;
        private ZTesting dlgTesting;
        private frmWaitingforAM2 dlgWaitingforAM;
        private FrmSignIn dlgSignIn;
        private FrmActivation dlgActivation;

        private Activation clsAct;

        /// <summary>
        /// Main licence flag. ValidateActivationProc, StartTrial, the activation dialogs and
        /// ReactivationDoneEvent write it, and RefreshButtons reads it to show the Activate group
        /// and enable the feature buttons.
        /// </summary>
        public bool bActivated = false;
        private DateTime StartDate;

        /// <summary>
        /// Set to 1 when ValidateActivationProc finds more than 5 days left on a dated licence, and
        /// by ReactivationDoneEvent.
        /// </summary>
        private int nValidatingStatus;
        private bool bActivationNeeded;
        /// <summary>
        /// Days from now until a dated non-evaluation licence expires. ReactivationDoneEvent reads
        /// it to choose between doing nothing (negative) and showing the reactivation dialog.
        /// </summary>
        private double remainDays;

        public bool bManualLicCode = false;
        public bool bFirstActivation = false;
        /// <summary>
        /// The email sender button follows only this flag, not bActivated, so it can be on or off
        /// independently of the licence.
        /// </summary>
        public bool bEnableEmailSender = false;

        public VBProject vbp;
        public VBProjects vbps;
        public VBComponent comp;
        public VBComponents comps;
        public CodePane pane;
        public CodeModule codeMod;

        public Workbook wb2;
        public Workbook wbAct;
        public Workbook wbByName;
        public Worksheet ws2;
        public Worksheet wsAct;
        public Worksheet shtEmailSender;

        public Shape shp2;
        public Shape shpCreated;
        public Shapes shps;
        public OLEObject objTemp;

        ///Worker Thread Timer
        private System.Windows.Forms.Timer timerwc;

        ///AutoMacroOnceInADayCheck
        ///System.Windows.Forms does not work for that tool. So I used System.Timers.Timer for that tool.
        private System.Timers.Timer timerdu;

        ///XlAutoProcessStop
        private System.Windows.Forms.Timer timerev;

        ///Timer once   (Copy File>Paste as ActiveCell)
        private System.Windows.Forms.Timer timerOnce;

        //Timer Event Language
        private System.Windows.Forms.Timer timercm;

        public String CultureName;
        public Enum_Language Language;

        public Status_AI Status_AI { get; set; }
        private System.Drawing.Image _image;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AddinExpress.MSO.ADXRibbonTab adxrtAutoMacro;
        private AddinExpress.MSO.ADXRibbonGroup adxrgMacroBuilder;
        private System.Windows.Forms.ImageList imgList;
        private AddinExpress.MSO.ADXRibbonGroup adxrgDeveloperCode;
        private AddinExpress.MSO.ADXRibbonGroup adxrgDeveloperControls;
        private AddinExpress.MSO.ADXRibbonGroup adxrgActivate;
        private AddinExpress.MSO.ADXRibbonButton _buttonActivate;
        private AddinExpress.MSO.ADXRibbonGroup adxrgHelp;

        public AddinModule()
        {
            // The culture name comes from the registry before InitializeComponent runs, and each
            // culture step is logged.
            ci_name = RegEdit.GetCultureInfo();

            LogFile.WriteLineEx(string.Format("CultureName: {0}", ci_name));
            ResetCultureCounts();
            LogFile.WriteLineEx(string.Format("Reset CultureCounts"));
            SetCultureName(ci_name);
            LogFile.WriteLineEx(string.Format("Set Culture Name"));
            CheckCountryCode();
            LogFile.WriteLineEx(string.Format("Check Country Code"));

            System.Windows.Forms.Application.EnableVisualStyles();
            InitializeComponent();

            // The developer code group starts hidden whatever the licence state.
            adxrgDeveloperCode.Visible = false;

            LogFile.TraceInit();

            //Load Menu
            LoadMenus();

            LsDatabase.Load();

            // This timer is created disabled and is started only at the end of
            // ValidateActivationProc. Its Interval is left at the System.Timers default of 100 ms,
            // and Elapsed runs on a thread-pool thread rather than the UI thread.
            timerdu = new System.Timers.Timer();
            timerdu.Elapsed += new System.Timers.ElapsedEventHandler(Timerdu_Tick);
            timerdu.Enabled = false;

            // Clears a leftover running marker before the licence check starts.
            ResetAutoMacroRunning();
            // The licence check runs on another thread, so the constructor returns before
            // bActivated is known. Buttons get their real state only when the check's done event
            // leads to RefreshButtons.
            ValidateActivation();

            LogFile.WriteLineEx("init complete");
        }

        public string ci_name = "";
        public string ci_name_old = "";
        public string CultureName2 = "en";
        public string strSelectedShapeName = "";

        private void ResetAutoMacroRunning()
        {
            // Only an exact "True" is rewritten; a missing value reads as "" and is left alone.
            if (RegEdit.GetValue2(RegEdit.RegPathName, "AutoMacroRunning", "") == "True")
                RegEdit.SetValue2(RegEdit.RegPathName, "AutoMacroRunning", "False");
        }

        /// <summary>
        /// Starts a new thread running InitValidateActivation.Run. When that object raises its done
        /// event, InitValidateActivationDone forwards to ValidateActivationProc.
        /// </summary>
        private void ValidateActivation()
        {
            InitValidateActivation clsInit = new InitValidateActivation();
            clsInit.DoneEventHandler += new EventHandler(InitValidateActivationDone);
            Thread validate = new Thread(clsInit.Run);
            validate.Start();
        }

        private void InitValidateActivationDone(object sender, EventArgs e)
        {
            ValidateActivationProc();
        }

        /// <summary>
        /// Works out the licence state in stages, and an early return can end it at each stage. The
        /// stages are: load status, evaluation-trial handling, repair of a changed machine code,
        /// expiry windows for dated licences, database-check and upgrade counters, and finally
        /// licence type. Each exit that disables the ribbon calls RefreshButtons before returning.
        /// </summary>
        private void ValidateActivationProc()
        {
            CryptoLicense license = LicService.GetLicense();
            bool loaded = license.Load();

            // First guess only: bActivated is later overwritten from the licence type unless an
            // earlier return ends the method.
            bActivated = license.Status == LicenseStatus.Valid;

            if (license.Status == LicenseStatus.Deactivated)
            {
                bActivated = false;
                RefreshButtons();
                return;
            }
            // A failed load disables the buttons but does not return, so the evaluation and status
            // checks below still run.
            if (loaded == false)
            {
                bActivated = false;
                RefreshButtons();
            }
            LicService.GetLicenseProperties(license);

            // tmNow is today at midnight. strExpirationDate is the stored trial-sale deadline, or
            // "" when none has been recorded.
            DateTime tmNow = TimeUtils.Now.Date;
            string strExpirationDate = RegEdit.GetTrialSaleExpirationDate();

            LicenseInfo.bIsEvaluationLicense = license.IsEvaluationLicense();
            if (LicenseInfo.bIsEvaluationLicense)
            {
                // For an expired trial the sale deadline is computed once and stored, so later
                // loads reuse the same date instead of moving it.
                if (license.IsEvaluationExpired())
                {
                    bActivated = false;
                    RefreshButtons();
                    DateTime dtExpiration;

                    if (strExpirationDate != "")
                        dtExpiration = Convert.ToDateTime(strExpirationDate);
                    else
                    {
                        // DayOfWeek values above 4 are Friday and Saturday, which use
                        // GetNextWednesday. Sunday through Thursday use GetNextFriday.
                        if ((int)tmNow.DayOfWeek > 4)
                            dtExpiration = TimeUtils.GetNextWednesday(tmNow);
                        else
                            dtExpiration = TimeUtils.GetNextFriday(tmNow);
                        strExpirationDate = dtExpiration.ToString();

                        // The subscriber's trial end is the day after the deadline at midnight,
                        // converted by ConvertLocalToESTDate. It is sent only when a subscription
                        // id is stored, and a failed request is swallowed so startup carries on.
                        DateTime dt = new DateTime(dtExpiration.Year, dtExpiration.Month, dtExpiration.Day, 0, 0, 0).AddDays(1);
                        dt = TimeUtils.ConvertLocalToESTDate(dt);

                        RegEdit.SetTrialSaleExpirationDate(strExpirationDate);

                        string strSubscriptionId = RegEdit.GetSubscriptionId();
                        if (strSubscriptionId != "")
                        {
                            try
                            {
                                CsWebRequest.UpdateSubscriber_AmTrialEndDate(strSubscriptionId, dt);
                            }
                            catch { }
                        }
                    }

                    // Up to and including the deadline day the sale dialog is shown; after it,
                    // AutoMacroMain opens instead. Both branches end with the ribbon disabled.
                    if (tmNow <= dtExpiration)
                    {
                        FrmTrialExpiredSale dlg2 = new FrmTrialExpiredSale(true);
                        dlg2.ShowDialog();
                    }
                    else
                    {
                        AutoMacroMain am = new AutoMacroMain(this);
                        am.AutoMacro_Open();
                    }

                    bActivated = false;
                    RefreshButtons();
                    return;
                }
                else
                {
                    // A stored deadline on a running trial means a sale deadline was set earlier,
                    // so the ribbon is disabled and the method stops.
                    if (strExpirationDate != "")
                    {
                        bActivated = false;
                        RefreshButtons();
                        return;
                    }
                    else
                    {
                        try
                        {
                            // The ongoing-trial dialog appears at most once per day, and only when
                            // Test_Date_Now falls on an odd day of the month. A missing or
                            // unparsable last-shown date throws into the catch, which shows the
                            // dialog without either condition.
                            DateTime dtLastShownOngoingTrial = Convert.ToDateTime(RegEdit.GetLastShownOngoingTrial()).Date;

                            if (tmNow > dtLastShownOngoingTrial)
                            {
                                if (TimeUtils.Test_Date_Now.Day % 2 == 1)
                                {
                                    FrmTrialOngoing2 dlg = new FrmTrialOngoing2();
                                    dlg.ShowDialog();
                                    // Choosing to enter a licence hands control to Activation and
                                    // skips the rest of this method. Any other choice records
                                    // today so the dialog is not shown again until tomorrow.
                                    if (dlg.status == TrialOngoingStatus.EnterLicense)
                                    {
                                        ActivateAutoMacroClass();
                                        return;
                                    }
                                    else
                                    {
                                        RegEdit.SetLastShownOngoingTrial(Convert.ToString(tmNow));
                                    }
                                }
                            }
                        }
                        catch
                        {
                            FrmTrialOngoing2 dlg = new FrmTrialOngoing2();
                            dlg.ShowDialog();
                            if (dlg.status == TrialOngoingStatus.EnterLicense)
                            {
                                ActivateAutoMacroClass();
                                return;
                            }
                            else
                            {
                                RegEdit.SetLastShownOngoingTrial(Convert.ToString(tmNow));
                            }
                        }
                    }
                }
            }

            if (license.Status != LicenseStatus.Valid)
            {
                // On a machine-code mismatch, the licence's own machine code is returned from
                // OnGetLocalMachineCode. The licence is then deactivated and removed, and the
                // original licence code is applied again.
                if (license.Status == LicenseStatus.MachineCodeInvalid)
                {
                    string strMachineCode = license.MachineCodeAsString;

                    //get orignal license code
                    string strOrgLicCode = LicService.GetOrigLicCode();

                    license.OnGetLocalMachineCode += delegate(System.Object o, GetLocalMachineCodeEventArgs e)
                    {
                        e.MachineCode = Convert.FromBase64String(strMachineCode);
                        e.Handled = true;
                    };

                    license.Deactivate();
                    license.DeleteDeactivationRecord();
                    license.Remove();
                    license.LicenseCode = strOrgLicCode;
                    // If the re-applied code still carries a machine code it is treated as
                    // machine-locked: the user is told and the ribbon stays disabled.
                    if (license.HasMachineCode)
                    {
                        MessageBox.Show(MultiLang.ml.ml_string(763, "It appears your machine code has changed from the original machine-code locked license provided. Please contact support@macrotools.example"));
                        bActivated = false;
                        RefreshButtons();
                        return;
                    }

                    else if (license.Status == LicenseStatus.Valid) //Come back to valid license
                    {
                        // A licence that became valid again is saved back to storage before the
                        // rest of the checks run.
                        license.Save();
                    }
                    else
                    {
                        MessageBox.Show(String.Format(xlAutoMacroCodeBuilder.Properties.Resources.License_not_valid_Reason_0, license.Status));
                        bActivated = false;
                        RefreshButtons();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(String.Format(xlAutoMacroCodeBuilder.Properties.Resources.License_not_valid_Reason_0, license.Status));
                    bActivated = false;
                    RefreshButtons();
                    return;
                }
            }
            // Reached only by valid or recovered licences and evaluation licences that are still
            // running.
            RegEdit.SetLastLoaded(Convert.ToString(tmNow));

            // Only non-evaluation licences whose expiry date lies inside the fixed range enter
            // this block.
            if ((license.HasDateExpires) && (LicenseInfo.bIsEvaluationLicense == false) && (license.DateExpires > new DateTime(2017, 1, 1, 0, 0, 0)) && (license.DateExpires < new DateTime(2090, 1, 1, 0, 0, 0)))
            {
                int nUsage = 0;
                // When strServerTime parses, it replaces tmNow and the usage count stored is 0.
                // When parsing fails, local time is used and the stored usage count is read and
                // increased by one.
                try
                {
                    tmNow = Convert.ToDateTime(strServerTime);
                }
                catch
                {
                    tmNow = TimeUtils.Now;
                    nUsage = Convert.ToInt32(RegEdit.GetValue2(RegEdit.RegPathName, RegEdit.RegUsage, "0"));
                    nUsage++;
                }
                RegEdit.SetValue2(RegEdit.RegPathName, RegEdit.RegUsage, nUsage.ToString());

                // Example: expiry 3.5 days away gives remainDays 3.5, which keeps bActivated true
                // but sets bActivationNeeded. 10 days sets status 1 and returns early; -2 disables
                // the ribbon and also sets bActivationNeeded.
                remainDays = (license.DateExpires - tmNow).TotalDays;
                nUsage = 0;
                if (nUsage < 20)
                {
                    if (remainDays > 5)
                    {
                        bActivated = true;
                        nValidatingStatus = 1;
                        RefreshButtons();
                        return;
                    }
                    else if (remainDays >= 0 && remainDays <= 5)
                    {
                        bActivated = true;
                        bActivationNeeded = true;
                    }
                    else
                    {
                        bActivated = false;
                        bActivationNeeded = true;
                    }

                    RefreshButtons();
                }

                else
                {
                    bActivated = false;
                    RefreshButtons();

                    if (remainDays >= 0)
                    {
                        MessageBox.Show(xlAutoMacroCodeBuilder.Properties.Resources.AutoMacro_has_been_loaded_too_);
                    }
                }
            }

            DateTime tmGenerated = license.DateGenerated;
            int nDays = 0;

            // A machine-locked tier skips the database day counter below.
            bool bUpdateMachineCode = LicenseInfo.CurrentTierStatus == TierStatus.MachineLock;
            bool bAskMachineCodeToDB = true;

            if (bActivated && LicenseInfo.bIsEvaluationLicense == false && bUpdateMachineCode == false)
            {
                // Example: a licence generated 9 days ago gives nDays 9 and ndb 4, and 4 is stored
                // as the new database check value.
                nDays = (int)(tmNow - tmGenerated).TotalDays;

                int nDBCheck = RegEdit.GetDBCheck();
                int nDBUpdateDays = Convert.ToInt32(nDBCheck);
                int ndb = nDays / 2;
                if (ndb > nDBUpdateDays)
                {
                    bAskMachineCodeToDB = true;
                }
                RegEdit.SetDBCheck(ndb);
            }

            LicenseInfo.bIsEvaluationLicense = license.IsEvaluationLicense();
            if (LicenseInfo.bIsEvaluationLicense)
            {
                // Evaluation licences count days from their expiry date; paid ones count from
                // their generation date.
                StartDate = license.DateExpires;
            }
            else
            {
                StartDate = tmGenerated;
            }

            nDays = (int)(tmNow - StartDate).TotalDays;
            int nUpgradeShown = RegEdit.GetUpgradeShown();

            int nCheckCounter = 0;

            if (LicenseInfo.bIsEvaluationLicense == false && LicenseInfo.bIsAMLicCode_Exists == false)
            {
                // One upgrade step per 180 days: 400 days gives 2. The dialog appears when the
                // step passes the stored count, and storing the step means it shows once per step.
                // Evaluation licences, or those where bIsAMLicCode_Exists is set, store 0.
                nCheckCounter = nDays / 180;
                if (nCheckCounter > nUpgradeShown)
                {
                    Form form = null;
                    form = new FrmUpgradeBeginner();
                    if (form != null)
                    {
                        form.ShowDialog();
                    }
                }
            }
            RegEdit.SetUpgradeShown(nCheckCounter);
            // Final word on activation: only the three licence types that include the ribbon
            // enable it, whatever the earlier stages decided on this path.
            bActivated = LicenseInfo.CurrentLicType == LicType.Ribbon || LicenseInfo.CurrentLicType == LicType.VBAandRibbon || LicenseInfo.CurrentLicType == LicType.VBAandCCandRibbon;

            RefreshButtons();

            if (bAskMachineCodeToDB)
            {
                // Re-arms the tick guard before starting the timer, so a later run of this method
                // can check the database again.
                bCanRunTimerdu = true;
                timerdu.Enabled = true;
                timerdu.Start();
            }
        }

        /// <summary>
        /// Guards Timerdu_Tick. It is cleared on the first tick that finds the database connected,
        /// so later ticks return at once.
        /// </summary>
        private bool bCanRunTimerdu = true;

        /// <summary>
        /// Ticks do nothing until the database reports connected, then check once. If the database
        /// marks this licence deactivated and the licence loads, the stored expiry is cleared, the
        /// licence is deactivated and removed, the original code is cleared and the ribbon is
        /// disabled. That path returns without stopping the timer, but the cleared guard makes
        /// further ticks empty; the other path stops it.
        /// </summary>
        private void Timerdu_Tick(object sender, EventArgs e)
        {
            if (bCanRunTimerdu == false)
                return;

            if (LsDatabase.s_bDatabaseConnected == true)
            {
                bCanRunTimerdu = false;
                CryptoLicense license = LicService.GetLicense();

                bool loaded = license.Load();

                if (LsDatabase.IsDeactivated() == true)
                {
                    if (loaded)
                    {
                        RegEdit.SetExpirationDate("");
                        license.Deactivate();
                        LicService.SetOrgLicCode("");
                        license.Remove();

                        bActivated = false;
                        RefreshButtons();
                        System.Windows.Forms.MessageBox.Show(xlAutoMacroCodeBuilder.Properties.Resources.This_license_code_was_deactiva + Environment.NewLine + xlAutoMacroCodeBuilder.Properties.Resources.You_may_re_activate_at_any_tim, xlAutoMacroCodeBuilder.Properties.Resources.Alert);
                        return;
                    }
                }
                timerdu.Stop();
                timerdu.Enabled = false;
            }
        }

        /// <summary>
        /// Reads every row of amLicense and keeps the LicenseCode of the last row whose ID equals
        /// strLicenseID. dt is DateTime.MinValue, so the date test passes for any later generation
        /// date. Any connection or read failure gives "". Two collect-and-finalize passes run
        /// before returning.
        /// </summary>
        private static string GetLicenseFromID(string strLicenseID)
        {
            string SQLConnectionString = LicService.ConnectionString;
            string strValidationKey = LicService.AutoMacroValidationKey;

            DateTime dt;
            dt = new DateTime();
            string strLicenseCode_DB = "";

            try
            {
                SqlConnection conn = new SqlConnection(SQLConnectionString);
                SqlCommand cmd = new SqlCommand("Select * From amLicense", conn);

                try
                {
                    conn.Open();
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            string strLicenseID_DB = rdr["ID"].ToString();
                            string strLicenseCode = rdr["LicenseCode"].ToString();
                            string strMachineCode = rdr["MachineCode"].ToString();
                            DateTime tmLicGenerated = LicService.GetLicense().DateGenerated;

                            if (strLicenseID_DB == strLicenseID && dt < tmLicGenerated)
                            {
                                strLicenseCode_DB = strLicenseCode;
                            }
                        }
                    }
                }
                catch
                {
                    strLicenseCode_DB = "";
                }
                finally
                {
                    conn.Close();
                }
            }
            catch
            {
                strLicenseCode_DB = "";
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            return strLicenseCode_DB;
        }

        /// <summary>
        /// A null button is skipped, so buttons not yet created are tolerated. An empty caption
        /// leaves the current caption unchanged.
        /// </summary>
        private void EnableButton(AddinExpress.MSO.ADXRibbonButton btn, bool bEnable, string strCaption="")
        {
            if(btn != null)
            {
                btn.Enabled = bEnable;
                if(strCaption!="")
                    btn.Caption = strCaption;
            }
        }

        /// <summary>
        /// Passing true forces a deactivated state before applying it. The Activate group is
        /// visible only while not activated.
        /// </summary>
        public void RefreshButtons(bool bDeactivate = false)
        {
            if (bDeactivate)
                bActivated = false;
            this.adxrgActivate.Visible = !bActivated;

            EnableButton(_buttonCopyPaste, bActivated);
            EnableButton(_buttonEmailSender, bEnableEmailSender);
            EnableButton(_buttonFileDialogBox, bActivated);
            EnableButton(_buttonSelectBox, bActivated);
            EnableButton(_buttonFileProcessing, bActivated);

            foreach (AddinExpress.MSO.ADXRibbonButton button in _lstButton)
            {
                EnableButton(button, bActivated);
            }
        }

        /// <summary>
        /// Builds a registry-stored licence from the ribbon trial code, with "rib" appended to its
        /// storage path. It records that code as the original licence code before checking it, and
        /// clears a deactivated status once by deleting the deactivation record and re-evaluating.
        /// </summary>
        public void StartTrial()
        {
            CryptoLicense license = new CryptoLicense();

            license.StorageMode = LicenseStorageMode.ToRegistry;
            license.ValidationKey = LicService.AutoMacroValidationKey;
            license.LicenseServiceURL = LicService.LicenseServiceURL;
            license.RegistryStoragePath += "rib";

            license.LicenseCode = LicService.AutoMacroTrialLicenseCodeRibbon;

            license.ResetStatus();

            LicService.SetOrgLicCode(license.LicenseCode);

            if (license.Status == LicenseStatus.Deactivated)
            {
                license.DeleteDeactivationRecord();
                license.ResetStatus();
            }

            if (license.Status != LicenseStatus.Valid)
            {
                MessageBox.Show(xlAutoMacroCodeBuilder.Properties.Resources.License_not_valid_Reason + license.Status.ToString(), xlAutoMacroCodeBuilder.Properties.Resources._Error);
            }
            else
            {
                license.Save();

                // check if still validate
                if (license.RemainingUsageDays <= license.MaxUsageDays)
                {
                    bActivated = license.Features == LicenseFeatures.Feature5;
                    RefreshButtons();
                }
                else
                {
                    bActivated = false;
                    MessageBox.Show(xlAutoMacroCodeBuilder.Properties.Resources.Trial_Expired);
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread; the default is 300 ms.
        /// </summary>
        private void Sleep(int millisecondsTimeout = 300)
        {
            Thread.Sleep(millisecondsTimeout);
        }

        /// <summary>
        /// Each call drops any earlier Activation object and builds a new one for this module,
        /// passing bIsAI through.
        /// </summary>
        public void ActivateAutoMacroClass(bool bIsAI = false)
        {
            if(clsAct != null) clsAct = null;
            clsAct = new Activation(this, false, bIsAI);
        }

        public void ActivateAutoMacro()
        {
        }

        /// <summary>
        /// Runs only when bLicenseUpdated is false. A negative remainDays just sets status 1.
        /// Otherwise the reactivation dialog gets whole days, for example 3.8 becomes 3, and its
        /// result becomes bActivated.
        /// </summary>
        private void ReactivationDoneEvent(object sender, EventArgs e)
        {
            if (bLicenseUpdated == false)
            {
                if (remainDays < 0)
                {
                    nValidatingStatus = 1;
                    return;
                }

                FrmActivationAgain dlg2 = new FrmActivationAgain();
                dlg2.ShowDlg((int)(remainDays));
                nValidatingStatus = 1;

                bActivated = dlg2.bActivated;
                RefreshButtons();
            }
        }
        public void ActivateAutoMacro_withCodeFromSignin()
        {
            ActivateAutoMacro_withCode();
        }
        /// <summary>
        /// OK takes the dialog's activation flag. A StartTrial close starts the trial only if the
        /// sign-in dialog exists and returned OK. The dialog is always closed and dropped, and
        /// buttons refresh only when activated, so a failed attempt leaves the ribbon as it was.
        /// </summary>
        public void ActivateAutoMacro_withCode()
        {
            dlgActivation = new FrmActivation(this);

            if (dlgActivation.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bActivated = dlgActivation.bActivated;
            }
            else
            {
                if (dlgActivation.status == EventBeforeClosing.StartTrial)
                {
                    if (dlgSignIn != null)
                    {
                        if (dlgSignIn.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            RegEdit.LoggedInOnce();
                            StartTrial();
                            Sleep();

                            //Show Getting Started Window
                            FrmGettingStarted dlg = new FrmGettingStarted();
                            dlg.ShowDialog();
                            Sleep();

                            bActivated = true;
                        }
                    }
                }
            }

            if (dlgActivation != null)
            {
                dlgActivation.Close();
                dlgActivation = null;
            }

            if (bActivated)
            {
                RefreshButtons();
            }
        }

        #region Component Designer generated code
        public override System.ComponentModel.IContainer GetContainer()
        {
            // The container is created lazily on first request and reused afterwards.
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }

        [System.Runtime.InteropServices.ComRegisterFunction()]
        public static void AddinRegister(Type t)
        {
            // COM registration and unregistration are handed to the add-in base class.
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }

        [System.Runtime.InteropServices.ComUnregisterFunction()]
        public static void AddinUnregister(Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }
        #endregion

        /// <summary>
        /// Returns an instance of this add-in class
        /// Note that since multiple instances of the add-in can be created, the static property is merely
        /// a reference to the first created instance
        /// </summary>
        public static AddinModule CurrentInstance
        {
            get
            {
                return ADXAddinModule.CurrentInstance as AddinModule;
            }
        }

        public Microsoft.Office.Interop.Excel._Application ExcelApp
        {
            get
            {
                // The as cast yields null when the host is not an Excel application object.
                return base.HostApplication as Microsoft.Office.Interop.Excel._Application;
            }
        }

        /// <summary>
        /// The list always begins with an empty entry and "ThisWorkbook", followed by the names of
        /// the open workbooks that have been saved to disk.
        /// </summary>
        public List<string> GetWorkbooks()
        {
            List<string> lstWorkbooks = new List<string>();
            lstWorkbooks.Add("");
            lstWorkbooks.Add("ThisWorkbook");

            Microsoft.Office.Interop.Excel.Workbooks wbsX = null;
            wbsX = this.ExcelApp.Workbooks;

            // Excel collections are 1-based. Workbooks with an empty Path, which have never been
            // saved, are skipped, and each item is released whether kept or not.
            for (int i = 1; i <= wbsX.Count; i++)
            {
                Microsoft.Office.Interop.Excel.Workbook wbX = wbsX.get_Item(i);

                if (wbX.Path != "")
                {
                    lstWorkbooks.Add(wbX.Name);

                    if (wbX != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wbX);
                    continue;
                }
                if (wbX != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wbX);
            }
            if (wbsX != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wbsX);
            return lstWorkbooks;
        }

        /// <summary>
        /// With bActiveSheet, "" is added only when wbName is empty, then "ActiveSheet". An empty
        /// name or "ThisWorkbook" resolves to the active workbook, so an active workbook must
        /// exist. If no open workbook matches, the active workbook's sheets are listed. Example:
        /// GetSheets("") on a book holding Sheet1 and Chart1 gives "", "ActiveSheet", "Sheet1".
        /// </summary>
        public List<string> GetSheets(string wbName, bool bActiveSheet = true)
        {
            List<string> lstSheets = new List<string>();
            if (bActiveSheet)
            {
                if (wbName == "") lstSheets.Add("");
                lstSheets.Add("ActiveSheet");
            }

            Microsoft.Office.Interop.Excel.Workbook wb = null;
            wb = this.ExcelApp.ActiveWorkbook;

            if (wbName == "" || wbName == "ThisWorkbook")
                wbName = wb.Name;

            Microsoft.Office.Interop.Excel.Workbooks wbsX = null;
            wbsX = this.ExcelApp.Workbooks;

            for (int i = 1; i <= wbsX.Count; i++)
            {
                Microsoft.Office.Interop.Excel.Workbook wbX = wbsX.get_Item(i);

                if (wbX.Name == wbName)
                {
                    if (wb != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                    // The matching workbook replaces the active one held in wb, and the earlier
                    // reference is released first.
                    wb = wbsX.get_Item(i);
                    if (wbX != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wbX);
                    break;
                }
                if (wbX != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wbX);
            }
            if (wbsX != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wbsX);

            Microsoft.Office.Interop.Excel.Sheets shXs = null;
            shXs = wb.Sheets;

            for (int i = 1; i <= shXs.Count; i++)
            {
                // Chart sheets are left out: only worksheets are listed.
                Microsoft.Office.Interop.Excel.Worksheet shX = shXs.get_Item(i) as Microsoft.Office.Interop.Excel.Worksheet;
                if (shX == null) continue;
                lstSheets.Add(shX.Name);
                if (shX != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(shX);
            }
            if (shXs != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(shXs);

            if (wb != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
            return lstSheets;
        }

        /// <summary>
        /// Built once from WorkbookEvents and sorted alphabetically; later calls return the same
        /// cached list.
        /// </summary>
        public List<string> GetWorkbookEvents()
        {
            if (_lstWorkbookEvent.Count == 0)
            {
                // One entry per line of WorkbookEvents, later sorted alphabetically so the
                // declaration order below does not matter.
                string[] lst = StringUtils.GetLines(WorkbookEvents);
                foreach(string strWkEvent in lst)
                {
                    _lstWorkbookEvent.Add(strWkEvent);
                }
                _lstWorkbookEvent.Sort();
            }
            return _lstWorkbookEvent;
        }

        /// <summary>
        /// Each line is a C# handler signature for an Excel workbook event, separated by CRLF. The
        /// last line has no trailing break, so the list ends without an empty entry.
        /// </summary>
        private const string WorkbookEvents = 
            "Open()\r\n" +
            "Activate()\r\n" +
            "Deactivate()\r\n" +
            "BeforeClose(ref bool Cancel)\r\n" +
            "BeforeSave(bool SaveAsUI, ref bool Cancel)\r\n" +
            "BeforePrint(ref bool Cancel)\r\n" +
            "NewSheet(object Sh)\r\n" +
            "AddinInstall()\r\n" +
            "AddinUninstall()\r\n" +
            "WindowResize(Window Wn)\r\n" +
            "WindowActivate(Window Wn)\r\n" +
            "WindowDeactivate(Window Wn)\r\n" +
            "SheetSelectionChange(object Sh, Range Target)\r\n" +
            "SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel)\r\n" +
            "SheetBeforeRightClick(object Sh, Range Target, ref bool Cancel)\r\n" +
            "SheetActivate(object Sh)\r\n" +
            "SheetDeactivate(object Sh)\r\n" +
            "SheetCalculate(object Sh)\r\n" +
            "SheetChange(object Sh, Range Target)\r\n" +
            "SheetFollowHyperlink(object Sh, Hyperlink Target)\r\n" +
            "SheetPivotTableUpdate(object Sh, PivotTable Target)\r\n" +
            "PivotTableCloseConnection(PivotTable Target)\r\n" +
            "PivotTableOpenConnection(PivotTable Target)\r\n" +
            "Sync(MsoSyncEventType SyncEventType)\r\n" +
            "BeforeXmlImport(XmlMap Map, string Url, bool IsRefresh, ref bool Cancel)\r\n" +
            "AfterXmlImport(XmlMap Map, bool IsRefresh, XlXmlImportResult Result)\r\n" +
            "BeforeXmlExport(XmlMap Map, string Url, ref bool Cancel)\r\n" +
            "AfterXmlExport(XmlMap Map, string Url, XlXmlExportResult Result)\r\n" +
            "RowsetComplete(string Description, string Sheet, bool Success)\r\n" +
            "SheetPivotTableAfterValueChange(object Sh, PivotTable TargetPivotTable, Range TargetRange)\r\n" +
            "SheetPivotTableBeforeAllocateChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)\r\n" +
            "SheetPivotTableBeforeCommitChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)\r\n" +
            "SheetPivotTableBeforeDiscardChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)\r\n" +
            "SheetPivotTableChangeSync(object Sh, PivotTable Target)\r\n" +
            "AfterSave(bool Success)\r\n" +
            "NewChart(Chart Ch)\r\n" +
            "SheetLensGalleryRenderComplete(object Sh)\r\n" +
            "SheetTableUpdate(object Sh, TableObject Target)\r\n" +
            "ModelChange(ModelChanges Changes)\r\n" +
            "SheetBeforeDelete(object Sh)";
    }
}
