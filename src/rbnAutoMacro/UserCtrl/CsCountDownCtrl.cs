using System;
using System.Drawing;
using System.Windows.Forms;

namespace rbnAutoMacro.UserCtrl
{
    /// <summary>
    /// Shows the time left of a sale as days, hours, minutes and seconds, each a number over its
    /// caption. The owner calls SetTimeSpan on every tick of its timer.
    /// </summary>
    public partial class CsCountDownCtrl : System.Windows.Forms.UserControl
    {
        private readonly Label[] _lblNumbers = new Label[4];
        private readonly Label[] _lblCaptions = new Label[4];

        public CsCountDownCtrl()
        {
            ForeColor = Color.White;
            string[] captions =
            {
                MultiLang.ml.ml_string(5700, "Days"),
                MultiLang.ml.ml_string(5701, "Hours"),
                MultiLang.ml.ml_string(5702, "Minutes"),
                MultiLang.ml.ml_string(5703, "Seconds")
            };
            for (int i = 0; i < 4; i++)
            {
                _lblNumbers[i] = new Label { Text = "00", TextAlign = ContentAlignment.BottomCenter, Font = new Font(Font.FontFamily, 16F, FontStyle.Bold), BackColor = Color.Transparent };
                _lblCaptions[i] = new Label { Text = captions[i], TextAlign = ContentAlignment.TopCenter, BackColor = Color.Transparent };
                Controls.Add(_lblNumbers[i]);
                Controls.Add(_lblCaptions[i]);
            }
            ArrangeLabels();
        }

        /// <summary>
        /// Shows ts; a negative span shows as zero.
        /// </summary>
        public void SetTimeSpan(TimeSpan ts)
        {
            if (ts < TimeSpan.Zero)
                ts = TimeSpan.Zero;
            _lblNumbers[0].Text = ((int)ts.TotalDays).ToString("00");
            _lblNumbers[1].Text = ts.Hours.ToString("00");
            _lblNumbers[2].Text = ts.Minutes.ToString("00");
            _lblNumbers[3].Text = ts.Seconds.ToString("00");
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeLabels();
        }

        /// <summary>
        /// Four equal columns: the number in the upper 60% of the height, the caption below.
        /// </summary>
        private void ArrangeLabels()
        {
            if (_lblNumbers[3] == null)
                return;
            int nWidth = ClientSize.Width / 4;
            int nNumberHeight = ClientSize.Height * 3 / 5;
            for (int i = 0; i < 4; i++)
            {
                _lblNumbers[i].SetBounds(i * nWidth, 0, nWidth, nNumberHeight);
                _lblCaptions[i].SetBounds(i * nWidth, nNumberHeight, nWidth, ClientSize.Height - nNumberHeight);
            }
        }
    }
}
