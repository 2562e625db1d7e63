/*
 * Lets the user drag this borderless, top-most form by its panels and logo, whose MouseDown events
 * come to Control_MouseDown. The video button and the thumbnail open the same link, and the
 * activate button closes the form. The thumbnail shows a mouse-over image on hover and its
 * designer image on leave.
 */
using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;

namespace rbnAutoMacro.Forms
{
    public partial class FrmGettingStarted : Form
    {
        public FrmGettingStarted() => InitializeComponent();

        #region Supporting Functions
        private void Control_MouseDown(Object sender, MouseEventArgs e)
        {
            // Only a left-button press starts a drag; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                // The mouse capture is released first so that the caption-style button-down sent
                // next moves the window.
                API.ReleaseCapture();
                API.SendMessage(this.Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        private void BtnWatchVideoTutorials_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_GettingStarted_Rib, "", "");
        }

        private void ButtonActivate_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PicThumb_MouseHover(object sender, EventArgs e)
        {
            picThumb.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.automacro_video_tutorials_Mouseover;
        }

        private void PicThumb_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the image the designer assigns, undoing the hover swap.
            picThumb.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.automacro_video_tutorials;
        }

        private void PicThumb_Click(object sender, EventArgs e)
        {
            // Opens the same link as the video button.
            Helper.GotoURL(Helper.Link_GettingStarted_Rib, "", "");
        }

        #endregion //Supporting Functions
    }
}
