using System.Drawing;
using System.Windows.Forms;
using stdole;

namespace xlAutoMacroCodeBuilder
{
    /// <summary>
    /// Turns a picture Office hands out (IPictureDisp, as CommandBars.GetImageMso returns) into an
    /// Image. AxHost holds the OLE picture conversion, so the class derives from it only to reach
    /// that protected helper.
    /// </summary>
    public class ConvertImage : AxHost
    {
        private ConvertImage() : base(null)
        {
        }

        /// <summary>
        /// The image of an OLE picture. A picture that is no COM object has no image to convert: it
        /// gives a blank 16x16 bitmap.
        /// </summary>
        public static Image Convert(IPictureDisp picture)
        {
            if (picture != null && picture.GetType().IsCOMObject)
            {
                return GetPictureFromIPicture(picture);
            }
            return new Bitmap(16, 16);
        }
    }
}
