/*
 * Turns one configured loop action into lines of Excel VBA and appends them to the form's shared
 * strCode buffer. There are three families of builders: cell actions, column actions and row
 * actions. Each family has an in-loop variant that works on the VBA loop variable (Cell, iCol or
 * iRow) and, for columns and rows, a NoLoop variant that works on a range expression passed in as
 * text. Every builder returns at once for a disabled action. Otherwise it casts ActIndex to its
 * family's enum and emits the matching statements, passing ns unchanged to every AddCode call. The
 * generated text relies on the VBA names rngStart, rngLoop, i, nRowOffset and nColOffset existing
 * in the code around it.
 */
using System;
using System.Windows.Forms;

namespace rbnAutoMacro.Forms
{
	public partial class FrmLoops : Form, IMessageFilter
	{
		/// <summary>
		/// Emits the VBA body for one action applied to the current cell of a For Each loop, where
		/// the loop variable is named Cell. The order of calls matters because each AddCode result
		/// is written back into strCode, so lines appear in the order they are added here.
		/// </summary>
		private void AddCodeForCellAction(UserCtrl.LoopAction action, int ns)
		{
			// A disabled action adds nothing at all, not even a blank line.
			if (!action.Enabled)
			{
				return;
			}
			// ActIndex is cast straight to the cell enum. A value matching no case falls through
			// the switch and adds nothing.
			switch ((Utils.Enum_Actions_Cell)action.ActIndex)
			{
				case Utils.Enum_Actions_Cell.Clear:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Clear", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.ClearContents:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.ClearContents", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.CopyPaste:
					// The paste target is built as Worksheets("sheet").Range("address") from
					// ActSheet and ActValue, each quoted by PutQuote.
					strCode = Utils.StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + Utils.StringUtils.PutQuote(action.ActSheet) + ").Range(" + Utils.StringUtils.PutQuote(action.ActValue) + ")", ns, 1);
					// For a two-dimensional loop, each cell's position relative to the top-left of
					// rngLoop is worked out at run time. For example, Cell at row 5, column 3 with
					// rngLoop starting at row 2, column 1 gives nRowOffset = 3 and nColOffset = 2.
					if (!bIsOneDim)
					{
						strCode = Utils.StringUtils.AddCode(strCode, "nRowOffset = Cell.Row - rngLoop.Row", ns, 1);
						strCode = Utils.StringUtils.AddCode(strCode, "nColOffset = Cell.Column - rngLoop.Column", ns, 1);
					}
					if (action.ActIndex == (int)Utils.Enum_Actions_Cell.CopyPaste)
					{
						strCode = Utils.StringUtils.AddCode(strCode, "Cell.Copy", ns, 1);
					}
					else
					{
						strCode = Utils.StringUtils.AddCode(strCode, "Cell.Cut", ns, 1);
					}
					// For a one-dimensional loop, the counter i places each paste one step past
					// the previous one. After every pasted cell the generated code adds 1 to i.
					if (bIsOneDim)
					{
						// When bIsOneDimRow is set, i moves the target down rows with Offset(i,
						// 0). Otherwise it moves across columns with Offset(0, i).
						if (bIsOneDimRow)
						{
							strCode = Utils.StringUtils.AddCode(strCode, "rngStart.Offset(i, 0).PasteSpecial " + action.ActPasteType, ns, 1);
						}
						else
						{
							strCode = Utils.StringUtils.AddCode(strCode, "rngStart.Offset(0, i).PasteSpecial " + action.ActPasteType, ns, 1);
						}
						strCode = Utils.StringUtils.AddCode(strCode, "i = i + 1", ns, 1);
					}
					else
					{
						// Uses the offsets computed above, so the pasted block keeps the source
						// layout. With offsets 3 and 2 the cell lands at rngStart.Offset(3, 2).
						strCode = Utils.StringUtils.AddCode(strCode, "rngStart.Offset(nRowOffset, nColOffset).PasteSpecial " + action.ActPasteType, ns, 1);
					}
					break;
				case Utils.Enum_Actions_Cell.Highlight:
					// The With block sets a solid fill. ActColor is concatenated without quotes,
					// so it must already be a valid VBA colour expression.
					strCode = Utils.StringUtils.AddCode(strCode, "With Cell.Interior", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "End With", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.Style:
					// The style name is quoted, so ActStyle is taken as a literal string.
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Style = " + Utils.StringUtils.PutQuote(action.ActStyle), ns, 1);
					break;
				case Utils.Enum_Actions_Cell.Value:
					// ActValue is always written as a quoted string literal here, including for
					// numbers.
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Value = " + Utils.StringUtils.PutQuote(action.ActValue), ns, 1);
					break;
				case Utils.Enum_Actions_Cell.ValueOffset:
					// Writes to a cell relative to the current one. For example, ActRowOffset 1
					// and ActColOffset 0 give Cell.Offset(1, 0).Value = "text".
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Value = " + Utils.StringUtils.PutQuote(action.ActValue), ns, 1);
					break;
				case Utils.Enum_Actions_Cell.Formula:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Formula = " + Utils.StringUtils.PutQuote(action.ActValue), ns, 1);
					break;
				case Utils.Enum_Actions_Cell.FormulaOffset:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Formula = " + Utils.StringUtils.PutQuote(action.ActValue), ns, 1);
					break;
				// Same as Formula, but the quoted text is assigned to FormulaR1C1, so it must use
				// R1C1 references.
				case Utils.Enum_Actions_Cell.FormulaR1C1:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.FormulaR1C1 = " + Utils.StringUtils.PutQuote(action.ActValue), ns, 1);
					break;
				case Utils.Enum_Actions_Cell.FormulaR1C1Offset:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").FormulaR1C1 = " + Utils.StringUtils.PutQuote(action.ActValue), ns, 1);
					break;
				case Utils.Enum_Actions_Cell.Comment:
					// The comment is added, hidden, and then given its text. All three steps are
					// needed to get a hidden comment with ActValue as its content.
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.AddComment", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Comment.Visible = False", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.Comment.Text Text:=" + Utils.StringUtils.PutQuote(action.ActValue), ns, 1);
					break;
				case Utils.Enum_Actions_Cell.RowInsert:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireRow.Insert", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.RowDelete:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireRow.Delete", ns, 1);
					// After deleting the row, the generated code leaves the enclosing For loop, so
					// no further cells are processed in that run.
					strCode = Utils.StringUtils.AddCode(strCode, "Exit For", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.RowHide:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireRow.Hidden = True", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.RowUnhide:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireRow.Hidden = False", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.ColumnInsert:
					// Inserts a whole column at the current cell. Unlike the delete cases, no Exit
					// For follows, so the loop continues.
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireColumn.Insert", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.ColumnDelete:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireColumn.Delete", ns, 1);
					// As with row deletion, the generated loop stops after the first deleted
					// column.
					strCode = Utils.StringUtils.AddCode(strCode, "Exit For", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.ColumnHide:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = True", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.ColumnUnhide:
					strCode = Utils.StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = False", ns, 1);
					break;
				case Utils.Enum_Actions_Cell.RunMacro:
					// The Macro text is inserted as its own line exactly as given, with no
					// quoting.
					strCode = Utils.StringUtils.AddCode(strCode, action.Macro, ns, 1);
					break;
				case Utils.Enum_Actions_Cell.DoNothing:
					break;
			}
		}

