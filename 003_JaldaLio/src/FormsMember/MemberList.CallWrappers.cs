/*
 * Gathers static pass-through helpers for the member-list form, each forwarding to a single member
 * of a WinForms control, NPOI workbook object, process, thread, string routine, or the member-card
 * business and model types. Most take their arguments as object and cast them to the concrete type
 * on entry, so a mismatched argument fails with InvalidCastException inside the helper, not at the
 * call site. Results come back as object or a primitive, and callers cast again. No state is
 * shared between the helpers; the only call order is the one the wrapped APIs need, such as
 * building a cell style before assigning it, or filling StartInfo before starting a process.
 */
namespace JaldaLio.FormsMember
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using FastReport;
    using NickLee.Common;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using JaldaLio;
    using JaldaLio.Common;
    using JaldaLio.FormsMember;
    using JaldaLio.Modules;
    using JaldaLio.SystemManager;
    using JaldaLio.CysaLix.BLL;
    using JaldaLio.CysaLix.Model;

    /// <summary>
    /// 会员列表
    /// </summary>
    public partial class MemberList : KeyShortcutForm
    {
        /// <summary>
        /// Every helper carries NoInlining, so each stays a distinct call frame. This one indexes a
        /// row's DataGridViewCellCollection by column position; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCell(object cells, int index)
        {
            return ((DataGridViewCellCollection) cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            // Value is the committed value only; for a grid bound to a table, an empty database
            // field can read as DBNull.Value rather than null.
            return ((DataGridViewCell) cell).Value;
        }

        /// <summary>
        /// Writes straight into MemRegister's currentMemberInfo field; a null member is stored as
        /// null, and only the casts are checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentMemberInfo(object form, object member)
        {
            ((MemRegister) form).currentMemberInfo = (ModelMemCard) member;
        }

        /// <summary>
        /// StartPosition takes effect only if it is set before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form) form).StartPosition = position;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice makes it run
        /// twice per raise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRegisterRefresh(object form, object handler)
        {
            ((MemRegister) form).MemListRefresh += (RefreshHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowDialogWithOwner(object form, object owner)
        {
            // The cast to KeyShortcutForm binds the call to that class's bool-returning
            // ShowDialog(IWin32Window), not Form.ShowDialog, which yields DialogResult;
            // ShowFormDialog further down goes through Form instead.
            return ((KeyShortcutForm) form).ShowDialog((IWin32Window) owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView) grid).SelectedRows;
        }

        /// <summary>
        /// DataGridViewSelectedRowCollection derives from BaseCollection, so this pairs with
        /// GetSelectedRows; a DataGridViewRowCollection is not a BaseCollection and goes through
        /// GetRowCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((BaseCollection) collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Blocks until the user closes the box; defaultButton picks the button that Enter
            // triggers when the box opens.
            return MessageBox.Show((string) text, (string) caption, buttons, icon, defaultButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRow(object rows, int index)
        {
            return ((DataGridViewSelectedRowCollection) rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemCardModel(object bll, int ID)
        {
            // Whatever MemCard.GetModel yields for the ID, including for an ID it does not find,
            // is handed back unchanged as object.
            return ((MemCard) bll).GetModel(ID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetMoney(object card)
        {
            return ((ModelMemCard) card).Money;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGreater(decimal left, decimal right)
        {
            return (left > right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPoint(object card)
        {
            return ((ModelMemCard) card).Point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteMemCardById(object bll, int ID, object note)
        {
            // Binds to the Delete(int, string) overload for a single card, while DeleteMemCards
            // below binds to Delete(string, string) with the IDs packed into one string.
            return ((MemCard) bll).Delete(ID, (string) note);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatArgs(object format, object args)
        {
            // args must be an object[]; a placeholder index past its end throws FormatException.
            // For example, "{0}-{1}" with {"A", "B"} gives "A-B".
            return string.Format((string) format, (object[]) args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteOperationLog(object message, ManagerType type, object detail)
        {
            // message and detail pass through as object, untouched.
            SystemLogManager.writeOperationLog(message, type, detail);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemCardList(object bll, object where)
        {
            // The filter string reaches MemCard.GetList exactly as given, with no trimming or
            // checks here.
            return ((MemCard) bll).GetList((string) where);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemName(object item)
        {
            return ((ToolStripItem) item).Name;
        }

        /// <summary>
        /// Hashes a string into 32 bits by folding in one UTF-16 char at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ComputeStringHash(object text)
        {
            string value = (string) text;
            // A null string skips the loop and yields 0.
            uint hash = 0;
            if (value != null)
            {
                // Offset basis of the 32-bit FNV-1a scheme; an empty string never enters the loop
                // and returns this value unchanged.
                hash = 2166136261u;
                for (int i = 0; i < value.Length; i++)
                {
                    // FNV-1a order: XOR the char in first, then multiply by the FNV prime. The
                    // product wraps modulo 2^32 under unchecked arithmetic. Whole 16-bit chars are
                    // XORed, not separate bytes.
                    hash = (value[i] ^ hash) * 16777619u;
                }
            }
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            // Count includes the new-row placeholder when the grid allows users to add rows.
            return ((DataGridViewRowCollection) rows).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((Control) control).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ToBoolean(object value)
        {
            // Null gives false, "true" or "False" parse in any case, other strings throw
            // FormatException, and a nonzero number gives true.
            return Convert.ToBoolean(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            // The object overload turns nulls into empty text, so Concat3("A", 1, null) gives
            // "A1".
            return string.Concat(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object values)
        {
            // The array must be an object[]; null elements are skipped as empty text.
            return string.Concat((object[]) values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            // A null string throws NullReferenceException here.
            return ((string) text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteMemCards(object bll, object ids, object note)
        {
            return ((MemCard) bll).Delete((string) ids, (string) note);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwner(object form)
        {
            // Null when the form was shown without an owner.
            return ((Form) form).Owner;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowWithOwner(object form, object owner)
        {
            // Form.Show returns void, so the cast to KeyShortcutForm is what binds this to that
            // class's bool-returning Show(IWin32Window).
            return ((KeyShortcutForm) form).Show((IWin32Window) owner);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime ToDateTime(object text)
        {
            // Parses with the current culture; a null string gives DateTime.MinValue, and
            // unparseable text throws FormatException.
            return Convert.ToDateTime((string) text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEarlierOrEqual(DateTime left, DateTime right)
        {
            // DateTime comparison looks only at ticks and ignores Kind, so equal ticks give true
            // even when one value is local and the other UTC.
            return (left <= right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRechargeRefresh(object form, object handler)
        {
            ((RechargeMoney) form).MemListRefresh += (RefreshHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowShortcutDialog(object form)
        {
            // The parameterless bool-returning ShowDialog declared on KeyShortcutForm, with no
            // owner window passed.
            return ((KeyShortcutForm) form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridOrderSeted(object form, object handler)
        {
            ((FieldOrder) form).GridOrderSeted += (GridOrderSetedHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataInputRefresh(object form, object handler)
        {
            ((DataInput) form).MemListRefresh += (RefreshHandler) handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object button)
        {
            ((System.Windows.Forms.Button) button).PerformClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((System.Windows.Forms.Form) form).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearTable(object table)
        {
            ((System.Data.DataTable) table).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNode(object args)
        {
            // The node the TreeView event was raised for.
            return ((TreeViewEventArgs) args).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeName(object node)
        {
            return ((TreeNode) node).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMemberSelected(object form, object handler)
        {
            ((MemSearch) form).MstrSelected += (MstrSelectedHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object grid, object source)
        {
            ((DataGridView) grid).DataSource = source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemsEnumerator(object items)
        {
            // A non-generic enumerator positioned before the first item; MoveNext must run before
            // Current is read.
            return ((IEnumerable) items).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell) cell).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control) control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text)
        {
            // Returns the same builder, so calls can be chained.
            return ((StringBuilder) builder).Append((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object list)
        {
            // -1 when nothing is selected.
            return ((ListControl) list).SelectedIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItem(object combo)
        {
            // Null when nothing is selected.
            return ((ComboBox) combo).SelectedItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNumber(object text)
        {
            // The rule for what counts as a number lives in FormValidate.IsNumber.
            return FormValidate.IsNumber((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat4(object first, object second, object third, object fourth)
        {
            // Unlike Concat3, every part is cast to string, so a non-string argument throws
            // InvalidCastException, while null parts become empty.
            return string.Concat((string) first, (string) second, (string) third, (string) fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            // Removes leading and trailing whitespace only.
            return ((string) text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfText(object text, object value)
        {
            // The string overload compares with the current culture and returns -1 when the value
            // is absent.
            return ((string) text).LastIndexOf((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog) dialog).Title = (string) title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object dialog, object fileName)
        {
            ((FileDialog) dialog).FileName = (string) fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog) dialog).Filter = (string) filter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            // FileName is meaningful only after this returns OK.
            return ((CommonDialog) dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog) dialog).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateLabText(object form, object text)
        {
            ((FormStateDiagram) form).LabText = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((System.Threading.Thread) thread).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            // Goes through Form, so the result is a DialogResult.
            return ((Form) form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateCellStyle(object workbook)
        {
            // The style belongs to the workbook that created it and should be applied only to that
            // workbook's cells.
            return ((IWorkbook) workbook).CreateCellStyle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFillForegroundColor(object style, short color)
        {
            ((ICellStyle) style).FillForegroundColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFillPattern(object style, FillPatternType pattern)
        {
            ((ICellStyle) style).FillPattern = pattern;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFillBackgroundColor(object style, short color)
        {
            ((ICellStyle) style).FillBackgroundColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateFont(object workbook)
        {
            // The font belongs to this workbook and has no effect until SetStyleFont attaches it
            // to a style.
            return ((IWorkbook) workbook).CreateFont();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontColor(object font, short color)
        {
            ((IFont) font).Color = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontHeight(object font, short height)
        {
            ((IFont) font).FontHeightInPoints = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoldweight(object font, short weight)
        {
            ((IFont) font).Boldweight = weight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleFont(object style, object font)
        {
            ((ICellStyle) style).SetFont((IFont) font);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSheet(object workbook, object name)
        {
            // The sheet name is passed on unchecked.
            return ((IWorkbook) workbook).CreateSheet((string) name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object grid)
        {
            // Like GetRowCount, this includes the new-row placeholder when user row adding is on.
            return ((DataGridView) grid).RowCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridColumnCount(object grid)
        {
            return ((DataGridView) grid).ColumnCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateExcelStyle(object workbook, short short_0, short short_1, short short_2)
        {
            // Forwards the workbook and the three shorts to smethod_0 in the order given.
            return smethod_0((IWorkbook) workbook, short_0, short_1, short_2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRow(object sheet, int index)
        {
            // Row indexes are zero-based.
            return ((ISheet) sheet).CreateRow(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportWorkerProgress(object worker, int percent)
        {
            ((System.ComponentModel.BackgroundWorker) worker).ReportProgress(percent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateCell(object row, int index)
        {
            // Cell indexes within a row are zero-based.
            return ((IRow) row).CreateCell(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object sheet, int column, int width)
        {
            ((ISheet) sheet).SetColumnWidth(column, width);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object columns, int index)
        {
            return ((DataGridViewColumnCollection) columns)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderText(object column)
        {
            // HeaderText is the caption shown in the grid, not the column's name or data property.
            return ((DataGridViewColumn) column).HeaderText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExcelCellValue(object cell, object text)
        {
            ((ICell) cell).SetCellValue((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExcelCellStyle(object cell, object style)
        {
            ((ICell) cell).CellStyle = (ICellStyle) style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenWriteFile(object path)
        {
            // Opens the file for writing, or creates it, and hands the stream back; the caller
            // must close it, because neither this helper nor WriteWorkbook does.
            return File.OpenWrite((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteWorkbook(object workbook, object stream)
        {
            ((IWorkbook) workbook).Write((Stream) stream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatValue(object format, object arg)
        {
            // Single-argument format; "{0:N2}" with 3.5m gives "3.50", with separators taken from
            // the current culture.
            return string.Format((string) format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object ex)
        {
            return ((Exception) ex).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartInfo(object process)
        {
            // The StartInfo properties set below must be filled in before StartProcess, because
            // Start reads them at launch.
            return ((Process) process).StartInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartFileName(object info, object fileName)
        {
            ((ProcessStartInfo) info).FileName = (string) fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartVerb(object info, object verb)
        {
            ((ProcessStartInfo) info).Verb = (string) verb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartWindowStyle(object info, ProcessWindowStyle style)
        {
            ((ProcessStartInfo) info).WindowStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartProcess(object process)
        {
            // Returns true when a new process resource was started, and false when an existing one
            // was reused.
            return ((Process) process).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProductName(object control)
        {
            // Read from the assembly attributes of the assembly that contains the control's type.
            return ((Control) control).ProductName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowOwnedMessage(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Passing the owner keeps the box modal to that window.
            return MessageBox.Show((IWin32Window) owner, (string) text, (string) caption, buttons, icon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressPercentage(object args)
        {
            return ((System.ComponentModel.ProgressChangedEventArgs) args).ProgressPercentage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWindow(object form)
        {
            ((Form) form).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlName(object control)
        {
            return ((Control) control).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditedFormattedValue(object cell)
        {
            // Includes an uncommitted edit, unlike GetCellValue, so a check box being toggled
            // reports its new state before the edit is committed.
            return ((DataGridViewCell) cell).EditedFormattedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control) control).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBatchRechargeRefresh(object form, object handler)
        {
            ((MemBatchRecharge) form).MemListRefresh += (RefreshHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBatchPayPerRechargeRefresh(object form, object handler)
        {
            ((MemBatchPayPerRecharge) form).MemListRefresh += (RefreshHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateZeroAllWhere(object bll, object where)
        {
            ((MemCard) bll).UpdateZeroAll((string) where);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateZeroAllCards(object bll)
        {
            ((MemCard) bll).UpdateZeroAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCardId(object card)
        {
            return ((ModelMemCard) card).CardID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetKeyChar(object args)
        {
            // The character of the key press being handled.
            return ((KeyPressEventArgs) args).KeyChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyChar(object args, char keyChar)
        {
            ((KeyPressEventArgs) args).KeyChar = keyChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddStateRefresh(object form, object handler)
        {
            ((FromState) form).MemListRefresh += (RefreshHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddOtherRefresh(object form, object handler)
        {
            ((MemOther) form).MemListRefresh += (RefreshHandler) handler;
        }
    }
}
