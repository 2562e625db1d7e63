/*
 * Shows the chosen colour as the back colour of a button that fills the control. A click opens a
 * colour dialog set to the current colour, and OK routes the result through the Color setter,
 * which repaints the button and raises ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace rbnAutoMacro.UserCtrl
{
    /// <summary>
    /// A colour swatch; clicking it opens a ColorDialog. Color holds the chosen colour and
    /// ColorChanged is raised whenever it changes.
    /// </summary>
    public partial class ColorPicker : System.Windows.Forms.UserControl
    {
        private Color _color = Color.Yellow;
        private readonly Button _btnColor = new Button();

        public event EventHandler ColorChanged;

        public ColorPicker()
        {
            _btnColor.Dock = DockStyle.Fill;
            _btnColor.FlatStyle = FlatStyle.Flat;
            _btnColor.BackColor = _color;
            // Without this, visual styles would paint the button and hide BackColor, which is the
            // swatch itself.
            _btnColor.UseVisualStyleBackColor = false;
            _btnColor.Click += new EventHandler(BtnColor_Click);
            Controls.Add(_btnColor);
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                // An equal colour, such as OK on an unchanged dialog, returns here, so
                // ColorChanged fires only on a real change.
                if (_color == value)
                    return;
                _color = value;
                _btnColor.BackColor = value;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void BtnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = _color;
                dlg.FullOpen = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Color = dlg.Color;
            }
        }
    }
}
