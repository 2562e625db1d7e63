/*
 * Shows a borderless, always-on-top dialog once the trial has ended, in one of two modes chosen by
 * the constructor argument: a sale offer with a live countdown, coupon code and discount text, or
 * a plain purchase prompt with a static image in place of the countdown. The Load handler centres
 * the countdown row and fills the labels for the chosen mode. In sale mode a countdown timer feeds
 * the countdown control on every tick. Pressing the left button on most labels and panels drags
 * the window, since it has no title bar.
 */
using System.Windows.Forms;
using rbnAutoMacro.Utils;

namespace rbnAutoMacro.Forms
{
    public partial class FrmTrialExpiredSale : Form
    {
        private string strCouponCode = "";
        private bool bIsSale = true;

        public FrmTrialExpiredSale(bool bSale = true)
        {
            InitializeComponent();
            bIsSale = bSale;
        }

        public void ShowDlg()
        {
            Show();

            // Show raises Load before returning, so this assignment runs after the Load handler
            // and overrides the label in both modes.
            lblTrialEnded.Text = xlAutoMacroCodeBuilder.Properties.Resources.Trial_Expired;
        }

        private void FrmTrialExpiredSale_Load(object sender, System.EventArgs e)
        {
            imgList.Left = (pnlCountDown.Width - imgList.Width) / 2;
            csCountDownCtrl1.Left = (pnlCountDown.Width - csCountDownCtrl1.Width) / 2;

            if (bIsSale)
            {
                CountDownTimer timer = new CountDownTimer();
                System.DateTime now = System.DateTime.Now;
                // The stored expiration date is pushed to 23:59:59 so the sale lasts through that
                // whole day.
                System.DateTime endDate = System.Convert.ToDateTime(RegEdit.GetTrialSaleExpirationDate());
                endDate = endDate.Add(new System.TimeSpan(23, 59, 59));

                System.TimeSpan ts = endDate - now;

                // The coupon code is derived from the current time.
                strCouponCode = CsCouponCode.GetCouponCode(now);
                lblCoupon.Text = string.Format(MultiLang.ml.ml_string(884, "Your Coupon Code: {0}"), strCouponCode);

                // The remaining span is turned into total minutes plus seconds; for example, 1 day
                // 2 h 3 min 4 s gives (24 + 2) * 60 + 3 = 1563 minutes and 4 seconds.
                timer.SetTime((ts.Days * 24 + ts.Hours) * 60 + ts.Minutes, ts.Seconds);

                timer.Start();

                // Each tick pushes the timer's remaining time into the countdown control.
                timer.TimeChanged += () =>
                {
                    csCountDownCtrl1.SetTimeSpan(timer.TimeLeft);
                };

                timer.StepMs = 77;

                lblSaleOff.Text = MultiLang.ml.ml_string(885, "Limited Time: Save 20% on AutoMacro");
            }
            else
            {
                lblTrialEnded.Text = xlAutoMacroCodeBuilder.Properties.Resources.Trial_Expired;
                lblSaleOff.Text = MultiLang.ml.ml_string(886, "Get access to AutoMacro!");

                imgList.Visible = true;
                csCountDownCtrl1.Visible = false;
                pnlCoupon.Visible = false;

                imgList.Left = (pnlCountDown.Width - imgList.Width) / 2;
            }
        }

        /// <summary>
        /// Releasing mouse capture and sending a non-client left-button-down with the caption hit
        /// code makes Windows start a title-bar drag, so the borderless form can be moved.
        /// </summary>
        void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                API.ReleaseCapture();
                API.SendMessage(Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        private void BtnNoThanks_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void BtnPurchaseNow_Click(object sender, System.EventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase, "frmTrialExpiredSale", "ribbon");
        }
    }
}
