/*
 * Shows a borderless, always-on-top sale window. The headline and subline are chosen by the
 * current month, and a countdown runs to a deadline just after the coming Friday. CsSaleCode turns
 * the month into resource texts. FrmSale_Load passes those texts through
 * StringUtils.CorrectPriceByCountryCode into the labels and drives csCountDownCtrl1 from a
 * CountDownTimer. Pressing the left button on the panels, labels, logo or countdown drags the
 * window, since it has no title bar.
 */
using xlAutoMacroCodeBuilder.Properties;
using rbnAutoMacro.Utils;
using System;
using System.Windows.Forms;

namespace rbnAutoMacro.Forms
{
    public partial class FrmSale : Form
    {
        public class SaleCode
        {
            public int Month;
            public string PrimaryText;
            public string SecondaryText;
            public string Notes;
        }

        public class CsSaleCode
        {
            public static SaleCode GetSaleCodeByMonth(int nMonth)
            {
                // Month is set to 1 whatever nMonth is; only the text fields depend on the switch
                // below.
                SaleCode e = new SaleCode
                {
                    Month = 1
                };
                // Months 1 to 10 get winter, spring, summer or fall texts. Month 11 gets a no-sale
                // note, and month 12 gets its own headline and price line. Any other value leaves
                // PrimaryText, SecondaryText and Notes null.
                switch (nMonth)
                {
                    case 1:
                    case 2:
                        e.PrimaryText = Resources.AutoMacro_Winter_Sale;
                        e.SecondaryText = Resources.Limited_Time_Get_AutoMacro_for;
                        e.Notes = "";
                        break;
                    case 3:
                    case 4:
                    case 5:
                        e.PrimaryText = Resources.AutoMacro_Spring_Sale;
                        e.SecondaryText = Resources.Limited_Time_Get_AutoMacro_for;
                        e.Notes = "";
                        break;
                    case 6:
                    case 7:
                    case 8:
                        e.PrimaryText = Resources.AutoMacro_Summer_Sale;
                        e.SecondaryText = Resources.Limited_Time_Get_AutoMacro_for;
                        e.Notes = "";
                        break;
                    case 9:
                    case 10:
                        e.PrimaryText = Resources.AutoMacro_Fall_Sale;
                        e.SecondaryText = Resources.Limited_Time_Get_AutoMacro_for;
                        e.Notes = "";
                        break;
                    case 11:
                        e.PrimaryText = Resources.AutoMacro_Fall_Sale;
                        e.SecondaryText = "n/a";
                        e.Notes = Resources.no_sale;
                        break;
                    case 12:
                        e.PrimaryText = Resources.AutoMacro_Biggest_Sale_of_the_;
                        e.SecondaryText = Resources.Best_Price_Get_AutoMacro_for_4;
                        e.Notes = "";
                        break;
                }

                return e;
            }
        }

        public FrmSale()
        {
            InitializeComponent();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing capture and then sending WM_NCLBUTTONDOWN with HT_CAPTION makes
                // Windows treat the press as one on a title bar, so the borderless form follows
                // the mouse.
                API.ReleaseCapture();
                API.SendMessage(Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        private void FrmSale_Load(object sender, EventArgs e)
        {
            CountDownTimer c = new CountDownTimer();
            DateTime estNow = TimeUtils.EST_Now;
            DateTime nextFriday = TimeUtils.GetNextFriday(estNow).Date;
            TimeSpan ts = new TimeSpan(24, 59, 59);
            // Adding 24:59:59 to midnight of the returned Friday puts the deadline at 00:59:59 on
            // the Saturday after it.
            DateTime againtDate = nextFriday.Add(ts);
            SaleCode e2 = CsSaleCode.GetSaleCodeByMonth(estNow.Month);
            lblPrimaryText.Text = StringUtils.CorrectPriceByCountryCode(e2.PrimaryText);
            lblSecondaryText.Text = StringUtils.CorrectPriceByCountryCode(e2.SecondaryText);
            TimeSpan timeSpan = againtDate - estNow;
            // Example: at Wednesday 10:00:00 the gap to Friday 00:00 is 1 day 14 h, and adding
            // 24:59:59 gives 2 days 14:59:59, so SetTime gets (2*24+14)*60+59 = 3779 minutes and
            // 59 seconds.
            c.SetTime((timeSpan.Days * 24 + timeSpan.Hours) * 60 + timeSpan.Minutes, timeSpan.Seconds);
            c.Start();
            // The handler closes over the local timer c and pushes each TimeLeft into the
            // countdown control.
            c.TimeChanged += delegate
            {
                csCountDownCtrl1.SetTimeSpan(c.TimeLeft);
            };
            c.StepMs = 77;
        }

        private void BtnNoThanks_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnPurchaseNow_Click(object sender, EventArgs e)
        {
            // Opens the purchase link while the form stays open.
            Helper.GotoURL(Helper.Link_Purchase, "", "");
        }
    }
}
