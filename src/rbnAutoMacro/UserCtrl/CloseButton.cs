/*
 * Mouse enter and leave set the hover flag and call Invalidate, so OnPaint redraws the cross in
 * the matching colours, while a click closes whichever form holds the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace rbnAutoMacro.UserCtrl
{
    /// <summary>
    /// The close cross of the borderless dialogs: turns red under the mouse and closes the form
    /// it sits on when clicked.
    /// </summary>
    public partial class CloseButton : System.Windows.Forms.UserControl
    {
        private bool _bHover = false;

        public CloseButton()
        {
            // ResizeRedraw is needed because the cross's size and position depend on the control's
            // size; double buffering stops flicker on each hover repaint.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _bHover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _bHover = false;
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // Base runs first, so Click handlers fire before the form closes.
            base.OnClick(e);
            Form frm = FindForm();
            // FindForm gives null when the control is not on a form, and then a click does
            // nothing.
            if (frm != null)
                frm.Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_bHover)
                e.Graphics.Clear(Color.FromArgb(232, 17, 35));
            // A cross of half the smaller side, centred.
            int nSide = Math.Min(Width, Height) / 2;
            // Example: 24×16 gives nSide 8, nLeft 8, nTop 4.
            int nLeft = (Width - nSide) / 2;
            int nTop = (Height - nSide) / 2;
            using (Pen pen = new Pen(_bHover ? Color.White : Color.DimGray, 2))
            {
                e.Graphics.DrawLine(pen, nLeft, nTop, nLeft + nSide, nTop + nSide);
                e.Graphics.DrawLine(pen, nLeft + nSide, nTop, nLeft, nTop + nSide);
            }
        }
    }
}
