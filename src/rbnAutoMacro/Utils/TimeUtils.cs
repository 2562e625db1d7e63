using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder;
using stdole;

namespace rbnAutoMacro.Utils
{
    public static class TimeUtils
    {
        public static DateTime EST_Now { get; }
        public static DateTime Now { get; }
        public static DateTime Test_Date_Now { get; }
        public static DateTime ConvertLocalToESTDate(DateTime dt) { throw new NotImplementedException(); }
        public static DateTime GetNextFriday(DateTime dt) { throw new NotImplementedException(); }
        public static DateTime GetNextWednesday(DateTime dt) { throw new NotImplementedException(); }
    }
}