		/// <summary>
		/// Emits VBA for one column action applied once to the range expression rng, such as a
		/// column range text, rather than inside a loop. rng is interpolated verbatim, so it must
		/// be valid VBA.
		/// </summary>
		private void AddCodeForColActionNoLoop(UserCtrl.LoopAction action, string rng, int ns)
		{
			if (!action.Enabled)
			{
				return;
			}
			// Adds an empty line before the action's statements to separate this block from
			// earlier generated code.
			strCode = Utils.StringUtils.AddCode(strCode, "", ns, 1);
			switch ((Utils.Enum_Actions_Column)action.ActIndex)
			{
				case Utils.Enum_Actions_Column.Delete:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Delete", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Insert:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Insert", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Hide:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Hidden = True", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Unhide:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Hidden = False", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Clear:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Clear", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Highlight:
					strCode = Utils.StringUtils.AddCode(strCode, $"With {rng}.Interior", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "End With", ns, 1);
					break;
				case Utils.Enum_Actions_Column.AutoFit:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.AutoFit", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Resize:
					// ActValue is concatenated unquoted, so it must be a numeric width expression.
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.ColumnWidth = " + action.ActValue, ns, 1);
					break;
				case Utils.Enum_Actions_Column.CopyPaste:
					// The target range is fixed and rng is pasted once, so no offset or counter is
					// used, unlike the in-loop variant.
					strCode = Utils.StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + Utils.StringUtils.PutQuote(action.ActSheet) + ").Range(" + Utils.StringUtils.PutQuote(action.ActValue) + ")", ns, 1);
					if (action.ActIndex == (int)Utils.Enum_Actions_Column.CopyPaste)
					{
						strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Copy", ns, 1);
					}
					else
					{
						strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Cut", ns, 1);
					}
					// ActPasteType is appended after PasteSpecial as raw text, so it must already
					// be a valid paste argument.
					strCode = Utils.StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns, 1);
					break;
				case Utils.Enum_Actions_Column.RunMacro:
					strCode = Utils.StringUtils.AddCode(strCode, action.Macro, ns, 1);
					break;
				case Utils.Enum_Actions_Column.DoNothing:
					break;
			}
		}

		/// <summary>
		/// Emits VBA for one column action inside a loop over columns whose variable is iCol. It is
		/// the per-column counterpart of AddCodeForColActionNoLoop and adds no blank separator
		/// line.
		/// </summary>
		private void AddCodeForColAction(UserCtrl.LoopAction action, int ns)
		{
			if (!action.Enabled)
			{
				return;
			}
			// Values outside the column enum emit nothing, as in the cell builder.
			switch ((Utils.Enum_Actions_Column)action.ActIndex)
			{
				case Utils.Enum_Actions_Column.Delete:
					strCode = Utils.StringUtils.AddCode(strCode, "iCol.Delete", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Insert:
					strCode = Utils.StringUtils.AddCode(strCode, "iCol.Insert", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Hide:
					strCode = Utils.StringUtils.AddCode(strCode, "iCol.Hidden = True", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Unhide:
					strCode = Utils.StringUtils.AddCode(strCode, "iCol.Hidden = False", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Clear:
					strCode = Utils.StringUtils.AddCode(strCode, "iCol.Clear", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Highlight:
					strCode = Utils.StringUtils.AddCode(strCode, "With iCol.Interior", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "End With", ns, 1);
					break;
				case Utils.Enum_Actions_Column.AutoFit:
					strCode = Utils.StringUtils.AddCode(strCode, "iCol.AutoFit", ns, 1);
					break;
				case Utils.Enum_Actions_Column.Resize:
					// The width comes from ActValue without quotes.
					strCode = Utils.StringUtils.AddCode(strCode, "iCol.ColumnWidth = " + action.ActValue, ns, 1);
					break;
				case Utils.Enum_Actions_Column.CopyPaste:
					// Each iterated column is pasted into a separate column from rngStart onward.
					strCode = Utils.StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + Utils.StringUtils.PutQuote(action.ActSheet) + ").Range(" + Utils.StringUtils.PutQuote(action.ActValue) + ")", ns, 1);
					if (action.ActIndex == (int)Utils.Enum_Actions_Column.CopyPaste)
					{
						strCode = Utils.StringUtils.AddCode(strCode, "iCol.Copy", ns, 1);
					}
					else
					{
						strCode = Utils.StringUtils.AddCode(strCode, "iCol.Cut", ns, 1);
					}
					// Offset(0, i) moves the paste target one column right per iteration, and the
					// following i = i + 1 advances it. The generated code must set i before the
					// loop starts.
					strCode = Utils.StringUtils.AddCode(strCode, "rngStart.Offset(0, i).PasteSpecial " + action.ActPasteType, ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "i = i + 1", ns, 1);
					break;
				case Utils.Enum_Actions_Column.RunMacro:
					strCode = Utils.StringUtils.AddCode(strCode, action.Macro, ns, 1);
					break;
				case Utils.Enum_Actions_Column.DoNothing:
					break;
			}
		}

		/// <summary>
		/// Row counterpart of AddCodeForColActionNoLoop. It emits one action applied once to the
		/// range text rng, preceded by a blank line.
		/// </summary>
		private void AddCodeForRowActionNoLoop(UserCtrl.LoopAction action, string rng, int ns)
		{
			if (!action.Enabled)
			{
				return;
			}
			strCode = Utils.StringUtils.AddCode(strCode, "", ns, 1);
			switch ((Utils.Enum_Actions_Row)action.ActIndex)
			{
				case Utils.Enum_Actions_Row.Delete:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Delete", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Insert:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Insert", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Hide:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Hidden = True", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Unhide:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Hidden = False", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Clear:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Clear", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Highlight:
					strCode = Utils.StringUtils.AddCode(strCode, $"With {rng}.Interior", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "End With", ns, 1);
					break;
				case Utils.Enum_Actions_Row.AutoFit:
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.AutoFit", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Resize:
					// Rows use RowHeight where columns use ColumnWidth, and ActValue is again
					// inserted unquoted.
					strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.RowHeight = " + action.ActValue, ns, 1);
					break;
				case Utils.Enum_Actions_Row.CopyPaste:
					strCode = Utils.StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + Utils.StringUtils.PutQuote(action.ActSheet) + ").Range(" + Utils.StringUtils.PutQuote(action.ActValue) + ")", ns, 1);
					if (action.ActIndex == (int)Utils.Enum_Actions_Row.CopyPaste)
					{
						strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Copy", ns, 1);
					}
					else
					{
						strCode = Utils.StringUtils.AddCode(strCode, $"{rng}.Cut", ns, 1);
					}
					// A single paste at rngStart itself, since there is no loop counter in this
					// variant.
					strCode = Utils.StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns, 1);
					break;
				case Utils.Enum_Actions_Row.RunMacro:
					strCode = Utils.StringUtils.AddCode(strCode, action.Macro, ns, 1);
					break;
				case Utils.Enum_Actions_Row.DoNothing:
					break;
			}
		}

		/// <summary>
		/// Emits VBA for one row action inside a loop whose variable is iRow. It mirrors
		/// AddCodeForColAction with row properties.
		/// </summary>
		private void AddCodeForRowAction(UserCtrl.LoopAction action, int ns)
		{
			if (!action.Enabled)
			{
				return;
			}
			switch ((Utils.Enum_Actions_Row)action.ActIndex)
			{
				case Utils.Enum_Actions_Row.Delete:
					strCode = Utils.StringUtils.AddCode(strCode, "iRow.Delete", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Insert:
					strCode = Utils.StringUtils.AddCode(strCode, "iRow.Insert", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Hide:
					strCode = Utils.StringUtils.AddCode(strCode, "iRow.Hidden = True", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Unhide:
					strCode = Utils.StringUtils.AddCode(strCode, "iRow.Hidden = False", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Clear:
					strCode = Utils.StringUtils.AddCode(strCode, "iRow.Clear", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Highlight:
					strCode = Utils.StringUtils.AddCode(strCode, "With iRow.Interior", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "End With", ns, 1);
					break;
				case Utils.Enum_Actions_Row.AutoFit:
					strCode = Utils.StringUtils.AddCode(strCode, "iRow.AutoFit", ns, 1);
					break;
				case Utils.Enum_Actions_Row.Resize:
					// ActValue becomes the row height in points, inserted unquoted.
					strCode = Utils.StringUtils.AddCode(strCode, "iRow.RowHeight = " + action.ActValue, ns, 1);
					break;
				case Utils.Enum_Actions_Row.CopyPaste:
					strCode = Utils.StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + Utils.StringUtils.PutQuote(action.ActSheet) + ").Range(" + Utils.StringUtils.PutQuote(action.ActValue) + ")", ns, 1);
					if (action.ActIndex == (int)Utils.Enum_Actions_Row.CopyPaste)
					{
						strCode = Utils.StringUtils.AddCode(strCode, "iRow.Copy", ns, 1);
					}
					else
					{
						strCode = Utils.StringUtils.AddCode(strCode, "iRow.Cut", ns, 1);
					}
					// Offset(i, 0) stacks each iterated row below the previous paste, and the
					// counter is then increased. For example, the third row pasted goes to
					// rngStart.Offset(2, 0) if i starts at 0.
					strCode = Utils.StringUtils.AddCode(strCode, "rngStart.Offset(i, 0).PasteSpecial " + action.ActPasteType, ns, 1);
					strCode = Utils.StringUtils.AddCode(strCode, "i = i + 1", ns, 1);
					break;
				case Utils.Enum_Actions_Row.RunMacro:
					// The macro call line is emitted verbatim, as in the cell and column builders.
					strCode = Utils.StringUtils.AddCode(strCode, action.Macro, ns, 1);
					break;
				case Utils.Enum_Actions_Row.DoNothing:
					break;
			}
		}
	}
}
