using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace rbnAutoMacro.UserCtrl
{
    /// <summary>
    /// Read-only view of the generated VBA code. Each time the text is set, VBA keywords are
    /// coloured blue and comments green.
    /// </summary>
    public class CodeTextBox : System.Windows.Forms.RichTextBox
    {
        private static readonly Regex _rxKeyword = new Regex(
            @"\b(Sub|End|Function|Dim|As|Set|Let|For|Each|In|Next|To|Step|If|Then|Else|ElseIf|Select|Case|Do|Loop|While|Wend|Until|With|Exit|Call|Private|Public|Const|New|Nothing|And|Or|Not|Is|Like|Mod|On|Error|GoTo|Resume|True|False|ByVal|ByRef|Optional|Long|Integer|String|Boolean|Double|Variant|Object|Range|Worksheet|Workbook|Option|Explicit)\b",
            RegexOptions.Compiled);
        private bool _bColoring = false;

        public CodeTextBox()
        {
            WordWrap = false;
            DetectUrls = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!_bColoring)
                ColorCode();
        }

        /// <summary>
        /// Colours the whole text again: black first, then keywords, then comments (an apostrophe
        /// outside a string up to the end of its line), so a keyword inside a comment stays green.
        /// </summary>
        private void ColorCode()
        {
            _bColoring = true;
            int nStart = SelectionStart;
            int nLength = SelectionLength;
            string strText = Text;

            SelectAll();
            SelectionColor = Color.Black;
            foreach (Match m in _rxKeyword.Matches(strText))
            {
                Select(m.Index, m.Length);
                SelectionColor = Color.Blue;
            }
            int nLineStart = 0;
            foreach (string strLine in strText.Split('\n'))
            {
                int nComment = FindComment(strLine);
                if (nComment >= 0)
                {
                    Select(nLineStart + nComment, strLine.Length - nComment);
                    SelectionColor = Color.Green;
                }
                nLineStart += strLine.Length + 1;
            }

            Select(nStart, nLength);
            _bColoring = false;
        }

        /// <summary>
        /// Index of the apostrophe that starts a comment in the line, or -1. Apostrophes inside
        /// double-quoted strings do not count.
        /// </summary>
        private static int FindComment(string strLine)
        {
            bool bInString = false;
            for (int i = 0; i < strLine.Length; i++)
            {
                if (strLine[i] == '"')
                    bInString = !bInString;
                else if (strLine[i] == '\'' && !bInString)
                    return i;
            }
            return -1;
        }
    }
}
