using System;
using System.Globalization;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// The coupon code of the sale offered after the trial: one code per month, e.g. "AMJAN25".
    /// </summary>
    public static class CsCouponCode
    {
        public static string GetCouponCode(DateTime now)
        {
            return "AM" + now.ToString("MMMyy", CultureInfo.InvariantCulture).ToUpperInvariant();
        }
    }
}
