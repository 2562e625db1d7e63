using rbnAutoMacro.Utils;

namespace rbnAutoMacro
{
    /// <summary>
    /// StringUtils' code helpers as extension methods, so generated code can be chained:
    /// strCode.AddCode("ws.Delete", ns).
    /// </summary>
    public static class StringExtensions
    {
        public static string AddCode(this string strCode, string strLine, int nIndent, int nLineBreaks = 1)
        {
            return StringUtils.AddCode(strCode, strLine, nIndent, nLineBreaks);
        }

        public static bool IsNumeric(this string s)
        {
            return StringUtils.IsNumeric(s);
        }

        public static string PutQuote(this string s)
        {
            return StringUtils.PutQuote(s);
        }
    }
}
